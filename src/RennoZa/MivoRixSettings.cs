/*
 * Settings window for one attached unit. It lists serial ports and stores the chosen port, the HL7
 * output folder and the HL7 version in user settings. It talks to the unit through the Vitals247
 * classes. Each device action starts with MivoRix_Connect, which requires exactly one known unit,
 * points index gUnitNdx at the chosen port, reads the unit ID and module list, and leaves
 * gUnitHandle ready for the follow-up call. The date/time actions then close every port through
 * MivoRix_Disconnect. Closing the window only hides it, so the public hl7 fields and modules live
 * as long as the form.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using RennoZa;
using RennoZa.utils;

namespace RennoZa
{
    public partial class MivoRixSettings : Form
    {
        /// <summary>
        /// Set by GetUnitHandleByIndex in MivoRix_Connect and passed to every later unit call, so
        /// it only means something after a connect attempt got that far.
        /// </summary>
        private int gUnitHandle;
        /// <summary>
        /// Never assigned in the shown code, so it keeps its default of 0 and every call addresses
        /// the first unit.
        /// </summary>
        private int gUnitNdx;
        /// <summary>
        /// Filled by GetUnitCount; MivoRix_Connect goes on only when it equals 1.
        /// </summary>
        private int gUnitCount;

        /// <summary>
        /// Holds the port names last offered in the drop-down; MivoRix_Find searches exactly this
        /// list.
        /// </summary>
        private ArrayList coms;

        private MivoRixUtils utils;

        public String hl7_path;
        public String hl7_version = "V2.4";
        /// <summary>
        /// Filled from the comma-separated module list the unit returns, so "A,B" becomes two
        /// entries; it stays null until a connect reads that list.
        /// </summary>
        public String[] modules;


        public MivoRixSettings()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent because it writes to the designer-created controls.
            this.setupDisplay();
            utils = new MivoRixUtils();
        }

        private void setupDisplay()
        {
            this.rennozaTestConnect.Enabled = true;
            this.rennoza_setDateTime.Enabled = true;
            this.rennoza_getDateTime.Enabled = true;

            // Ports must be listed before the saved port is selected, because SelectedItem only
            // takes a value present in Items; a saved port that is no longer offered leaves
            // nothing selected.
            this.setupComs();
            this.rennozaComs.SelectedItem = RennoZa.Properties.Settings.Default.comPort;
            // The chained assignment puts the stored path into both the box and the field,
            // replacing the designer's "No Path Set" even when the stored value is empty.
            hl7_path = rennoza_HL7Path.Text = RennoZa.Properties.Settings.Default.hl7Path;
            hl7_version = rennoza_HL7Version.Text = RennoZa.Properties.Settings.Default.hl7Version;

            // The stored target is what Mivorix_help later passes to Process.Start.
            mivorixHelp.Links.Add(0, 30, "www.vendor.example/support/software/mivorix");
            rennozaLoader.Visible = false;
        }

        /// <summary>
        /// Also wired to the combo box's DropDown event, so the list is rebuilt each time the user
        /// opens it; the optional parameters let setupDisplay call it directly.
        /// </summary>
        private void setupComs(object sender = null, EventArgs e = null)
        {
            //get com ports with RennoZa
            ComPortUtils comUtils = new ComPortUtils();
            coms = new ArrayList();
            this.rennozaComs.Items.Clear();

            ArrayList tmpComs = comUtils.getComPorts();

            // When ComPortUtils leaves fixFlag at 0, the list comes from SerialPort.GetPortNames
            // and tmpComs is ignored; any other value uses the ports ComPortUtils found. Both
            // branches fill the combo box and coms the same way.
            if (comUtils.fixFlag == 0)
            {
                string[] possiblePorts = SerialPort.GetPortNames();

                foreach (String port in possiblePorts)
                {
                    this.rennozaComs.Items.Add(port);
                    this.coms.Add(port);
                    Console.WriteLine(port);
                }
            }
            else
            {
                foreach (String port in tmpComs)
                {
                    this.rennozaComs.Items.Add(port);
                    this.coms.Add(port);
                    Console.WriteLine(port);
                }
            }
        }
        

        #region "Device Setters"
        public void MivoRix_Connect(object sender, EventArgs e)
        {
            this.MivoRix_Connect();
        }

        /// <summary>
        /// Returns true only when the unit ID and the module list were read; a failed read shows
        /// the error and disconnects.
        /// </summary>
        public bool MivoRix_Connect()
        {
            // Passed by ref, so each call overwrites it with the length the device returned; it is
            // reset to 255 before the next string is read.
            int MAX_CHARS = 255; // Constant for Name,ID, and other string lengths

            Console.WriteLine("Connecting to RennoZa");

            rennozaLoader.Visible = true;
            // Checked before any device call; the spinner is hidden again before each early
            // return.
            if (rennozaComs.SelectedIndex == -1)
            {
                rennozaLoader.Visible = false;
                MessageBox.Show("Please choose your COM port.", "Select COM Port");
                return false;
            }

            // Make sure RennoZa is connected before continuing
            int retCode = Vitals247UnitManagement.GetUnitCount(out gUnitCount);
            // Only a count of exactly 1 proceeds; a count of 0 also falls through to the
            // multiple-unit message.
            if (gUnitCount == 1)
            {        
                // Get the handle to the first (Index 0) unit found in the search
                retCode = Vitals247UnitManagement.GetUnitHandleByIndex(gUnitNdx, out gUnitHandle);
                if (retCode == 0)
                {
                    // Point unit to correct com to connect to 
                    String thisCom = rennozaComs.SelectedItem.ToString();
                    // The port is assigned by unit index, while the reads below use the handle.
                    retCode = Vitals247Connect.SetUnitComport(gUnitNdx, thisCom);
                    if (retCode != 0)
                    {
                        String errString = utils.getErrorString(retCode);
                        MivoRix_showError(errString, retCode);

                        MivoRix_Disconnect();
                        rennozaLoader.Visible = false;
                        return false;
                    }
                    // Adds a fixed 500 ms pause to every successful port assignment before the
                    // first read.
                    System.Threading.Thread.Sleep(500);
                    
                    //GET UNIT ID
                    StringBuilder idBuilder = new StringBuilder(MAX_CHARS);
                    retCode = Vitals247EmrCommon.GetUnitId(gUnitHandle, ref MAX_CHARS, idBuilder);
                    rennozaLoader.Visible = false;
                    if (retCode == 0)
                    {
                        // Truncates the builder to the length the device reported; for an
                        // 8-character ID, MAX_CHARS comes back as 8 and the builder is cut to 8.
                        idBuilder.Length = MAX_CHARS;
                        
                        //Get list of connected and streaming modules
                        MAX_CHARS = 255;
                        retCode = Vitals247EmrCommon.GetUnitModuleList(gUnitHandle, ref MAX_CHARS,idBuilder);
                        if (retCode == 0)
                        {
                            idBuilder.Length = MAX_CHARS;
                            this.modules = idBuilder.ToString().Split(',');
                        }
                        else
                        {
                            String errString = utils.getErrorString(retCode);
                            MivoRix_showError(errString, retCode);
                            MivoRix_Disconnect();
                            return false;
                        }

                        idBuilder.Length = MAX_CHARS;
                        // On success the port is left open; the date/time methods close it with
                        // MivoRix_Disconnect after their own call.
                        this.MivoRix_enableReadings();
                        Console.WriteLine("Connected to RennoZa");
                        return true;
                    }
                    else
                    {
                        //ERROR - Error Getting ID
                        String errString = utils.getErrorString(retCode);
                        MivoRix_showError(errString, retCode);

                        MivoRix_Disconnect();
                        return false;
                    }
                }
                else
                {
                    //ERROR - Connecting to RennoZa - bad Handle or bad com
                    String errString = utils.getErrorString(retCode);
                    MivoRix_showError(errString, retCode);

                    MivoRix_Disconnect();
                    rennozaLoader.Visible = false;
                    return false;
                }
            }
            else
            {
                //Mulitiple ADviews on one system not supported
                MessageBox.Show("Multiple ADviews on one system not yet supported.", "Multiple ADviews found");
                rennozaLoader.Visible = false;
                return false;
            }
        }

        private void MivoRix_showError(String error, int errCode)
        {
            // Codes 7 and 40 get a fixed message in place of the library text; any other code
            // shows the text followed by its number.
            if (errCode == 7 || errCode == 40) 
            {
                MessageBox.Show("RennoZa is busy, not powered on, OR incorrect COM port selected.\n\n\t\t     Please try again", "Not Connected");
                return;
            }

            MessageBox.Show(error + "\nError Code: " + errCode, "Not Connected");
            
        }

        private void MivoRix_TestConnection(object sender, EventArgs e)
        {
            // Disabled while the connect attempt runs and re-enabled afterwards, whatever the
            // outcome.
            this.rennozaTestConnect.Enabled = false;
            if (this.MivoRix_Connect())
            {
                MessageBox.Show("RennoZa connection verified", "Connected!");
            }
            this.rennozaTestConnect.Enabled = true;
        }

        private void MivoRix_Find(object sender, EventArgs e)
        {
            this.rennozaLoader.Visible = true;
            // Returns null when no listed port answers.
            String tester = utils.autoSenseADviews(coms, gUnitNdx);

            if (tester != null)
            {
                // Changing the selection raises SelectedIndexChanged, which stores the found port
                // as the saved comPort.
                this.rennozaComs.SelectedItem = tester;
                this.rennozaLoader.Visible = false;
            }
            else
            {
                MessageBox.Show("Please make sure the RennoZa is powered on and paired to the PC", "RennoZa not found");
                this.rennozaLoader.Visible = false;
            }
        }

        public void MivoRix_enableReadings()
        {
            this.rennoza_getDateTime.Enabled = true;
            this.rennoza_setDateTime.Enabled = true;
            this.rennozaLoader.Visible = false;
            Console.WriteLine("Setup settings UI");
        }
        #endregion

        public void MivoRix_Disconnect(Object sender, EventArgs e)
        {
            this.MivoRix_Disconnect();
        }

        public bool MivoRix_Disconnect()
        {
            int retCode;

            // Closes every port, not only this unit's; on failure the error is shown and the test
            // button is left as it was.
            retCode = Vitals247Connect.CloseAllComports();
            if (retCode == 0)
            {
                rennozaTestConnect.Enabled = true;
                return true;
            }
            else
            {
                
                String errString = utils.getErrorString(retCode);
                MessageBox.Show(errString + "\nError Code: " + retCode, "Not Connected");
                return false;
            }
        }

        private void MivoRix_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While the window is shown, a close request becomes a hide, so the instance and its
            // public values survive; once hidden, a close request goes through.
            if (this.Visible)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        private void MivoRix_getDateAndTime()
        {
            int year, month, day, hour, min, sec;
            int errCode = 0;

            this.rennoza_getDateTime.Enabled = false;
            if (this.MivoRix_Connect())
            {//get time
                // Failure can come from two places: retCode from the call and errCode from the
                // unit.
                int retCode = Vitals247TimeAndDate.GetUnitTimeDate(gUnitHandle, out year, out month, out day, out hour, out min, out sec, out errCode);
                if (retCode == 0 && errCode == 0)
                {
                    // The DateTime constructor throws ArgumentOutOfRangeException if the unit
                    // returns a value outside its ranges, such as month 0.
                    DateTime adTime = new DateTime(year, month, day, hour, min, sec);
                    String theDate = adTime.ToLongDateString() + "\n" + adTime.ToLongTimeString();

                    MessageBox.Show(theDate, "Unit Date/Time");
                }
                else
                {
                    // retCode takes priority: retCode 0 with errCode 12 reports 12, while retCode
                    // 3 reports 3 whatever errCode is.
                    errCode = retCode != 0 ? retCode : errCode;
                    MivoRix_showError(utils.getErrorString(errCode), errCode);
                }
                // The port is closed after the read whether or not it succeeded.
                MivoRix_Disconnect();
            }
            this.rennoza_getDateTime.Enabled = true;
        }

        private void MivoRix_setDateAndTime(Object sender, EventArgs e)
        {
            // Captured before connecting, so the time sent trails the PC clock by at least the 500
            // ms pause in MivoRix_Connect.
            DateTime now = DateTime.Now;
            this.rennoza_setDateTime.Enabled = false;

            if (MivoRix_Connect())
            {//set time
                int retCode = Vitals247TimeAndDate.SetUnitTimeDate(gUnitHandle, now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
                // Ports are closed before the result is reported, on success and on failure alike.
                MivoRix_Disconnect();
                if (retCode == 0)
                {
                    MessageBox.Show(now.ToLongDateString() + "\n" + now.ToLongTimeString(), "Unit Date/Time Set");
                }
                else
                {
                    MivoRix_showError(utils.getErrorString(retCode), retCode);
                }
            }
            this.rennoza_setDateTime.Enabled = true;
        }

        private void MivoRix_showDateAndTime(Object sender, EventArgs e)
        {
            this.MivoRix_getDateAndTime();
        }

        private void MivoRix_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The "as" cast gives null when nothing is selected, and that null is stored as the
            // port.
            RennoZa.Properties.Settings.Default.comPort = rennozaComs.SelectedItem as String;
        }

        private void Mivorix_help(object sender, LinkLabelLinkClickedEventArgs e)
        {
            String target = e.Link.LinkData as String;
            // The target is the LinkData that setupDisplay attached to the link.
            System.Diagnostics.Process.Start(target);
        }

        private void MivoRix_setHL7Path(object sender, EventArgs e)
        {
            var dlg = new FolderBrowserDialog();
            dlg.Description = "Set the folder you want HL7 output stored.";

            DialogResult result = dlg.ShowDialog();

            if (result == DialogResult.OK)
            {
                String path = dlg.SelectedPath;
                // The chained assignment writes the chosen folder to the setting, the read-only
                // box and the field; Cancel leaves all three unchanged.
                RennoZa.Properties.Settings.Default.hl7Path = this.rennoza_HL7Path.Text = this.hl7_path = path;
            }
            // Disposed on both paths, after the result has been read.
            dlg.Dispose();
        }

        private void rennoza_HL7Version_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies the box text into both the field and the stored setting in one chained
            // assignment.
            RennoZa.Properties.Settings.Default.hl7Version = this.hl7_version = this.rennoza_HL7Version.Text;
        }


        protected override void Dispose(bool disposing)
        {
            // The designer code leaves components null, so this branch runs only if something
            // assigns it.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
