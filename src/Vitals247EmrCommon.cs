/*
 * Declares P/Invoke bindings to the Vitals247 native library's EMR common functions and adds two
 * helpers that show error text on a UI object. Every import uses the library name from
 * DllNameVitals247EmrCommon, ANSI strings and the StdCall convention, and returns an int status
 * that the helpers and MivoRixUtils treat as success when it is 0. Text-returning calls share one
 * pattern: the caller sizes a StringBuilder, passes that size in a ref length, and reads the
 * length back to cut the buffer. ShowFunctionError and ShowReadingError write the result, or a
 * fallback message, into an object's Text property found by reflection.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

//*******************************
//START of Vitals247EmrCommon.h
//*******************************
static class Vitals247EmrCommon
{
   //from "Vitals247EmrCommon.h"
   [DllImport(DllNameVitals247EmrCommon.aDllName, EntryPoint = "GetDllVersion", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
   public static extern int GetDllVersion(ref int aLength,  // IN OUT*
                                            [MarshalAs(UnmanagedType.LPStr)] StringBuilder aVersionText);  // IN OUT

   /// <summary>
   /// Fills aText with the message for a function error code; ShowFunctionError calls it with a
   /// 255-character buffer and MivoRixUtils.getErrorString with a 40-character one.
   /// </summary>
   [DllImport(DllNameVitals247EmrCommon.aDllName, EntryPoint = "ErrorCodeToText", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
   public static extern int ErrorCodeToText(int    aErrorCode,  // IN OUT
                                            ref int    aLength,  // IN OUT*
                                            [MarshalAs(UnmanagedType.LPStr)] StringBuilder aText);  // IN OUT

   /// <summary>
   /// The lookup also takes a module id, which ShowReadingError passes through unchanged.
   /// </summary>
   [DllImport(DllNameVitals247EmrCommon.aDllName, EntryPoint = "ReadingErrorCodeToText", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
   public static extern int ReadingErrorCodeToText(int aModuleId,  // IN OUT
                                                   int aErrorCode, // IN OUT
                                                   ref int    aLength, // IN OUT*
                                                   [MarshalAs(UnmanagedType.LPStr)] StringBuilder aText);  // IN OUT

   /// <summary>
   /// MivoRixUtils.autoSenseADviews takes a 0 return from this call as the sign that a unit answers
   /// on the port just set.
   /// </summary>
   [DllImport(DllNameVitals247EmrCommon.aDllName, EntryPoint = "GetUnitId", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
   public static extern int GetUnitId(int    aUnitHandle,  // IN OUT
                                      ref int    aLength,  // IN OUT*
                                      [MarshalAs(UnmanagedType.LPStr)] StringBuilder aUnitId);  // IN OUT

   /// <summary>
   /// Returns the unit's module list as text through the same sized-buffer and ref-length
   /// convention.
   /// </summary>
   [DllImport(DllNameVitals247EmrCommon.aDllName, EntryPoint = "GetUnitModuleList", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
   public static extern int GetUnitModuleList(int aUnitHandle,  // IN OUT
                                              ref int aLength,  // IN OUT*
                                              [MarshalAs(UnmanagedType.LPStr)] StringBuilder aList);  // IN OUT

   /// <summary>
   /// The firmware queries take no buffer: each fills two out ints, one named UI and one OEM
   /// version, for the part named in its entry point.
   /// </summary>
   [DllImport(DllNameVitals247EmrCommon.aDllName, EntryPoint = "GetFirmwareVersionBp", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
   public static extern int GetFirmwareVersionBp(int     aUnitHandle,  // IN OUT
                                                 out int aUiVersion,   // IN OUT*
                                                 out int aOemVersion); // IN OUT*

   [DllImport(DllNameVitals247EmrCommon.aDllName, EntryPoint = "GetFirmwareVersionSpO2", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
   public static extern int GetFirmwareVersionSpO2(int     aUnitHandle,  // IN OUT
                                                   out int aUiVersion,   // IN OUT*
                                                   out int aOemVersion); // IN OUT*

   [DllImport(DllNameVitals247EmrCommon.aDllName, EntryPoint = "GetFirmwareVersionTemperature", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
   public static extern int GetFirmwareVersionTemperature(int     aUnitHandle,   // IN OUT
                                                          out int aUiVersion,    // IN OUT*
                                                          out int aOemVersion);  // IN OUT*

   [DllImport(DllNameVitals247EmrCommon.aDllName, EntryPoint = "GetFirmwareVersionEmr", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
   public static extern int GetFirmwareVersionEmr(int     aUnitHandle,   // IN OUT
                                                  out int aUiVersion,    // IN OUT*
                                                  out int aOemVersion);  // IN OUT*

   [DllImport(DllNameVitals247EmrCommon.aDllName, EntryPoint = "GetPatientID", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
   public static extern int GetPatientID(int    aUnitHandle,  // IN OUT
                                         ref int    aLength,  // IN OUT*
                                         [MarshalAs(UnmanagedType.LPStr)] StringBuilder aPatientID); // IN OUT

   /// <summary>
   /// The ID goes in as an ANSI string with its length passed by value, so unlike GetPatientID the
   /// length is not written back.
   /// </summary>
   [DllImport(DllNameVitals247EmrCommon.aDllName, EntryPoint = "SetPatientID", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
   public static extern int SetPatientID(int    aUnitHandle,  // IN OUT
                                         int    aLength,  // IN
                                         string aPatientID);  // IN*

   /// <summary>
   /// Fills three out ints, the notifications value and two ID values named 012 and 345;
   /// SetNotificationListAndId takes the same three values back in, while SetNotificationList takes
   /// only the first.
   /// </summary>
   [DllImport(DllNameVitals247EmrCommon.aDllName, EntryPoint = "GetNotificationList", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
   public static extern int GetNotificationList(int     aUnitHandle,  // IN OUT
                                                out int aNotifications, // IN OUT*
                                                out int aNotificationId012, // IN OUT*
                                                out int aNotificationId345); // IN OUT*

   [DllImport(DllNameVitals247EmrCommon.aDllName, EntryPoint = "SetNotificationList", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
   public static extern int SetNotificationList(int    aUnitHandle,  // IN OUT
                                               int    aNotifications);  // IN OUT

   [DllImport(DllNameVitals247EmrCommon.aDllName, EntryPoint = "SetNotificationListAndId", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
   public static extern int SetNotificationListAndId(int aUnitHandle,   // IN OUT
                                                     int aNotifications, // IN OUT
                                                     int aNotificationId012, // IN OUT
                                                     int aNotificationId345); // IN OUT

   /// <summary>
   /// The native side keeps the function pointer made from the delegate, so the caller must keep
   /// that delegate referenced for as long as the unit may call back, or the garbage collector can
   /// free it.
   /// </summary>
   [DllImport(DllNameVitals247EmrCommon.aDllName, EntryPoint = "SetNotificationCallback", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
   public static extern int SetNotificationCallback(int aUnitHandle,  // IN OUT
                                                    FN_NotificationCallbackType aNotificationCallback);  // IN OUT


   /// <summary>
   /// Works with any object that has a public property named Text, without a reference to a UI
   /// library; an object without one is left untouched and no message is shown. A null object
   /// throws at GetType.
   /// </summary>
   public static void ShowFunctionError(int aErrorCode, object aDisplayObject)
   {
      int s_Rc;
      int s_aLength;
      System.Text.StringBuilder s_aText;
      const int K_TEXT_LENGTH = 255;

      Type s_ObjType = aDisplayObject.GetType();

      System.Reflection.PropertyInfo s_TextProp = s_ObjType.GetProperty("Text");

      if (s_TextProp != null)
      {
         s_aLength = K_TEXT_LENGTH;
         s_aText = new StringBuilder(s_aLength);

         s_Rc = Vitals247EmrCommon.ErrorCodeToText(aErrorCode, ref s_aLength, s_aText);

         if (s_Rc == 0)
         {
            s_aText.Length = s_aLength;//s_aLength is adjusted to length of string
            // SetValue assigns a string, so the Text property must accept a string.
            s_TextProp.SetValue(aDisplayObject, s_aText.ToString(), null);
         }
         else
         {
            // On a nonzero status the buffer is not used; the text becomes a fallback naming the
            // code, so error 7 shows "Problem getting text for error# 7".
            s_aText.Length = 0;
            s_aText.Append("Problem getting text for error# " + aErrorCode.ToString());
            s_TextProp.SetValue(aDisplayObject, s_aText.ToString(), null);
         }
      }
   }

   /// <summary>
   /// Same flow as ShowFunctionError, but the text comes from ReadingErrorCodeToText using the
   /// module id, and the fallback reads "reading error#".
   /// </summary>
   public static void ShowReadingError(int aModuleId, int aErrorCode, object aDisplayObject)
   {
      int s_Rc;
      int s_aLength;
      System.Text.StringBuilder s_aText;
      const int K_TEXT_LENGTH = 255;

      Type s_ObjType = aDisplayObject.GetType();

      System.Reflection.PropertyInfo s_TextProp = s_ObjType.GetProperty("Text");

      if (s_TextProp != null)
      {
         s_aLength = K_TEXT_LENGTH;
         s_aText = new StringBuilder(s_aLength);

         // s_aLength must hold the full capacity before each call because the native side
         // overwrites it with the string length.
         s_Rc = Vitals247EmrCommon.ReadingErrorCodeToText(aModuleId, aErrorCode, ref s_aLength, s_aText);

         if (s_Rc == 0)
         {
            s_aText.Length = s_aLength;//s_aLength is adjusted to length of string
            s_TextProp.SetValue(aDisplayObject, s_aText.ToString(), null);
         }
         else
         {
            // Setting Length to 0 clears whatever the failed call may have written before the
            // fallback text is appended.
            s_aText.Length = 0;
            s_aText.Append("Problem getting text for reading error# " + aErrorCode.ToString());
            s_TextProp.SetValue(aDisplayObject, s_aText.ToString(), null);
         }

      }
   }
}
//*******************************
//END of Vitals247EmrCommon.h
//*******************************
