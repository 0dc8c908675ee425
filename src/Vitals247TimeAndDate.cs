using System.Runtime.InteropServices;

//*******************************
//START of Vitals247TimeAndDate.h
//*******************************
static class Vitals247TimeAndDate
{
   /// <summary>
   /// Reads the unit's own clock. aErrorCode carries the unit's error for the request.
   /// </summary>
   [DllImport(DllNameVitals247TimeAndDate.aDllName, EntryPoint = "GetUnitTimeDate", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
   public static extern int GetUnitTimeDate(int     aUnitHandle,  // IN OUT
                                            out int aYear,        // IN OUT*
                                            out int aMonth,       // IN OUT*
                                            out int aDay,         // IN OUT*
                                            out int aHour,        // IN OUT*
                                            out int aMinute,      // IN OUT*
                                            out int aSecond,      // IN OUT*
                                            out int aErrorCode);  // IN OUT*

   [DllImport(DllNameVitals247TimeAndDate.aDllName, EntryPoint = "SetUnitTimeDate", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
   public static extern int SetUnitTimeDate(int aUnitHandle,  // IN OUT
                                            int aYear,        // IN
                                            int aMonth,       // IN
                                            int aDay,         // IN
                                            int aHour,        // IN
                                            int aMinute,      // IN
                                            int aSecond);     // IN
}
//*******************************
//END of Vitals247TimeAndDate.h
//*******************************
