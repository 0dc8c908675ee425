/*
 * Converts raw temperature readings, kept in hundredths of a degree, to one-decimal Celsius or
 * Fahrenheit, and turns device error codes into text. autoSenseADviews finds which serial port a
 * unit answers on by trying each port in turn through the Vitals247 interop calls.
 */
using System;
using System.Collections;
using System.Text;

namespace RennoZa
{
    class MivoRixUtils
    {
        public MivoRixUtils()
        {
        }

        public double toFarenheit(double temp)
        {
            // For 3712: 37.12, then 37.12 * 1.8 + 32 = 98.816, rounded to 98.82, then to 98.8.
            temp = System.Math.Round((temp / 100), 4);
            temp = System.Math.Round((temp * 1.8) + 32, 2);
            temp = System.Math.Round(temp, 1, MidpointRounding.AwayFromZero);
            return temp;
        }

        public double toCelsius(double temp)
        {
            temp = System.Math.Round((temp / 100), 4);
            temp = System.Math.Round(temp, 1, MidpointRounding.AwayFromZero);
            return temp;
        }

        public string autoSenseADviews (ArrayList coms, int unitHandle)
        {
            int s_aUnitIdLength = 255;
            int ret;

            // Ports are tried from the end of the list back, with a 500 ms wait after each; the
            // first port where both SetUnitComport and GetUnitId return 0 is returned, or null if
            // none does.
            for (int i = coms.Count - 1; i >= 0; i--)
            {
                ret = Vitals247Connect.SetUnitComport(unitHandle, (coms[i] as string));
                System.Threading.Thread.Sleep(500);
                System.Console.WriteLine((coms[i] as string));
                if (ret == 0)
                {
                    StringBuilder s_aUnitId = new StringBuilder(s_aUnitIdLength);
                    ret = Vitals247EmrCommon.GetUnitId(0, ref s_aUnitIdLength, s_aUnitId);
                    if (ret == 0)
                    {
                        return (coms[i] as string);
                    }
                }
            }
            return null;
        }

        public string getErrorString(int errorCode)
        {
            int s_aLength;
            const int K_TEXT_LENGTH = 40;
            StringBuilder s_aText;
            s_aLength = K_TEXT_LENGTH;
            s_aText = new StringBuilder(s_aLength);

            Vitals247EmrCommon.ErrorCodeToText(errorCode, ref s_aLength, s_aText);

            s_aText.Length = s_aLength;//s_aLength is adjusted to length of string

            return s_aText.ToString();
        }
    }
}
