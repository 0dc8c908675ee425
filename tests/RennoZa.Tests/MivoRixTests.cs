using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The stand-in unit and the forms are shared state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RennoZa.Tests
{
    public class MivoRixTests
    {
        const string LatestSet =
            "reading 1 0 2026 12 9 8 15 0 118 76 70 90 0\n" +
            "reading 2 0 2026 12 10 9 20 10 124 82 72 96 0\n" +
            "reading 2 1 2026 12 10 9 21 5 98 71 0 0 {0}\n" +
            "reading 2 2 2026 12 10 9 22 30 3705 1 1 0 0\n";

        /// <summary>
        /// Points the program at the registry stand-in in stubs/ and at a new unit file, and
        /// sets the saved port as the settings dialog will find it.
        /// </summary>
        static void Attach(string comPort, string unit)
        {
            string root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "..", ".."));
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(root, "stubs", "registry"));
            string file = Path.Combine(Path.GetTempPath(), "unit-" + Guid.NewGuid() + ".txt");
            File.WriteAllText(file, unit);
            Environment.SetEnvironmentVariable("VITALS247_UNIT", file);
            Properties.Settings.Default.comPort = comPort;
        }

        static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { null, EventArgs.Empty });
        }

        static string Text(object form, string field)
        {
            return Get<Control>(form, field).Text;
        }

        /// <summary>
        /// Runs the action, closing each message box it shows; gives their titles and texts.
        /// </summary>
        static List<string> Answering(Action action)
        {
            List<string> boxes = new List<string>();
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        boxes.Add(box.Text + ": " + Get<string>(box, "msgbox_text"));
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return boxes;
        }

        [Fact]
        public void GetReadingsShowsTheLatestSetAndTheLibraryTextOfAReadingError()
        {
            Attach("COM3", "port COM3\nid RZ-1042\nmodules BP,SpO2,Temperature\n" + string.Format(LatestSet, 1));
            using (MivoRix window = new MivoRix())
            {
                Click(window, "MivoRix_getReadings");

                Assert.Equal("124/82 mmHg", Text(window, "rennoza_bp"));
                Assert.Equal("96 mmHg", Text(window, "rennoza_map"));
                Assert.Equal("72 /min", Text(window, "rennoza_pulse"));
                Assert.Equal("Sensor off finger", Text(window, "rennoza_spo2"));
                Assert.Equal("", Text(window, "rennoza_spo2Pulse"));
                Assert.Contains("98.7 °F", Text(window, "rennoza_temperature").Replace(',', '.'));
                Assert.Contains("37.1 °C", Text(window, "rennoza_temperature").Replace(',', '.'));
                Assert.Equal("Oral", Text(window, "rennoza_temperatureSite"));
                DateTime latest = new DateTime(2026, 12, 10, 9, 22, 30);
                Assert.Equal(latest.ToLongDateString() + " " + latest.ToLongTimeString(), Text(window, "rennoza_readingTime"));
                Assert.True(Get<Button>(window, "rennoza_sendHL7").Enabled);
            }
        }

        [Fact]
        public void SendHL7WritesV2TextAndV3XmlIntoTheOutputFolder()
        {
            Attach("COM3", "port COM3\nid RZ-1042\nmodules BP,SpO2,Temperature\n" + string.Format(LatestSet, 0));
            string folder = Path.Combine(Path.GetTempPath(), "hl7-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            using (MivoRix window = new MivoRix())
            {
                MivoRixSettings settings = Get<MivoRixSettings>(window, "settings");
                settings.hl7_path = folder;
                Get<TextBox>(window, "rennoza_patientId").Text = "P77";
                Get<TextBox>(window, "rennoza_lastName").Text = "Doe";
                Get<TextBox>(window, "rennoza_firstName").Text = "Jane";
                Get<TextBox>(window, "rennoza_mi").Text = "Q";
                Click(window, "MivoRix_getReadings");

                settings.hl7_version = "";
                Click(window, "MivoRix_sendHL7");
                settings.hl7_version = "V3.0";
                Click(window, "MivoRix_sendHL7");

                string v2 = File.ReadAllText(Assert.Single(Directory.GetFiles(folder, "P77_*.hl7")));
                Assert.Contains("\rPID|||P77||Doe^Jane^Q^^^|", v2);
                Assert.Contains("|8480-6^Systolic blood pressure||124|mm[Hg]|", v2);
                Assert.Contains("|59408-5^Oxygen saturation||98|%|", v2);
                Assert.Contains("|8310-5^Body temperature||98.7|[degF]|", v2);
                Assert.Contains(Path.Combine(folder, "P77_"), Text(window, "rennoza_status"));

                string v3 = File.ReadAllText(Assert.Single(Directory.GetFiles(folder, "P77_*.xml")));
                Assert.Contains("<family>Doe</family><given>Jane</given><given>Q</given>", v3);
                Assert.Contains("<cd code=\"8462-4\"", v3);
                Assert.Contains("<value value=\"98.7\" type=\"dt:PQ\" unit=\"[degF]\" />", v3);
            }
        }

        [Fact]
        public void ConnectKeepsTheWholeModuleListAfterAShorterUnitIdAndFailsWhenTheListCannotBeRead()
        {
            Attach("COM3", "port COM3\nid RZ-1\nmodules BP,SpO2,Temperature\n");
            using (MivoRixSettings settings = new MivoRixSettings())
            {
                Assert.True(settings.MivoRix_Connect());
                Assert.Equal(new[] { "BP", "SpO2", "Temperature" }, settings.modules);
            }

            Attach("COM3", "port COM3\nid RZ-1\nmodules BP\nfail GetUnitModuleList 7\n");
            using (MivoRixSettings settings = new MivoRixSettings())
            {
                bool connected = true;
                Assert.Single(Answering(() => connected = settings.MivoRix_Connect()), box => box.StartsWith("Not Connected"));
                Assert.False(connected);
            }
        }

        [Fact]
        public void UnitDateAndTimeAreReadAndSetAndTheirErrorsShown()
        {
            Attach("COM3", "port COM3\nid RZ-1042\nmodules BP\nclock 2026 12 10 9 30 0\n");
            using (MivoRixSettings settings = new MivoRixSettings())
            {
                string unitDay = new DateTime(2026, 12, 10).ToLongDateString();
                Assert.Contains("Unit Date/Time: " + unitDay, Assert.Single(Answering(() => Click(settings, "MivoRix_showDateAndTime"))));
                Assert.StartsWith("Unit Date/Time Set: ", Assert.Single(Answering(() => Click(settings, "MivoRix_setDateAndTime"))));
                Assert.Contains(DateTime.Now.ToLongDateString(), Assert.Single(Answering(() => Click(settings, "MivoRix_showDateAndTime"))));
            }

            foreach (var (call, handler) in new[] { ("GetUnitTimeDate", "MivoRix_showDateAndTime"), ("SetUnitTimeDate", "MivoRix_setDateAndTime") })
            {
                Attach("COM3", "port COM3\nid RZ-1042\nmodules BP\nfail " + call + " 7\n");
                using (MivoRixSettings settings = new MivoRixSettings())
                {
                    List<string> boxes = Answering(() => Click(settings, handler));
                    Assert.Single(boxes, box => box.StartsWith("Not Connected"));
                    Assert.DoesNotContain(boxes, box => box.StartsWith("Unit Date/Time"));
                }
            }
        }

        [Fact]
        public void NoSerialPortMapGivesAnEmptyPortList()
        {
            string saved = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "registry-" + Guid.NewGuid())).FullName);
            AppDomain domain = AppDomain.CreateDomain("no serial ports", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.DoCallBack(CountPorts);
                Assert.Equal(0, domain.GetData("ports"));
            }
            finally
            {
                AppDomain.Unload(domain);
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", saved);
            }
        }

        static void CountPorts()
        {
            AppDomain.CurrentDomain.SetData("ports", new utils.ComPortUtils().getComPorts().Count);
        }

        [Fact]
        public void FindSelectsThePortTheUnitAnswersOnAndHidesTheLoader()
        {
            foreach (string port in new[] { "COM3", "COM5" })
            {
                Attach("", "port " + port + "\nid RZ-1042\nmodules BP\n");
                using (MivoRixSettings settings = new MivoRixSettings())
                {
                    settings.Show();
                    Assert.Empty(Answering(() => Click(settings, "MivoRix_Find")));

                    Assert.Equal(port, Get<ComboBox>(settings, "rennozaComs").SelectedItem);
                    Assert.False(Get<PictureBox>(settings, "rennozaLoader").Visible);
                }
            }
        }

        [Fact]
        public void TemperaturesRoundToTenthsWithHalvesAwayFromZero()
        {
            MivoRixUtils utils = new MivoRixUtils();

            Assert.Equal(98.7, utils.toFarenheit(3705));
            Assert.Equal(98.6, utils.toFarenheit(3700));
            Assert.Equal(36.7, utils.toCelsius(3665));
            Assert.Equal(-0.1, utils.toCelsius(-5));
        }
    }
}
