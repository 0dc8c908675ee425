using System;
using System.Collections.Generic;
using System.Text;

namespace RennoZa.HL7
{
    /// <summary>
    /// Patient fields used to build the PID segment and the OBR placer number. Every string starts
    /// as empty, never null.
    /// </summary>
    class HL7Patient
    {
        public string PatientId;
        public string LastName;
        public string FirstName;
        public string MI;
        public DateTime Dob;
        public string Sex;
        public HL7Patient()
        {
            //patient id cant be null
            PatientId = string.Empty;
            LastName = string.Empty;
            FirstName = string.Empty;
            MI = string.Empty;
            Sex = string.Empty;
        }

        /// <summary>
        /// Builds the name as family^given^middle followed by three empty trailing components. For
        /// example "Doe^Jane^Q^^^".
        /// </summary>
        public string NameField()
        {
            return LastName + "^" + FirstName + "^"
                + MI + "^^^";
        }

        /// <summary>
        /// Returns an empty string while Dob is still DateTime.MinValue, so an unset birth date
        /// stays blank. Otherwise gives yyyyMMdd, for example "19800215".
        /// </summary>
        public string DobString()
        {
            string s = "";
            if (Dob != DateTime.MinValue)
            {
                s = Dob.ToString("yyyyMMdd");
            }
            return s;
        }
    }


    /// <summary>
    /// Collects observations for one patient and renders them as a single ORU^R01 message.
    /// </summary>
    class V2
    {

        HL7Patient patient;
        List<Observation> observations;

        public V2(HL7Patient patient)
        {
            this.patient = patient;
            observations = new List<Observation>();
        }

        /// <summary>
        /// Segment order is MSH, PID, OBR, then one OBX per test. Segments are joined with carriage
        /// returns. A null tests array gives a message with only the three header segments.
        /// </summary>
        public static string OruMessage(HL7Patient patient,
            DateTime observationTime, Observation[] tests)
        {
            List<string> segments = null;
            if (tests == null)
            {
                segments = new List<string>(3);
            }
            else
            {
                segments = new List<string>(3 + tests.Length);
            }


            segments.Add(MshSegment());
            segments.Add(PidSegment(patient));
            //observation results set to final
            segments.Add(ObrSegment(patient.PatientId, observationTime, "F"));

            for (int cc = 0; tests != null && cc < tests.Length; cc++)
            {
                // OBX set IDs are 1-based, following the array order.
                segments.Add(tests[cc].ToObx(cc + 1));
            }

            return ElementFromSub(segments, '\r');
        }

        /// <summary>
        /// The separator after "MSH" becomes the field separator, so the encoding characters land
        /// in MSH-2. The timestamp is also reused as the control ID.
        /// </summary>
        public static string MshSegment()
        {
            List<string> fields = new List<string>(19);
            //this is recommended value
            fields.Add("MSH");
            fields.Add("^~\\&");
            fields.Add("RennoZa");
            fields.Add("RennoZa");
            fields.Add(string.Empty);
            fields.Add(string.Empty);
            fields.Add(DateString(DateTime.Now));
            fields.Add(string.Empty);
            fields.Add("ORU^R01");
            fields.Add(DateString(DateTime.Now));
            fields.Add("P");
            fields.Add("2.4");
            fields.Add(string.Empty);
            fields.Add(string.Empty);
            fields.Add(string.Empty);
            fields.Add(string.Empty);
            fields.Add(string.Empty);
            fields.Add(string.Empty);
            fields.Add(string.Empty);

            return ElementFromSub(fields, '|');
        }

        /// <summary>
        /// The list holds eight slots, so PID-3 sits at index 3 and PID-5 at index 5. Index 0 is
        /// the segment name.
        /// </summary>
        public static string PidSegment(HL7Patient patient)
        {
            List<string> fields = new List<string>(10);
            for (int i = 0; i < 8; i++)
                fields.Add(string.Empty);

            fields[0] = "PID";
            fields[3] = patient.PatientId;
            fields[5] = patient.NameField();

            return ElementFromSub(fields, '|');
        }

        /// <summary>
        /// Index 25 is OBR-25, the result status. All 26 slots must be added before it is assigned,
        /// or the indexer would throw.
        /// </summary>
        public static string ObrSegment(string pid, DateTime observationTime, string resultStatus)
        {
            List<string> fields = new List<string>(20);
            for (int i = 0; i < 26; i++)
                fields.Add("");

            fields[0] = "OBR";
            fields[1] = "1";
            fields[2] = "^";
            fields[3] = pid + "^RennoZa";
            fields[4] = "VITAL SIGNS";
            fields[7] = DateString(observationTime);
            fields[25] = resultStatus;

            return ElementFromSub(fields, '|');
        }

        /// <summary>
        /// Construct an OBX segment that can be embedded into
        /// an HL7 v2 message
        /// </summary>
        /// <param name="sequenceNumber">position of this obx, 1, 2 3 etc</param>
        /// <param name="valueType">Typically Nm, St, ST</param>
        /// <param name="observationIdentifier">Type of vital sign eg weight^Weight</param>
        /// <param name="observationValue">94.2</param>
        /// <param name="observationUnits">Kg, beats/min limit 20 characters</param>
        /// <param name="referencesRange">Upper and lower normal values, 80-180</param>
        /// <param name="resultStatus">Typically F</param>
        /// <param name="observationTime">When observation occurred.</param>
        public static string ObxSegment(int sequenceNumber,
            string valueType, string observationIdentifier,
            string observationValue, string observationUnits,
            string referencesRange, string resultStatus,
            DateTime? observationTime)
        {
            // Seventeen slots are needed so that index 14, OBX-14, exists before the optional
            // timestamp is written.
            List<string> fields = new List<string>(20);
            for (int i = 0; i < 17; i++)
                fields.Add(string.Empty);

            fields[0] = "OBX";
            fields[1] = sequenceNumber.ToString();
            fields[2] = valueType;
            fields[3] = observationIdentifier;
            fields[5] = observationValue;
            fields[6] = observationUnits;
            fields[7] = referencesRange;
            fields[11] = resultStatus;
            // A null time leaves OBX-14 empty.
            if (observationTime != null)
                fields[14] = DateString(observationTime.Value);

            return ElementFromSub(fields, '|');
        }


        /// <summary>
        /// Accept an observation, calling functions will have to convert
        /// Centigrade to fahrenheit to save the code in this class
        /// </summary>
        /// <param name="testName">Weight</param>
        /// <param name="testCode">Code of the vital sign</param>
        /// <param name="codeSystem">Coding system of the test code</param>
        /// <param name="testTime">When observation occurred</param>
        /// <param name="value">94.2</param>
        /// <param name="units">Kg</param>
        /// <param name="referenceLow">Lower normal value</param>
        /// <param name="referenceHigh">Upper normal value</param>
        public void AddTest(string testName, string testCode,
            string codeSystem, DateTime testTime,
            string value, string units, string referenceLow,
            string referenceHigh)
        {
            Observation ob = new Observation(value, testTime, testCode,
                testName, codeSystem, units, referenceLow, referenceHigh);
            observations.Add(ob);
        }

        /// <summary>
        /// The OBR time is taken when the text is rendered, not when the tests were added.
        /// </summary>
        public override string ToString()
        {
            return OruMessage(patient, DateTime.Now, observations.ToArray());
        }

        /// <summary>
        /// Minute precision, for example 2:05 PM on a given day gives yyyyMMdd1405. Seconds are
        /// dropped.
        /// </summary>
        public static string DateString(DateTime date)
        {
            return date.ToString("yyyyMMddHHmm");
        }

        /// <summary>
        /// Accepts a list of string, sub element, and joins them together, using
        /// the element seperator.
        /// </summary>
        public static string ElementFromSub(List<string> subElements, char separator)
        {
            StringBuilder sb = new StringBuilder();
            if (subElements.Count > 0)
            {
                for (int i = 0; i < subElements.Count; i++)
                {
                    sb.Append(subElements[i]);
                    sb.Append(separator);
                }
            }

            return sb.ToString();
        }
    }
}
