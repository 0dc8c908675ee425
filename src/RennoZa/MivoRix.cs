using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using RennoZa.HL7;

namespace RennoZa
{
    public partial class MivoRix : Form
    {
        /// <summary>
        /// One settings dialog for the window's lifetime; closing it only hides it.
        /// </summary>
        private MivoRixSettings settings;

        private MivoRixUtils utils;

        /// <summary>
        /// The values shown by the last Get Readings, in the form Send HL7 writes them.
        /// </summary>
        private List<(string name, string code, DateTime time, string value, string units)> tests;

        public MivoRix()
        {
            this.InitializeComponent();
            settings = new MivoRixSettings();
            utils = new MivoRixUtils();
            tests = new List<(string name, string code, DateTime time, string value, string units)>();
        }

        private void MivoRix_showSettings(object sender, EventArgs e)
        {
            this.settings.Show();
        }

        private void MivoRix_getReadings(object sender, EventArgs e)
        {
            int unitHandle, inProgress, eventNumber, eventCount, readingNumber, readingCount, readingSet;

            this.rennoza_status.Text = "";
            this.rennoza_bp.Text = this.rennoza_map.Text = this.rennoza_pulse.Text = "";
            this.rennoza_spo2.Text = this.rennoza_spo2Pulse.Text = "";
            this.rennoza_temperature.Text = this.rennoza_temperatureSite.Text = this.rennoza_readingTime.Text = "";
            this.tests.Clear();
            this.rennoza_sendHL7.Enabled = false;

            if (!this.settings.MivoRix_Connect())
            {
                return;
            }
            this.MivoRix_showUnit();

            int retCode = Vitals247UnitManagement.GetUnitHandleByIndex(0, out unitHandle);
            if (retCode == 0)
            {
                retCode = Vitals247StoredReadings.GetCurrentNumbers(unitHandle, out inProgress, out eventNumber, out eventCount, out readingNumber, out readingCount, out readingSet);
                // Readings are read from the newest backwards until one of an older set.
                for (int number = readingNumber; retCode == 0 && number > readingNumber - readingCount; number--)
                {
                    int n = number;
                    int valid, set, type, year, month, day, hour, minute, second, timeZone;
                    retCode = Vitals247StoredReadings.GetReadingInfo(unitHandle, ref n, out valid, out set, out type, out year, out month, out day, out hour, out minute, out second, out timeZone);
                    if (retCode != 0 || set != readingSet)
                    {
                        break;
                    }
                    if (valid != 0)
                    {
                        Reading reading = new Reading(type.ToString(), n);
                        reading.setReadingTime(day, month, year, hour, minute, second);
                        if (this.rennoza_readingTime.Text == "")
                        {
                            this.rennoza_readingTime.Text = reading.getReadingTime();
                        }
                        retCode = this.MivoRix_showReading(unitHandle, reading, n, type);
                    }
                }
            }
            if (retCode != 0)
            {
                Vitals247EmrCommon.ShowFunctionError(retCode, this.rennoza_status);
            }
            this.settings.MivoRix_Disconnect();
            this.rennoza_sendHL7.Enabled = this.tests.Count > 0;
        }

        /// <summary>
        /// Shows one reading's values, or the library's text for its reading error, and keeps the
        /// shown values for Send HL7. Returns the wrapper's result code.
        /// </summary>
        private int MivoRix_showReading(int unitHandle, Reading reading, int number, int type)
        {
            int retCode = 0;
            int status, errorCode = 0;

            if (type == Vitals247ModuleId.BP)
            {
                int systolic, diastolic, heartRate, map;
                retCode = Vitals247StoredReadings.GetReadingDataBp(unitHandle, number, out status, out systolic, out diastolic, out heartRate, out map, out errorCode);
                if (retCode == 0 && errorCode == 0)
                {
                    this.rennoza_bp.Text = systolic + "/" + diastolic + " mmHg";
                    this.rennoza_map.Text = map + " mmHg";
                    this.rennoza_pulse.Text = heartRate + " /min";
                    this.tests.Add(("Systolic blood pressure", "8480-6", reading.time, systolic.ToString(), "mm[Hg]"));
                    this.tests.Add(("Diastolic blood pressure", "8462-4", reading.time, diastolic.ToString(), "mm[Hg]"));
                    this.tests.Add(("Mean arterial pressure", "8478-0", reading.time, map.ToString(), "mm[Hg]"));
                    this.tests.Add(("Heart rate", "8867-4", reading.time, heartRate.ToString(), "/min"));
                }
                else if (retCode == 0)
                {
                    Vitals247EmrCommon.ShowReadingError(type, errorCode, this.rennoza_bp);
                }
            }
            else if (type == Vitals247ModuleId.SpO2)
            {
                int spo2, heartRate;
                retCode = Vitals247StoredReadings.GetReadingDataSpO2(unitHandle, number, out status, out spo2, out heartRate, out errorCode);
                if (retCode == 0 && errorCode == 0)
                {
                    this.rennoza_spo2.Text = spo2 + " %";
                    this.rennoza_spo2Pulse.Text = heartRate + " /min";
                    this.tests.Add(("Oxygen saturation", "59408-5", reading.time, spo2.ToString(), "%"));
                    this.tests.Add(("Heart rate", "8867-4", reading.time, heartRate.ToString(), "/min"));
                }
                else if (retCode == 0)
                {
                    Vitals247EmrCommon.ShowReadingError(type, errorCode, this.rennoza_spo2);
                }
            }
            else if (type == Vitals247ModuleId.Temperature)
            {
                int temperatureX100, isDirect, location;
                retCode = Vitals247StoredReadings.GetReadingDataTemperature(unitHandle, number, out status, out temperatureX100, out isDirect, out location, out errorCode);
                if (retCode == 0 && errorCode == 0)
                {
                    double fahrenheit = this.utils.toFarenheit(temperatureX100);
                    this.rennoza_temperature.Text = fahrenheit.ToString("0.0") + " °F   " + this.utils.toCelsius(temperatureX100).ToString("0.0") + " °C";
                    this.rennoza_temperatureSite.Text = location == Vitals247TemperatureLocation.Oral ? "Oral"
                        : location == Vitals247TemperatureLocation.Axillary ? "Axillary"
                        : location == Vitals247TemperatureLocation.Rectal ? "Rectal" : "Unknown";
                    this.tests.Add(("Body temperature", "8310-5", reading.time, fahrenheit.ToString("0.0", CultureInfo.InvariantCulture), "[degF]"));
                }
                else if (retCode == 0)
                {
                    Vitals247EmrCommon.ShowReadingError(type, errorCode, this.rennoza_temperature);
                }
            }
            return retCode;
        }

        /// <summary>
        /// The picture of the unit follows the modules it reported on connect.
        /// </summary>
        private void MivoRix_showUnit()
        {
            string[] modules = this.settings.modules ?? new string[0];
            bool spo2 = Array.IndexOf(modules, "SpO2") >= 0;
            bool temperature = Array.IndexOf(modules, "Temperature") >= 0;

            this.rennoza_unit.Image = spo2 && temperature ? Properties.Resources._9000BPSTO
                : spo2 ? Properties.Resources._9000BPS
                : temperature ? Properties.Resources._9000BPTO
                : Properties.Resources._9000BP;
        }

        private void MivoRix_sendHL7(object sender, EventArgs e)
        {
            if (this.rennoza_patientId.Text.Trim() == "")
            {
                MessageBox.Show("Please enter the patient ID.", "Patient ID required");
                return;
            }
            if (String.IsNullOrEmpty(this.settings.hl7_path))
            {
                MessageBox.Show("Please set the HL7 output folder in Settings.", "HL7 output folder required");
                return;
            }

            HL7Patient patient = new HL7Patient();
            patient.PatientId = this.rennoza_patientId.Text.Trim();
            patient.LastName = this.rennoza_lastName.Text.Trim();
            patient.FirstName = this.rennoza_firstName.Text.Trim();
            patient.MI = this.rennoza_mi.Text.Trim();

            bool isV3 = this.settings.hl7_version == "V3.0";
            V2 v2 = isV3 ? null : new V2(patient);
            V3 v3 = isV3 ? new V3(patient) : null;
            foreach (var test in this.tests)
            {
                if (isV3)
                {
                    v3.AddTest(test.name, test.code, "LN", test.time, test.value, test.units, null, null);
                }
                else
                {
                    v2.AddTest(test.name, test.code, "LN", test.time, test.value, test.units, null, null);
                }
            }

            String file = Path.Combine(this.settings.hl7_path,
                patient.PatientId + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + (isV3 ? ".xml" : ".hl7"));
            File.WriteAllText(file, isV3 ? v3.ToString() : v2.ToString());
            this.rennoza_status.Text = "HL7 written to " + file;
        }

        private void MivoRix_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.Save();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
