using System.Runtime.InteropServices;
using System.Text;

/**
 * Delegate type for notification callbacks to the host program
 * 
 * @param aUnitHandle Handle of unit issuing the notification
 * @param aNotificationType Type of notification
 * @param aNotificationData Data associated with notification is present
 */
public delegate void FN_NotificationCallbackType(
    int   aUnitHandle,     // Handle of unit issuing notification
    int   aNotificationType,   // Type of notification
    int   aNotificationData);  // Data associated with notification is present

/// <summary>
/// StdCall entry points in Vitals247.dll that manage each unit's serial port by unit handle. For
/// GetUnitComport, give the StringBuilder a capacity of at least aLength before the call. A
/// returned total length larger than that capacity means the port name did not fit. Port strings
/// are marshalled as ANSI, and int flags treat nonzero as true.
/// </summary>
static class Vitals247Connect
{
    // GetUnitComport
    [DllImport("Vitals247.dll",CallingConvention = CallingConvention.StdCall, EntryPoint="GetUnitComport", CharSet=CharSet.Ansi)]
    public static extern int GetUnitComport(
        int aUnitHandle,              // Unit handle
        out int aIsConnected,          // true = unit is connected
        ref int aLength,               // Initially length of comport string, returns total length on exit.
        [MarshalAs(UnmanagedType.LPStr)] StringBuilder aComPort);            // Returned comport string

    // SetUnitComport
    [DllImport("Vitals247.dll",CallingConvention = CallingConvention.StdCall, EntryPoint="SetUnitComport", CharSet=CharSet.Ansi)]
    public static extern int SetUnitComport(
        int aUnitHandle,              // Unit handle
        string aComPort);               // Comport string

    // OpenUnitComport
    [DllImport("Vitals247.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "OpenUnitComport")]
    public static extern int OpenUnitComport(
        int aUnitHandle);             // Unit handle

    // CloseUnitComport
    [DllImport("Vitals247.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CloseUnitComport")]
    public static extern int CloseUnitComport(
        int aUnitHandle);             // Unit handle

    // CloseAllComports
    [DllImport("Vitals247.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "CloseAllComports")]
    public static extern int CloseAllComports();

    // SetClosePortOnDisconnect
    [DllImport("Vitals247.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "SetClosePortOnDisconnect")]
    public static extern int SetClosePortOnDisconnect(
        int aUnitHandle,              // Unit handle
        int aWantAutoClose);           // true = all to close on disconnect
}
