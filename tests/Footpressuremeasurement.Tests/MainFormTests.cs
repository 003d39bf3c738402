using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using SerialEvents;
using Xunit;

// The tests share the static port and the display: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Footpressuremeasurement.Tests
{
    /// <summary>
    /// The main window as Program sets it up, its port on one end of a pseudo-terminal pair made by
    /// socat; the test holds the other end, Board, as the sensor board would.
    /// </summary>
    sealed class Rig : IDisposable
    {
        public readonly Main_Form Form;
        public readonly SerialPort Board;
        private readonly Process socat;
        private readonly string link = Path.Combine(Path.GetTempPath(), "fpm-" + Guid.NewGuid().ToString("N"));

        public Rig()
        {
            socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={link}-app pty,raw,echo=0,link={link}-board") { UseShellExecute = false });
            for (int wait = 0; !(File.Exists(link + "-app") && File.Exists(link + "-board")); wait++)
            {
                Assert.True(wait < 500, "socat made no pseudo-terminals");
                Thread.Sleep(10);
            }
            // Controls touched off the UI thread throw, as .NET's checks make them.
            Control.CheckForIllegalCrossThreadCalls = true;
            // A port of this test's own, so that no earlier form's handlers read its lines.
            SerialInterface.myPort = new SerialPort();
            new SerialInterface(9600, 8, StopBits.One, Parity.None, link + "-app");
            Form = new Main_Form();
            Form.Show();
            Board = new SerialPort(link + "-board") { NewLine = "\n" };
            Board.Open();
        }

        public string Text(string control) { return Form.Controls[control].Text; }

        public void Click(string button) { ((Button)Form.Controls[button]).PerformClick(); }

        public void Pump(int milliseconds)
        {
            for (var until = DateTime.Now.AddMilliseconds(milliseconds); DateTime.Now < until; Thread.Sleep(5))
                Application.DoEvents();
        }

        /// <summary>Clicks Start and waits for the first tick to open the port.</summary>
        public void Start()
        {
            Click("btnStart");
            for (int wait = 0; !SerialInterface.myPort.IsOpen; wait++)
            {
                Assert.True(wait < 100, "Start opened no port");
                Pump(10);
            }
        }

        /// <summary>
        /// The board answers these lines; each raises DataReceived on a worker thread, as the
        /// launcher and Windows do. What the handler throws fails the test.
        /// </summary>
        public void Answer(params string[] lines)
        {
            foreach (string line in lines)
                Board.Write(line + "\n");
            foreach (string line in lines)
            {
                Exception thrown = null;
                var worker = new Thread(() => { try { Launcher.RaiseDataReceived(); } catch (Exception e) { thrown = e.InnerException ?? e; } });
                worker.Start();
                while (worker.IsAlive)
                    Pump(5);
                Assert.Null(thrown);
            }
        }

        /// <summary>Which of a zone's five images (1 white to 5 red) is in front.</summary>
        public int Front(string zone)
        {
            return Enumerable.Range(1, 5).OrderBy(n => Form.Controls.GetChildIndex(Form.Controls[zone + n])).First();
        }

        public void Dispose()
        {
            Form.Dispose();
            SerialInterface.myPort.Close();
            Board.Close();
            socat.Kill();
            File.Delete(link + "-app");
            File.Delete(link + "-board");
        }
    }

    public class MainFormTests
    {
        private static readonly string[] Zones = { "pbxToes", "pbxBall", "pbxOuterFoot", "pbxHeel" };

        [Fact]
        public void StartShowsTheButtonsValueBoxesAndWhiteZones()
        {
            using (var rig = new Rig())
            {
                Assert.Equal("Fußbelastungsmessung", rig.Form.Text);
                Assert.Equal(new[] { "Start", "Pause", "Export Data" }, new[] { "btnStart", "btnPause", "btnExport" }.Select(rig.Text));
                Assert.Equal(new[] { "Zone 1:", "Zone 2:", "Zone 3:", "Zone 4:" }, new[] { "label1", "label2", "label3", "label4" }.Select(rig.Text));
                Assert.All(Enumerable.Range(1, 4), n => Assert.Equal("", rig.Text("lblZone" + n)));
                foreach (string zone in Zones)
                {
                    Assert.All(Enumerable.Range(1, 5), n => Assert.NotNull(((PictureBox)rig.Form.Controls[zone + n]).Image));
                    Assert.Equal(1, rig.Front(zone));
                }
            }
        }

        [Fact]
        public void StartSendsTheFourRequestsEveryTickAndPauseStopsThem()
        {
            using (var rig = new Rig())
            {
                Assert.False(SerialInterface.myPort.IsOpen);
                rig.Start();
                rig.Pump(300);
                Assert.Matches(new Regex("^(Z1\nZ2\nZ3\nZ4\n){2,}$"), rig.Board.ReadExisting());

                rig.Click("btnPause");
                rig.Pump(300);
                Assert.Equal(0, rig.Board.BytesToRead);
            }
        }

        [Fact]
        public void AnswersSetTheValueBoxesAndBringTheBandsImageToTheFront()
        {
            using (var rig = new Rig())
            {
                rig.Start();
                // Percentages of the highest reading so far.
                rig.Answer("Z10100", "Z20050");
                Assert.Equal("100", rig.Text("lblZone1"));
                Assert.Equal("50", rig.Text("lblZone2"));
                Assert.Equal(5, rig.Front("pbxToes"));
                Assert.Equal(4, rig.Front("pbxBall"));

                rig.Answer("Z20000");
                Assert.Equal("0", rig.Text("lblZone2"));
                Assert.Equal(1, rig.Front("pbxBall"));
                Assert.Equal(5, rig.Front("pbxToes"));
            }
        }

        [Fact]
        public void OnlyZoneLinesChangeTheDisplayAndEachBandHasItsImage()
        {
            using (var rig = new Rig())
            {
                rig.Start();
                // Short and non-numeric lines are dropped; 0 before any higher reading is 0 %.
                rig.Answer("Z50100", "X10100", "Z1", "Z2ab12", "Z30000");
                Assert.Equal(new[] { "", "", "0", "" }, Enumerable.Range(1, 4).Select(n => rig.Text("lblZone" + n)));
                Assert.All(Zones, zone => Assert.Equal(1, rig.Front(zone)));

                // Band edges, then values outside every band, which leave red in front.
                var bands = new[] { (0f, 1), (1f, 2), (25f, 2), (26f, 3), (45f, 3), (46f, 4), (75f, 4), (76f, 5), (100f, 5), (101f, 5), (-1f, 5) };
                foreach (var (percent, front) in bands)
                {
                    rig.Form.ColourZone(percent, "Zone3");
                    Assert.Equal(front, rig.Front("pbxOuterFoot"));
                }
            }
        }

        [Fact]
        public void ExportDataWritesTheRecordingAndItsChart()
        {
            using (var rig = new Rig())
            {
                rig.Start();
                rig.Click("btnPause");
                rig.Answer("Z10100", "Z20050", "Z30250", "Z40100", "Z10000", "Z20100", "Z30000", "Z40099");

                var output = new StringWriter();
                TextWriter console = Console.Out;
                Console.SetOut(output);
                try { rig.Click("btnExport"); }
                finally { Console.SetOut(console); }

                string[] lines = output.ToString().Split('\n').Select(line => line.TrimEnd('\r')).ToArray();
                Assert.Contains("Sheet1 row 1: *Zone 1*\t*Zone 2*\t*Zone 3*\t*Zone 4*\t*Zone 1 in %*\t*Zone 2 in %*\t*Zone 3 in %*\t*Zone 4 in %*", lines);
                // The first round lands in slot 1 (row 3), the next in slot 2 (row 4).
                Assert.Contains("Sheet1 row 3: 100\t50\t250\t100\t100\t50\t100\t40", lines);
                Assert.Contains("Sheet1 row 4: 0\t100\t0\t99\t0\t40\t0\t39", lines);
                var rows = lines.Where(line => line.StartsWith("Sheet1 row ")).ToList();
                Assert.Equal(91, rows.Count);
                Assert.Equal(88, rows.Count(line => line.EndsWith(": 0\t0\t0\t0\t0\t0\t0\t0")));
                Assert.StartsWith("Sheet1 row 91: ", rows.Last());
                Assert.Contains("Sheet1 Chart 1: xlLine \"Gradient of Pressure \" of Sheet1!E2:H91, series Zone 1, Zone 2, Zone 3, Zone 4; top 135, left 432, at J10", lines);
            }
        }
    }
}
