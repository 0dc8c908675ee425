/*
 * Exposes two stdcall entry points of Vitals247.dll. Each takes a unit handle and returns the
 * native int result unchanged.
 */
using System.Runtime.InteropServices;

public static class Vitals247Control
{
    // ClearUnitReadings
    [DllImport("Vitals247.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "ClearUnitReadings")]
    public static extern int ClearUnitReadings(
        int aUnitHandle);             // Unit handle

    // RedisplayUnitReadings
    [DllImport("Vitals247.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "RedisplayUnitReadings")]
    public static extern int RedisplayUnitReadings(
        int aUnitHandle);             // Unit handle
}
