/*
 * Holds one vital-sign reading and turns it into an OBX segment through V2.ObxSegment;
 * V2.OruMessage calls ToObx once per reading with a 1-based position. The value type is always ST
 * and the status always O.
 */
using System;

namespace RennoZa.HL7
{
    class Observation
    {
        public string Value;
        public DateTime ObservationTime;
        private string testCode;
        private string testName;
        private string referenceLow;
        private string referenceHigh;
        private string units;

        public Observation(string Value, DateTime ObservationTime,
            string testCode, string testName, string codeSystem, string units,
            string referenceLow, string referenceHigh)
        {
            this.Value = Value;
            this.ObservationTime = ObservationTime;
            this.testCode = testCode;
            this.testName = testName;
            this.referenceHigh = referenceHigh;
            this.referenceLow = referenceLow;
            this.units = units;
        }

        public string ToObx(int position)
        {
            // A range is written only when both bounds are present, so "80" and "180" give
            // "80-180"; if either is null the range field is a bare "-".
            if (referenceLow != null && referenceHigh != null)
            {
                return V2.ObxSegment(position, "ST", testCode + "^" + testName,
                    Value, units, referenceLow + "-" + referenceHigh,
                    "O", ObservationTime);
            }
            else
            {
                return V2.ObxSegment(position, "ST", testCode + "^" + testName,
                    Value, units, "-", "O", ObservationTime);
            }
        }
    }
}
