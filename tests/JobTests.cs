/*
 * Drives the running program through its own windows with the MothWindow helpers. Each test clicks
 * buttons, answers dialogs or feeds wheel replies, then waits with Until for the state string from
 * Buttons, labels, wheel monitors or logged bus messages to show the expected result. Every read
 * or change of a control goes through Ui. Tests that need a program just started, or that end it,
 * run inside InFreshProgram. The others carry on from whatever state earlier tests left, reaching
 * their starting point through helpers such as PassSelfTest and ReachStopped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RobotController;
using WinAppInfrastructure;
using Xunit;
using static MothControl.Tests.MothWindow;

namespace MothControl.Tests
{
    /// <summary>
    /// One test for each thing the program does, through the program as it starts, then the error
    /// paths of those.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Checks the state right after start, so it runs only through InFreshProgram; other tests
        /// leave the buttons in other states.
        /// </summary>
        static void MainWindowOpensUntested()
        {
            Assert.Equal("MOTH Control", Ui(() => Main.Text));
            // Joins the button-state string with 1 or 0 for btnDebug, so one assertion covers
            // both.
            Assert.Equal(UNTESTED + ",1", Buttons() + "," + (Ui(() => Button("btnDebug").Enabled) ? "1" : "0"));
            Assert.Equal("Idle", Text(Main, "lblProgress"));
            // Counts only uctlSimIRSensor children of tblIR and uctlWheelMonitor controls placed
            // directly on the main form.
            Assert.Equal(8, Ui(() => Find<Control>(Main, "tblIR").Controls.OfType<uctlSimIRSensor>().Count()));
            Assert.Equal(4, Ui(() => Main.Controls.OfType<uctlWheelMonitor>().Count()));
        }

        [Fact]
        public void StartOpensMainWindowUntested()
        {
            InFreshProgram(MainWindowOpensUntested);
        }

        [Fact]
        public void SelfTestPassesOnOkFromEveryWheel()
        {
            // While replies are outstanding the buttons are BUSY, with the self-test label and a
            // wait cursor. One OK for each wheel index from 0 to 3 moves the program to
            // UNCONFIGURED.
            SelfTest();
            Assert.Equal(BUSY, Buttons());
            Assert.Equal("Self-testing", Text(Main, "lblProgress"));
            Assert.Equal(Cursors.WaitCursor, Ui(() => Main.Cursor));
            for (int i = 0; i < 4; i++) Reply(i, "OK");
            Until(() => Buttons() == UNCONFIGURED);
            Assert.All(Enumerable.Range(0, 4), i => Assert.Equal("OK", WheelMonitor(i, "txtSelfTestResult")));
            Assert.Equal("Idle", Text(Main, "lblProgress"));
            // Each wheel node must have logged exactly one enqueued SelfTestWheelJob, and that job
            // must report a pass; Single fails on none or on two.
            Assert.All(WheelNodes, n => Assert.True(Logged<EnqueueJobMsg>(n).Select(m => m.Payload).OfType<SelfTestWheelJob>().Single().PassedSelfTest));
        }

        [Fact]
        public void SelfTestFailsOnAnyOtherReply()
        {
            // Replies go in wheel order, so index 2 answers BAD. That one bad reply returns the
            // program to UNTESTED, and its text is shown as that wheel's result.
            SelfTest("OK", "OK", "BAD", "OK");
            Until(() => Buttons() == UNTESTED);
            Assert.Equal("BAD", WheelMonitor(2, "txtSelfTestResult"));
        }

        [Fact]
        public void SelfTestWithoutReplyReportsNoResponse()
        {
            // With no replies, each wheel raises a ComPort Error box. This timer is started on the
            // window's thread before the self-test. It records each box once and keeps clicking
            // its first button until all four boxes are gone.
            List<Form> lstBoxes = new List<Form>();
            List<string> lstTexts = new List<string>();
            Ui(() =>
            {
                Timer tmrCloseBoxes = new Timer { Interval = 100 };
                tmrCloseBoxes.Tick += (s, e) =>
                {
                    // Mono ignores a click on a button that cannot be selected yet, so each box
                    // is clicked on every tick until it has closed.
                    foreach (Form frmBox in Forms<Form>().Where(f => f.Text == "ComPort Error" && f.Visible))
                    {
                        if (!lstBoxes.Contains(frmBox))
                        {
                            lstBoxes.Add(frmBox);
                            // The box text is read by reflection from the box form's private
                            // msgbox_text field. A marker is appended if the box was created on
                            // another thread, which makes the final comparison fail.
                            lstTexts.Add(frmBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frmBox) + (frmBox.InvokeRequired ? " shown off the windows' thread" : ""));
                        }
                        frmBox.BeginInvoke(new Action(() => frmBox.Controls.OfType<Button>().FirstOrDefault()?.PerformClick()));
                    }
                    // Stops only after four distinct boxes were seen and none is still visible.
                    if (lstBoxes.Count == 4 && !lstBoxes.Any(f => f.Visible)) tmrCloseBoxes.Stop();
                };
                tmrCloseBoxes.Start();
            });
            SelfTest();
            // The larger limit of 15000 allows for waiting on replies that never come.
            Until(() => Buttons() == UNTESTED, 15000);
            Assert.All(Enumerable.Range(0, 4), i => Assert.Equal("No repsonse", WheelMonitor(i, "txtSelfTestResult")));
            Until(() => Ui(() => lstBoxes.Count == 4 && !lstBoxes.Any(f => f.Visible)));
            // The texts are sorted before comparing because the boxes may appear in any order; the
            // expected wheel names are already in alphabetical order.
            Assert.Equal(new[] { "Left Front", "Left Rear", "Right Front", "Right Rear" }.Select(w => "No response from " + w + " Wheel"), lstTexts.OrderBy(t => t));
        }

        [Fact]
        public void SetupDownloadSendsEverySetupLineToEachWheel()
        {
            // A setup download needs a passed self-test first. In this file, the line starting
            // with an asterisk and the blank line must not be sent. Only the two PARAM lines reach
            // every wheel, each with a newline added, in file order.
            PassSelfTest();
            ClearLog();
            Download(TempFile("* MOTH setup\nPARAM Gain=3\n\nPARAM Trim=-1\n"));
            Until(() => Buttons() == STOPPED, 15000);
            Until(() => WheelNodes.All(n => Texts<TextSentMsg>(n).SequenceEqual(new[] { "PARAM Gain=3\n", "PARAM Trim=-1\n" })));
            // The progress label names each wheel in turn; the RR message is checked, and the bar
            // must end at 100%.
            Assert.Contains("Downloading to RR wheel", Texts<LabelProgressMsg>(AppBusNodes.ProgressBarBusNode));
            Assert.Equal("100%", Text(Main, "lblPercent"));
        }

        [Fact]
        public void SetupDownloadRejectsForeignLineAndCancel()
        {
            PassSelfTest();
            ClearLog();
            // The setup file is rejected because of HELLO, so the program returns to UNCONFIGURED.
            // The left-front wheel logs a job status but receives no line, and no job is queued
            // for the left-rear wheel.
            Download(TempFile("PARAM Gain=3\nHELLO\n"));
            Until(() => Buttons() == UNCONFIGURED && Logged<JobStatusMsg>(AppBusNodes.LeftFrontWheelBusNode).Length > 0);
            Assert.Empty(Texts<TextSentMsg>(AppBusNodes.LeftFrontWheelBusNode));
            Assert.Empty(Logged<EnqueueJobMsg>(AppBusNodes.LeftRearWheelBusNode));

            // The file dialog must start in the directory of the assembly that defines
            // WinAppProgramControl, read through the dialog's private owner field. Answering it
            // with null leaves the program UNCONFIGURED.
            Click("btnDownloadSetup");
            Form frmDialog = WaitForForm<Form>(f => f.GetType().FullName.Contains("CommonDialog"));
            Assert.Equal(Path.GetDirectoryName(typeof(WinAppProgramControl).Assembly.Location), Ui(() =>
                ((FileDialog)frmDialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frmDialog)).InitialDirectory));
            AnswerFileDialog(null);
            Until(() => Buttons() == UNCONFIGURED);
        }

        /// <summary>
        /// Setting Value alone raises no Scroll event, so OnScroll is invoked by reflection with a
        /// ThumbPosition event to run the form's scroll handling as a user drag would.
        /// </summary>
        static void ScrollIRSource(int intValue)
        {
            frmSimulate frm = Simulation();
            Ui(() =>
            {
                VScrollBar vsbIRV = Find<VScrollBar>(frm, "vsbIRV");
                vsbIRV.Value = intValue;
                typeof(ScrollBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(vsbIRV, new object[] { new ScrollEventArgs(ScrollEventType.ThumbPosition, intValue) });
            });
        }

        static void ClickNoIrv()
        {
            frmSimulate frm = Simulation();
            Ui(() => Find<Button>(frm, "btnNoIRV").PerformClick());
        }

        [Fact]
        public void StartSteersTowardTheSourceAndStopStopsEveryWheel()
        {
            // After Start with No IRV clicked, every wheel shows Stop. Moving the source to 10
            // must set the left wheels (indices 0 and 1) to Slow and the right wheels (2 and 3) to
            // Fast. Those speeds must be sent as Speed= lines, and the simulated robot must move
            // up.
            ReachStopped();
            ClickNoIrv();
            Click("btnStartStop");
            // While running, the state string has only its third entry set.
            Until(() => Buttons() == "0,0,1,0" && Text(Main, "btnStartStop") == "Stop");
            Until(() => Enumerable.Range(0, 4).All(i => WheelMonitor(i, "txtSpeed") == "Stop"));

            frmSimulate frm = Simulation();
            int intRobotTop = Ui(() => Find<Control>(frm, "uctlSimRobot").Top);
            ClearLog();
            ScrollIRSource(10);
            Until(() => WheelMonitor(0, "txtSpeed") == "Slow" && WheelMonitor(1, "txtSpeed") == "Slow"
                     && WheelMonitor(2, "txtSpeed") == "Fast" && WheelMonitor(3, "txtSpeed") == "Fast");
            Until(() => Texts<TextSentMsg>(AppBusNodes.LeftFrontWheelBusNode).Contains("Speed=Slow\n")
                     && Texts<TextSentMsg>(AppBusNodes.RightRearWheelBusNode).Contains("Speed=Fast\n"));
            Until(() => Ui(() => Find<Control>(frm, "uctlSimRobot").Top) < intRobotTop);

            ClearLog();
            Click("btnStartStop");
            Until(() => Buttons() == STOPPED && Text(Main, "btnStartStop") == "Start");
            // Stop must send Speed=Stop to every wheel node and show Stop on all four monitors.
            Until(() => WheelNodes.All(n => Texts<TextSentMsg>(n).Contains("Speed=Stop\n")));
            Assert.All(Enumerable.Range(0, 4), i => Assert.Equal("Stop", WheelMonitor(i, "txtSpeed")));
            ClickNoIrv();
        }

        /// <summary>
        /// Needs a fresh program because it ends it; ProgramEnds must report the end, and
        /// WinAppProgramControl must be flagged as shutting down.
        /// </summary>
        static void CloseEndsTheProgram()
        {
            Click("btnClose");
            Assert.True(ProgramEnds());
            Assert.True(WinAppProgramControl.ShuttingDown);
        }

        [Fact]
        public void CloseEndsTheProgramAndItsEngines()
        {
            InFreshProgram(CloseEndsTheProgram);
        }

        [Fact]
        public void DebugWindowLogsCheckedMessagesClearsAndSaves()
        {
            // Opening the debug window disables btnDebug until the window closes. Only checked
            // message types are listed: the DebugMsg appears as its type name followed by its
            // text, while the ClearProgressLabelMsg sent just before it is absent.
            frmDebug frm = DebugWindow();
            Assert.Equal("Debug Support", Ui(() => frm.Text));
            Assert.False(Ui(() => Button("btnDebug").Enabled));
            Ui(() => { CheckedListBox clb = Find<CheckedListBox>(frm, "clbxMessageToDisplay"); clb.SetItemChecked(clb.Items.IndexOf("DebugMsg"), true); });
            new ClearProgressLabelMsg(AppBusNodes.ProgressBarBusNode).Send();
            new DebugMsg("hello moth").Send();
            ListBox lbx = Ui(() => Find<ListBox>(frm, "lbxShowMessages"));
            Until(() => Ui(() => lbx.Items.Contains("DebugMsg hello moth")));
            Assert.DoesNotContain(Ui(() => lbx.Items.Cast<string>().ToArray()), s => s.StartsWith("ClearProgressLabelMsg"));

            string strLogFile = TempFile("");
            // The temporary file is deleted first, so its existence later shows that Save wrote
            // it.
            File.Delete(strLogFile);
            Button btnSave = Ui(() => Find<Button>(frm, "btnSave"));
            // The click is queued with BeginInvoke instead of Ui because the save dialog holds the
            // window thread until AnswerFileDialog answers it.
            Main.BeginInvoke(new Action(btnSave.PerformClick));
            AnswerFileDialog(strLogFile);
            Until(() => File.Exists(strLogFile) && File.ReadAllLines(strLogFile).Contains("DebugMsg hello moth"));

            Ui(() => Find<Button>(frm, "btnClear").PerformClick());
            Assert.Equal(0, Ui(() => lbx.Items.Count));
            Ui(() => frm.Close());
            Until(() => Ui(() => Button("btnDebug").Enabled));
        }

        [Fact]
        public void EngineMonitorShowsEngineAndJobStatus()
        {
            frmDebug frm = DebugWindow();
            Ui(() =>
            {
                // The monitor is opened for the left-front engine before the self-test, so its
                // list records that engine's job lines up to Engine Idle.
                Find<ComboBox>(frm, "cbxEngineNames").SelectedItem = "Left Front Wheel";
                Find<Button>(frm, "btnShowEngineMonitor").PerformClick();
            });
            frmEngineMonitor frmMonitor = WaitForForm<frmEngineMonitor>(f => f.IsHandleCreated);
            Assert.Equal("Left Front Wheel", Text(frmMonitor, "gbxEngineName"));
            PassSelfTest();
            ListBox lbx = Ui(() => Find<ListBox>(frmMonitor, "lbxDisplay"));
            Until(() => Ui(() => lbx.Items.Contains("Engine Idle")));
            string[] astrLines = Ui(() => lbx.Items.Cast<string>().ToArray());
            Assert.Contains("Execute: Self-test Wheel", astrLines);
            Assert.Contains("Job Self-test Wheel: Send self-test command", astrLines);
            Assert.Contains("Job Self-test Wheel: Ending:  Success", astrLines);
            Ui(() => frmMonitor.Close());
        }

        static string[] RobotSensors(frmSimulate frm, Func<TextBox, string> fnRead)
        {
            // Reads the txtIR box inside each of the eight uctlSimIRSensor controls, in order 1 to
            // 8; fnRead chooses what to report from each box.
            return Ui(() => Enumerable.Range(1, 8).Select(i => fnRead(Find<TextBox>(Find<Control>(frm, "uctlSimIRSensor" + i), "txtIR"))).ToArray());
        }

        [Fact]
        public void SimulationSetsTheSensorsAndNoIrvZeroesThem()
        {
            frmSimulate frm = Simulation();
            ClickNoIrv();
            ScrollIRSource(30);
            Until(() => RobotSensors(frm, t => t.Text).All(s => s != "" && s != "0"));
            Until(() => Text(Main, "txtIR") != "" && Text(Main, "txtIR") != "0");
            foreach (string strSensor in RobotSensors(frm, t => t.Text + " " + t.BackColor.Name))
            {
                int intValue = int.Parse(strSensor.Split(' ')[0]);
                // These are the colour bands each box must show: 270 and up Red, 249 to 269
                // Orange, 225 to 248 Yellow, lower White. For example, a reading of 260 must come
                // with Orange.
                string strColour = intValue >= 270 ? "Red" : intValue >= 249 ? "Orange" : intValue >= 225 ? "Yellow" : "White";
                Assert.EndsWith(" " + strColour, strSensor);
            }

            ClickNoIrv();
            // After the second No IRV click, every sensor must read 0 on White, and the main
            // window's txtIR must show 0.
            Until(() => RobotSensors(frm, t => t.Text + " " + t.BackColor.Name).All(s => s == "0 White"));
            Assert.Equal("0", Text(Main, "txtIR"));
        }

        /// <summary>
        /// A message type with no registered handler; sending it is expected to raise the Software
        /// Error box and end the program.
        /// </summary>
        class UnregisteredMsg : LogicalMessage
        {
        }

        static void SoftwareErrorShowsAndClosesTheProgram()
        {
            string strCaption = null;
            Ui(() =>
            {
                // The timer records the caption of the Software Error box and closes the box so it
                // does not stay open.
                Timer tmrCloseBox = new Timer { Interval = 100 };
                tmrCloseBox.Tick += (s, e) =>
                {
                    Form frmBox = Forms<Form>().FirstOrDefault(f => f.Text == "Software Error" && f.Visible);
                    if (frmBox == null) return;
                    strCaption = frmBox.Text;
                    tmrCloseBox.Stop();
                    frmBox.Close();
                };
                tmrCloseBox.Start();
            });
            new UnregisteredMsg().Send();
            Assert.True(ProgramEnds());
            Assert.Equal("Software Error", strCaption);
        }

        [Fact]
        public void SoftwareErrorShowsItsMessageAndClosesTheProgram()
        {
            InFreshProgram(SoftwareErrorShowsAndClosesTheProgram);
        }
    }
}
