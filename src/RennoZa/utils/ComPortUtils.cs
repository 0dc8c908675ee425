using System;
using Microsoft.Win32;
using System.Collections;
using System.IO.Ports;

namespace RennoZa.utils
{
    /// <summary>
    /// fixFlag is set to 1 once any port name has been trimmed.
    /// </summary>
    class ComPortUtils
    {
        public int fixFlag;
        public ArrayList getComPorts()
        {
            // Reads the serial port device map. Each value is a port name such as "COM3".
            RegistryKey rk = Registry.LocalMachine.OpenSubKey("HARDWARE\\DEVICEMAP\\SERIALCOMM");
        
            // With no serial ports the key is absent and the list stays empty.
            string[] ar = rk == null ? new string[0] : rk.GetValueNames();
            ArrayList coms = new ArrayList();
            foreach (string s in ar)
            {
                string val = (string)rk.GetValue(s);
                // Scanning starts after the three-letter prefix. The name is cut at the first
                // non-digit, so "COM12X" becomes "COM12"; "COM12" is kept as it is.
                for (int i = 3; i < val.Length; i++)
                {
                    if (!Char.IsDigit(val, i))
                    {
                        fixFlag = 1;
                        val = val.Substring(0, i);
                        System.Console.WriteLine("getComPorts");
                        System.Console.WriteLine(val);
                        break;
                    }
                }
                coms.Add(val);
            }
            rk?.Close();
            return coms;
        }
    }
}
