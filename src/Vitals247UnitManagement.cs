/*
 * Declares StdCall entry points in Vitals247.dll for counting units, getting unit handles, and
 * adding a unit by COM port name.
 */
using System.Runtime.InteropServices;

static class Vitals247UnitManagement
{
    // Discover / list
    [DllImport("Vitals247.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern int GetUnitCount(out int aCount);

    /// <summary>
    /// Turns a position into a handle, paired with GetUnitCount for listing units.
    /// </summary>
    [DllImport("Vitals247.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern int GetUnitHandleByIndex(int aIndex, out int aUnitHandle);

    // Add a unit (returns a new unit handle)
    [DllImport("Vitals247.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern int AddUnitEntry(
        string aComPortName,
        out int aUnitHandle
    );
}
