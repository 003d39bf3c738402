/*
 * Polls a serial device for four pressure zones and shows each latest reading as a percentage and
 * as one of five stacked images. The Start button runs a timer that writes one request line per
 * zone. Replies arrive on the port's DataReceived event, on the port's own thread. Each reply goes
 * into that zone's ring buffer of raw values, is scaled against the highest reading seen so far,
 * and is passed to the UI thread, which sets the zone's label and brings one image to the front.
 * The export button copies the buffers and the percentage table into a new Excel workbook and adds
 * a line chart.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using Excel = Microsoft.Office.Interop.Excel;

namespace Footpressuremeasurement
{
    public partial class Main_Form : Form
    {
        /// <summary>
        /// Sets the length of every ring buffer and the number of data rows in the export; with 90,
        /// the data fills rows 2 to 91.
        /// </summary>
        private static int STEP_COUNT = 90;
        /// <summary>
        /// Holds the last line read from the port, including lines that fail the format check.
        /// </summary>
        private string SerPortGeneral;
        private string Zone1String, Zone2String, Zone3String, Zone4String;
        /// <summary>
        /// Holds the four value labels built in the constructor, indexed by zone number minus one.
        /// </summary>
        private Label[] labelZone = new Label[4];
        /// <summary>
        /// Each zone has five picture boxes at the same location and size, so only the frontmost is
        /// visible; AddColour picks it by index.
        /// </summary>
        private PictureBox[] pbxZone4 = new PictureBox[5];
        private PictureBox[] pbxZone3 = new PictureBox[5];
        private PictureBox[] pbxZone2 = new PictureBox[5];
        private PictureBox[] pbxZone1 = new PictureBox[5];
        /// <summary>
        /// These are scratch buffers that copy the four characters after "Z" and the zone digit
        /// before they are turned into a string and parsed.
        /// </summary>
        private Char[] Zone1Char = new char[4];
        private Char[] Zone2Char = new char[4];
        private Char[] Zone3Char = new char[4];
        private Char[] Zone4Char = new char[4];
        /// <summary>
        /// Each array holds the raw readings for one zone, written at that zone's index, which
        /// wraps after STEP_COUNT slots.
        /// </summary>
        private int[] Zone1Raw = new int[STEP_COUNT];
        private int[] Zone2Raw = new int[STEP_COUNT];
        private int[] Zone3Raw = new int[STEP_COUNT];
        private int[] Zone4Raw = new int[STEP_COUNT];
        /// <summary>
        /// A row is a ring-buffer slot and a column is the zone number minus one, so ZonePercent[5,
        /// 2] is zone 3's percentage in slot 5. Export writes this table straight into columns E to
        /// H.
        /// </summary>
        private float[,] ZonePercent = new float[STEP_COUNT, 4];
        /// <summary>
        /// This is the running maximum over all zones together. It is raised in CalcZonePercent and
        /// lowered nowhere in this file, so a single high reading lowers every later percentage.
        /// </summary>
        private float HighestPossible = 0;
        /// <summary>
        /// These are the ring-buffer write positions for zones 1 to 4.
        /// </summary>
        private int Zone1Index = 0, Zone2Index = 0, Zone3Index = 0, Zone4Index = 0;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnPause;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnExport;
        /// <summary>
        /// The timer's Tick sends the four zone requests; it is started and stopped only by the
        /// Start and Pause buttons.
        /// </summary>
        private System.Windows.Forms.Timer Timer_T;
        /// <summary>
        /// Holds the timer, so Dispose releases it with the form.
        /// </summary>
        private IContainer components = null;


        public Main_Form()
        {
            InitializeComponent();

            // The port is a static field of SerialInterface, so these handlers attach to the one
            // shared port, whatever settings were last applied to it.
            SerialInterface.myPort.DataReceived += new SerialDataReceivedEventHandler(PortDataRecieved);
            SerialInterface.myPort.ErrorReceived += new SerialErrorReceivedEventHandler(PortErrorRecieved);
            SerialInterface.myPort.PinChanged += new SerialPinChangedEventHandler(PortPinChanged);

            // Builds the four value labels, because InitializeComponent creates only the static
            // "Zone n:" captions.
            for (int CountZones = 0; CountZones < 4; CountZones++)
            {
                labelZone[CountZones] = new Label();
                labelZone[CountZones].BorderStyle = BorderStyle.Fixed3D;
                // Labels are spaced 170 pixels apart, at y = 81, 251, 421 and 591, beside the
                // captions at y = 86, 257, 425 and 595.
                labelZone[CountZones].Location = new System.Drawing.Point(81, 81 + (CountZones * 170));
                labelZone[CountZones].Name = "lblZone" + (CountZones + 1);
                labelZone[CountZones].Size = new System.Drawing.Size(50, 27);
                labelZone[CountZones].TabIndex = 27;
                labelZone[CountZones].TextAlign = ContentAlignment.MiddleCenter;
                this.Controls.Add(labelZone[CountZones]);
            }

            // Creates five overlapping boxes per zone; z-order alone decides which image shows, so
            // the Location and Size must stay identical within a zone.
            for (int CounterPIC = 0; CounterPIC < 5; CounterPIC++)
            {
                //
                // pbxZone4
                //
                pbxZone4[CounterPIC] = new PictureBox();
                pbxZone4[CounterPIC].BackColor = System.Drawing.Color.Transparent;
                pbxZone4[CounterPIC].Location = new System.Drawing.Point(198, 546);
                pbxZone4[CounterPIC].Name = "pbxHeel" + (CounterPIC + 1);
                pbxZone4[CounterPIC].Size = new System.Drawing.Size(160, 184);
                pbxZone4[CounterPIC].TabIndex = 19;
                pbxZone4[CounterPIC].TabStop = false;
                //
                // pbxZone3
                //
                pbxZone3[CounterPIC] = new PictureBox();
                pbxZone3[CounterPIC].BackColor = System.Drawing.Color.Transparent;
                pbxZone3[CounterPIC].Location = new System.Drawing.Point(168, 351);
                pbxZone3[CounterPIC].Name = "pbxOuterFoot" + (CounterPIC + 1);
                pbxZone3[CounterPIC].Size = new System.Drawing.Size(98, 189);
                pbxZone3[CounterPIC].TabIndex = 15;
                pbxZone3[CounterPIC].TabStop = false;
                //
                // pbxZone2
                //
                pbxZone2[CounterPIC] = new PictureBox();
                pbxZone2[CounterPIC].BackColor = System.Drawing.Color.Transparent;
                pbxZone2[CounterPIC].Location = new System.Drawing.Point(168, 180);
                pbxZone2[CounterPIC].Name = "pbxBall" + (CounterPIC + 1);
                pbxZone2[CounterPIC].Size = new System.Drawing.Size(246, 165);
                pbxZone2[CounterPIC].TabIndex = 11;
                pbxZone2[CounterPIC].TabStop = false;
                //
                // pbxZone1
                //
                pbxZone1[CounterPIC] = new PictureBox();
                pbxZone1[CounterPIC].BackColor = System.Drawing.Color.Transparent;
                pbxZone1[CounterPIC].Location = new System.Drawing.Point(166, 29);
                pbxZone1[CounterPIC].Name = "pbxToes" + (CounterPIC + 1);
                pbxZone1[CounterPIC].Size = new System.Drawing.Size(258, 151);
                pbxZone1[CounterPIC].TabIndex = 7;
                pbxZone1[CounterPIC].TabStop = false;

                this.Controls.Add(pbxZone4[CounterPIC]);
                this.Controls.Add(pbxZone3[CounterPIC]);
                this.Controls.Add(pbxZone2[CounterPIC]);
                this.Controls.Add(pbxZone1[CounterPIC]);
            }
            // An array index here is the colour level that ColourZone passes to AddColour: 0 for a
            // percentage of 0, up to 4 for 76 to 100.
            pbxZone4[0].Image = global::Footpressuremeasurement.Properties.Resources.Ferse_weiß;
            pbxZone4[1].Image = global::Footpressuremeasurement.Properties.Resources.Ferse_grün;
            pbxZone4[2].Image = global::Footpressuremeasurement.Properties.Resources.Ferse_gelb;
            pbxZone4[3].Image = global::Footpressuremeasurement.Properties.Resources.Ferse_orange;
            pbxZone4[4].Image = global::Footpressuremeasurement.Properties.Resources.Ferse_rot;
            pbxZone3[0].Image = global::Footpressuremeasurement.Properties.Resources.Aussenfuß_weiß;
            pbxZone3[1].Image = global::Footpressuremeasurement.Properties.Resources.Aussenfuß_grün;
            pbxZone3[2].Image = global::Footpressuremeasurement.Properties.Resources.Aussenfuß_gelb;
            pbxZone3[3].Image = global::Footpressuremeasurement.Properties.Resources.Aussenfuß_orange;
            pbxZone3[4].Image = global::Footpressuremeasurement.Properties.Resources.Aussenfuß_rot;
            pbxZone2[0].Image = global::Footpressuremeasurement.Properties.Resources.ballen_weiß;
            pbxZone2[1].Image = global::Footpressuremeasurement.Properties.Resources.ballen_grün;
            pbxZone2[2].Image = global::Footpressuremeasurement.Properties.Resources.ballen_gelb;
            pbxZone2[3].Image = global::Footpressuremeasurement.Properties.Resources.ballen_orange;
            pbxZone2[4].Image = global::Footpressuremeasurement.Properties.Resources.ballen_rot;
            pbxZone1[0].Image = global::Footpressuremeasurement.Properties.Resources.Zehen_weiß;
            pbxZone1[1].Image = global::Footpressuremeasurement.Properties.Resources.Zehen_grün;
            pbxZone1[2].Image = global::Footpressuremeasurement.Properties.Resources.Zehen_gelb;
            pbxZone1[3].Image = global::Footpressuremeasurement.Properties.Resources.Zehen_orange;
            pbxZone1[4].Image = global::Footpressuremeasurement.Properties.Resources.Zehen_rot;
        }



        /// <summary>
        /// The handler shows a modal box on every pin-change event.
        /// </summary>
        private void PortPinChanged(object sender, SerialPinChangedEventArgs e)
        {
            MessageBox.Show("pin got changed!");
        }

        /// <summary>
        /// Shows the SerialError type, for example a framing or overrun error, in a message box.
        /// </summary>
        private void PortErrorRecieved(object sender, SerialErrorReceivedEventArgs e)
        {
            MessageBox.Show(string.Format("Error\n\n{0}", e.EventType));
        }

        private void PortDataRecieved(object sender, SerialDataReceivedEventArgs e)
        {
            // A line is "Z", a zone digit 1 to 4, and then four characters read as a 16-bit
            // number, so "Z10123" gives zone 1 with raw value 123. Shorter lines, lines whose four
            // characters are no number, and other first characters or digits are ignored. This
            // runs on the port's worker thread, so the display is updated through Invoke.
            SerPortGeneral = SerialInterface.myPort.ReadLine();

            // The length check comes first, so Substring(2, 4) never reads past the end of a short
            // line.
            if (SerPortGeneral.Length >= 6 && SerPortGeneral[0] == 'Z' && short.TryParse(SerPortGeneral.Substring(2, 4), out _))
            {
                if (SerPortGeneral[1] == '1')
                {
                    Zone1Char[0] = SerPortGeneral[2];
                    Zone1Char[1] = SerPortGeneral[3];
                    Zone1Char[2] = SerPortGeneral[4];
                    Zone1Char[3] = SerPortGeneral[5];
                    Zone1String = new string(Zone1Char);
                    // The index moves before the write. From a fresh start, the first reading
                    // lands in slot 1, and slot 0 is filled only after slot 89 wraps to 0.
                    if (Zone1Index >= STEP_COUNT - 1)
                        Zone1Index = 0;
                    else
                        Zone1Index++;
                    // The check above has parsed these four characters as a 16-bit number already.
                    Zone1Raw[Zone1Index] = Convert.ToInt16(Zone1String);
                    ZonePercent[Zone1Index, 0] = CalcZonePercent(Zone1Raw[Zone1Index]);
                    // Invoke is synchronous, so the port thread waits until the label and image
                    // are updated, and Zone1Index still has the value just written when the
                    // delegate reads it.
                    Invoke((MethodInvoker)delegate
                    {
                        ColourZone(ZonePercent[Zone1Index, 0], "Zone1");
                        labelZone[0].Text = Convert.ToString(ZonePercent[Zone1Index, 0]);
                    });
                }
                else if (SerPortGeneral[1] == '2')
                {
                    Zone2Char[0] = SerPortGeneral[2];
                    Zone2Char[1] = SerPortGeneral[3];
                    Zone2Char[2] = SerPortGeneral[4];
                    Zone2Char[3] = SerPortGeneral[5];
                    Zone2String = new string(Zone2Char);
                    if (Zone2Index >= STEP_COUNT - 1)
                        Zone2Index = 0;
                    else
                        Zone2Index++;
                    Zone2Raw[Zone2Index] = Convert.ToInt16(Zone2String);
                    ZonePercent[Zone2Index, 1] = CalcZonePercent(Zone2Raw[Zone2Index]);
                    Invoke((MethodInvoker)delegate
                    {
                        ColourZone(ZonePercent[Zone2Index, 1], "Zone2");
                        labelZone[1].Text = Convert.ToString(ZonePercent[Zone2Index, 1]);
                    });
                }
                else if (SerPortGeneral[1] == '3')
                {
                    Zone3Char[0] = SerPortGeneral[2];
                    Zone3Char[1] = SerPortGeneral[3];
                    Zone3Char[2] = SerPortGeneral[4];
                    Zone3Char[3] = SerPortGeneral[5];
                    Zone3String = new string(Zone3Char);
                    if (Zone3Index >= STEP_COUNT - 1)
                        Zone3Index = 0;
                    else
                        Zone3Index++;
                    Zone3Raw[Zone3Index] = Convert.ToInt16(Zone3String);
                    ZonePercent[Zone3Index, 2] = CalcZonePercent(Zone3Raw[Zone3Index]);
                    Invoke((MethodInvoker)delegate
                    {
                        ColourZone(ZonePercent[Zone3Index, 2], "Zone3");
                        labelZone[2].Text = Convert.ToString(ZonePercent[Zone3Index, 2]);
                    });
                }
                else if (SerPortGeneral[1] == '4')
                {
                    Zone4Char[0] = SerPortGeneral[2];
                    Zone4Char[1] = SerPortGeneral[3];
                    Zone4Char[2] = SerPortGeneral[4];
                    Zone4Char[3] = SerPortGeneral[5];
                    Zone4String = new string(Zone4Char);
                    if (Zone4Index >= STEP_COUNT - 1)
                        Zone4Index = 0;
                    else
                        Zone4Index++;
                    Zone4Raw[Zone4Index] = Convert.ToInt16(Zone4String);
                    ZonePercent[Zone4Index, 3] = CalcZonePercent(Zone4Raw[Zone4Index]);
                    Invoke((MethodInvoker)delegate
                    {
                        ColourZone(ZonePercent[Zone4Index, 3], "Zone4");
                        labelZone[3].Text = Convert.ToString(ZonePercent[Zone4Index, 3]);
                    });

                    // After a zone 4 reading, the other three indices are moved to zone 4's slot.
                    // Their next readings then land in the same next slot, which keeps each row of
                    // ZonePercent and each export row aligned across zones.
                    if(!(Zone4Index == Zone3Index && Zone4Index == Zone2Index && Zone4Index == Zone1Index))
                    {
                        Zone3Index = Zone4Index;
                        Zone2Index = Zone4Index;
                        Zone1Index = Zone4Index;
                    }
                }
            }
        }

        /// <summary>
        /// Writes one request line, such as "Z1\n", for the given zone name. If the port is closed,
        /// the method opens it first. A name other than "Zone1" to "Zone4" still opens the port but
        /// writes nothing.
        /// </summary>
        public void Sendrequest(string Zone)
        {
            if (SerialInterface.myPort.IsOpen)
            {
                if (Zone == "Zone1") SerialInterface.myPort.Write("Z1\n");
                if (Zone == "Zone2") SerialInterface.myPort.Write("Z2\n");
                if (Zone == "Zone3") SerialInterface.myPort.Write("Z3\n");
                if (Zone == "Zone4") SerialInterface.myPort.Write("Z4\n");
            }
            else
            {
                SerialInterface.myPort.Open();
                if (Zone == "Zone1") SerialInterface.myPort.Write("Z1\n");
                if (Zone == "Zone2") SerialInterface.myPort.Write("Z2\n");
                if (Zone == "Zone3") SerialInterface.myPort.Write("Z3\n");
                if (Zone == "Zone4") SerialInterface.myPort.Write("Z4\n");
            }
        }

        /// <summary>
        /// The percentage is of the highest reading so far, of any zone; it is 0 until a reading
        /// above 0 has come.
        /// </summary>
        public float CalcZonePercent(int ZoneAtTime)
        {
            // Stays 0 when HighestPossible is 0 or below, which is the first-reading and all-zero
            // case.
            int Zone_Percent = new int();
            if (HighestPossible < ZoneAtTime)
            {
                HighestPossible = ZoneAtTime;
            }
            if (HighestPossible > 0)
                Zone_Percent = (int)(ZoneAtTime * 100 / HighestPossible);

            return Zone_Percent;
        }

        /// <summary>
        /// Maps a percentage to one of five levels: 0 to level 0, 1–25 to 1, 26–45 to 2, 46–75 to
        /// 3, 76–100 to 4. For example, 25 gives level 1 and 26 gives level 2. A negative value,
        /// which a negative raw reading produces, matches no range, so the display is left
        /// unchanged.
        /// </summary>
        public void ColourZone(float Percent, string Zone)
        {
            if (Percent == 0)
                AddColour(Zone, 0);
            if (Percent > 0 && Percent < 26)
                AddColour(Zone, 1);
            if (Percent > 25 && Percent < 46)
                AddColour(Zone, 2);
            if (Percent > 45 && Percent < 76)
                AddColour(Zone, 3);
            if (Percent > 75 && Percent < 101)
                AddColour(Zone, 4);
        }

        /// <summary>
        /// Brings that zone's box at index ColourNr in front of its four siblings. A level outside
        /// 0 to 4 or an unknown zone name does nothing.
        /// </summary>
        public void AddColour(string Zone, int ColourNr)
        {
            if (Zone == "Zone4")
            {
                if (ColourNr >= 0 && ColourNr <= 4)
                {
                    pbxZone4[ColourNr].BringToFront();
                }
            }
            if (Zone == "Zone3")
            {
                if (ColourNr >= 0 && ColourNr <= 4)
                {
                    pbxZone3[ColourNr].BringToFront();
                }
            }
            if (Zone == "Zone2")
            {
                if (ColourNr >= 0 && ColourNr <= 4)
                {
                    pbxZone2[ColourNr].BringToFront();
                }
            }
            if (Zone == "Zone1")
            {
                if (ColourNr >= 0 && ColourNr <= 4)
                {
                    pbxZone1[ColourNr].BringToFront();
                }
            }
        }

        /// <summary>
        /// At the 33 ms interval set in InitializeComponent, this sends about 30 sets of four
        /// requests per second. Replies are handled independently by PortDataRecieved.
        /// </summary>
        private void Timer_T_Tick(object sender, EventArgs e)
        {
            Sendrequest("Zone1");
            Sendrequest("Zone2");
            Sendrequest("Zone3");
            Sendrequest("Zone4");
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            Timer_T.Start();
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            Timer_T.Stop();
        }

        /// <summary>
        /// Opens a new visible Excel instance and workbook, writes raw values to columns A–D and
        /// percentages to E–H, then adds the chart. Rows follow ring-buffer slot order, so the
        /// oldest reading is not necessarily in row 2.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            Excel.Application oXL;
            Excel._Workbook oWB;
            Excel._Worksheet oSheet;
            oXL = new Excel.ApplicationClass();
            oXL.Visible = true;

            oWB = (Excel._Workbook)(oXL.Workbooks.Add(System.Reflection.Missing.Value));
            oSheet = (Excel._Worksheet)oWB.ActiveSheet;

            oSheet.Cells[1, 1] = "Zone 1";
            oSheet.Cells[1, 2] = "Zone 2";
            oSheet.Cells[1, 3] = "Zone 3";
            oSheet.Cells[1, 4] = "Zone 4";

            oSheet.Cells[1, 5] = "Zone 1 in %";
            oSheet.Cells[1, 6] = "Zone 2 in %";
            oSheet.Cells[1, 7] = "Zone 3 in %";
            oSheet.Cells[1, 8] = "Zone 4 in %";

            oSheet.get_Range("A1", "H1").Font.Bold = true;
            oSheet.get_Range("A1", "H1").VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

            // Transpose turns the one-dimensional array, which Excel treats as a row, into a
            // column that fits the 90-cell vertical range A2:A91.
            oSheet.get_Range("A2", "A" + (STEP_COUNT + 1)).Value2 = oXL.WorksheetFunction.Transpose(Zone1Raw);
            oSheet.get_Range("B2", "B" + (STEP_COUNT + 1)).Value2 = oXL.WorksheetFunction.Transpose(Zone2Raw);
            oSheet.get_Range("C2", "C" + (STEP_COUNT + 1)).Value2 = oXL.WorksheetFunction.Transpose(Zone3Raw);
            oSheet.get_Range("D2", "D" + (STEP_COUNT + 1)).Value2 = oXL.WorksheetFunction.Transpose(Zone4Raw);

            // The 90×4 array matches the 90-row, 4-column range, so the block is assigned directly
            // without Transpose.
            oSheet.get_Range("E2", "H" + (STEP_COUNT + 1)).Value2 = ZonePercent;

            Excel.Range oRange = oSheet.get_Range("A1", "H1");
            oRange.EntireColumn.AutoFit();

            DisplayChart(oSheet);

            oXL.Visible = true;
            oXL.UserControl = true;
        }

        /// <summary>
        /// Builds a line chart from the percentage block E2:H91 on the worksheet's workbook, names
        /// its four series "Zone 1" to "Zone 4", and moves it onto the worksheet.
        /// </summary>
        private void DisplayChart(Excel._Worksheet ExcelWS)
        {
            Excel._Workbook ExcelWB = (Excel._Workbook)ExcelWS.Parent;
            Excel.Series oSeries;
            Excel.Range oRng;
            Excel._Chart oChart = (Excel._Chart)ExcelWB.Charts.Add(System.Reflection.Missing.Value,
                                    System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                                    System.Reflection.Missing.Value);

            oRng = ExcelWS.get_Range("E2:H" + (STEP_COUNT + 1), System.Reflection.Missing.Value);

            // The chart is plotted by columns, so each of the four percentage columns becomes one
            // series. The arguments also set the chart title and both axis titles, and show the
            // legend.
            oChart.ChartWizard(oRng, Excel.XlChartType.xlLine, 4, Excel.XlRowCol.xlColumns, Type.Missing, Type.Missing, true,
                                "Gradient of Pressure ",
                      "chronological sequence", "pressure in %", Type.Missing);

            oSeries = (Excel.Series)oChart.SeriesCollection(1);

            for (int SeriesNr = 1; SeriesNr <= 4; SeriesNr++)
            {
                oSeries = (Excel.Series)oChart.SeriesCollection(SeriesNr);
                oSeries.Name = "Zone " + SeriesNr;
            }

            // Embeds the chart in the worksheet. After this it is reached as a shape rather than a
            // chart sheet.
            oChart.Location(Excel.XlChartLocation.xlLocationAsObject, ExcelWS.Name);

            oRng = (Excel.Range)ExcelWS.Rows.get_Item(10, System.Reflection.Missing.Value);
            // Looks the shape up by the name "Chart 1", so this depends on that being the name the
            // embedded chart receives. Its top is placed at row 10, and its left at column 10 (J),
            // to the right of the eight data columns.
            ExcelWS.Shapes.Item("Chart 1").Top = (float)((Double)oRng.Top);

            oRng = (Excel.Range)ExcelWS.Columns.get_Item(10, System.Reflection.Missing.Value);
            ExcelWS.Shapes.Item("Chart 1").Left = (float)((Double)oRng.Left);
        }

        /// <summary>
        /// Releases the components container, and with it the timer, when the form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the three buttons, the four caption labels and the timer, and wires the button
        /// and Tick handlers. The constructor must call this before it adds its own controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main_Form));
            this.btnStart = new System.Windows.Forms.Button();
            this.btnPause = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnExport = new System.Windows.Forms.Button();
            this.Timer_T = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // btnStart
            // 
            this.btnStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStart.Location = new System.Drawing.Point(426, 32);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(113, 32);
            this.btnStart.TabIndex = 20;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnPause
            // 
            this.btnPause.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPause.Location = new System.Drawing.Point(426, 78);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(113, 31);
            this.btnPause.TabIndex = 21;
            this.btnPause.Text = "Pause";
            this.btnPause.UseVisualStyleBackColor = true;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(23, 86);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 16);
            this.label1.TabIndex = 22;
            this.label1.Text = "Zone 1:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(23, 257);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 16);
            this.label2.TabIndex = 23;
            this.label2.Text = "Zone 2:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(23, 425);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 16);
            this.label3.TabIndex = 24;
            this.label3.Text = "Zone 3:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(23, 595);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 16);
            this.label4.TabIndex = 25;
            this.label4.Text = "Zone 4:";
            // 
            // btnExport
            // 
            this.btnExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.Location = new System.Drawing.Point(426, 124);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(113, 32);
            this.btnExport.TabIndex = 26;
            this.btnExport.Text = "Export Data";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // Timer_T
            // 
            this.Timer_T.Interval = 33;
            this.Timer_T.Tick += new System.EventHandler(this.Timer_T_Tick);
            // 
            // Main_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(581, 740);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnPause);
            this.Controls.Add(this.btnStart);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Main_Form";
            this.Text = "Fußbelastungsmessung";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
