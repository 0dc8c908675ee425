/*
 * Declares native entry points in Vitals247.dll, all StdCall with ANSI strings, for reading back
 * what a unit has stored: the unit's current reading and event numbers and counts, metadata and
 * text for each reading, typed blood pressure, SpO2 and temperature values, and audit events.
 * Every call takes the int unit handle first and returns an int result, with values coming back
 * through out parameters. Reading and event numbers go by reference in the info and text calls, so
 * the library can write a number back. Temperature location codes are listed separately.
 */
using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// Holds no state, so the calls can run in any order for any handle; the current numbers and counts
/// from GetCurrentNumbers are the natural source of numbers for the per-reading and per-event
/// calls.
/// </summary>
static class Vitals247StoredReadings
{
    // Current stored-numbers state
    [DllImport("Vitals247.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    public static extern int GetCurrentNumbers(
        int aUnitHandle,
        out int aIsReadingInProgress,
        out int aCurrentEventNumber,
        out int aCurrentEventCount,
        out int aCurrentReadingNumber,
        out int aCurrentReadingCount,
        out int aCurentReadingSetNumber
    );

    // Reading metadata
    [DllImport("Vitals247.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    public static extern int GetReadingInfo(
        int aUnitHandle,
        ref int aReadingNumber,
        out int aIsReadingValid,
        out int aReadingSetNumber,
        out int aReadingType,
        out int aReadingYear,
        out int aReadingMonth,
        out int aReadingDay,
        out int aReadingHour,
        out int aReadingMinute,
        out int aReadingSecond,
        out int aReadingTimeZone
    );

    // Reading text
    [DllImport("Vitals247.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    public static extern int GetReadingAsText(
        int aUnitHandle,
        ref int aReadingNumber,
        out int aReadingSetNumber,
        out int aReadingType,
        ref int aLength,
        [MarshalAs(UnmanagedType.LPStr)] StringBuilder aText
    );

    // BP data
    [DllImport("Vitals247.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    public static extern int GetReadingDataBp(
        int aUnitHandle,
        int aReadingNumber,
        out int aStatus,
        out int aSystolic,
        out int aDiastolic,
        out int aHeartRate,
        out int aMap,
        out int aErrorCode
    );

    // SpO2 data
    [DllImport("Vitals247.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    public static extern int GetReadingDataSpO2(
        int aUnitHandle,
        int aReadingNumber,
        out int aStatus,
        out int aSpO2,
        out int aHeartRate,
        out int aErrorCode
    );

    // Temperature data
    [DllImport("Vitals247.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    public static extern int GetReadingDataTemperature(
        int aUnitHandle,
        int aReadingNumber,
        out int aStatus,
        out int aTemperatureX100,
        out int aIsDirect,
        out int aLocation,
        out int aErrorCode
    );

    // Audit events
    [DllImport("Vitals247.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    public static extern int GetEventInfo(
        int aUnitHandle,
        ref int aEventNumber,
        out int aEventType,
        out int aEventYear,
        out int aEventMonth,
        out int aEventDay,
        out int aEventHour,
        out int aEventMinute,
        out int aEventSecond,
        out int aEventTimeZone
    );

    /// <summary>
    /// aLength goes by reference so the library can write back a length, and aText is marshalled as
    /// an ANSI LPStr buffer whose size comes from the StringBuilder's capacity, as in
    /// GetReadingAsText.
    /// </summary>
    [DllImport("Vitals247.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    public static extern int GetAuditEventAsText(
        int aUnitHandle,
        ref int aEventNumber,
        out int aEventType,
        ref int aLength,
        [MarshalAs(UnmanagedType.LPStr)] StringBuilder aText
    );
}

/// <summary>
/// Codes for the aLocation value that GetReadingDataTemperature writes out.
/// </summary>
public static class Vitals247TemperatureLocation
{
    // Values for aLocation
    public const int Unknown = 0;
    /// <summary>
    /// Oral, axillary and rectal take the codes 1 to 3 and 0 stands for an unknown site, so any
    /// other value is outside this list.
    /// </summary>
    public const int Oral = 1;
    public const int Axillary = 2;
    public const int Rectal = 3;
}
