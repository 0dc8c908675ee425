/*
 * Holds one reading's type string, its time and a number, with a helper to set the time from
 * separate parts and one to format it.
 */
using System;

namespace RennoZa
{
    class Reading
    {
        public string type;
        public DateTime time;
        int readingNumber;

        

        public Reading(string _type, int _readingNumber)
        {
            type = _type;
            readingNumber = _readingNumber;
        }

        public Reading()
        {
           
        }

        public void setReadingTime(int aReadingDay, int aReadingMonth, int aReadingYear, int aReadingHour, int aReadingMinute, int aReadingSecond)
        {
            // Arguments come in day, month, year order but are passed in year, month, day order.
            // An out-of-range part makes DateTime throw.
            time = new DateTime(aReadingYear, aReadingMonth, aReadingDay, aReadingHour, aReadingMinute, aReadingSecond);
        }

        public string getReadingTime()
        {
            // Uses the current culture's long date and long time patterns, joined by one space.
            return (time.ToLongDateString() + " " + time.ToLongTimeString());
        }
    }
}
