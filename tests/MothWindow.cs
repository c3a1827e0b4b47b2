/*
 * Runs the program under test once per application domain by invoking its assembly's entry point
 * on a background STA thread. It also gives tests helpers that act on the program's windows from
 * the test thread. Reads and clicks are marshalled to the window thread through the main form's
 * BeginInvoke, and every wait polls with Until. A handler on the bus's AnyMessage event copies
 * messages into a shared, locked log, which tests clear and then filter by message type and bus
 * node. The helpers in the last region drive the program into its states the way a user would:
 * self-test answered through the simulated wheel devices, then a setup download through the file
 * dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RobotController;
using WinAppInfrastructure;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MothControl.Tests
{
    /// <summary>
    /// Starts the program once in each application domain, as its entry point starts it, on a
    /// thread of its own; the bus and its Windows Forms clock live there, so tests act on the
    /// windows through Invoke and read what passed on the bus from a log of every message.
    /// </summary>
    static class MothWindow
    {
        /// <summary>
        /// Cached main form; once set, Main returns it without starting another program.
        /// </summary>
        static frmMothMain sfrmMain;
        static Thread sthrProgram;
        /// <summary>
        /// Messages seen on the bus since the last ClearLog; guarded by locking the list itself,
        /// because the bus handler adds to it from the program's thread while tests read it from
        /// theirs.
        /// </summary>
        static List<LogicalMessage> slstLog = new List<LogicalMessage>();

        public static frmMothMain Main
        {
            get
            {
                if (sfrmMain != null) return sfrmMain;
                // The entry point runs on a thread of its own so its message loop does not block
                // the test thread; Windows Forms needs STA, and a background thread does not keep
                // the test process alive.
                sthrProgram = new Thread(() => typeof(frmMothMain).Assembly.EntryPoint.Invoke(null, null));
                sthrProgram.SetApartmentState(ApartmentState.STA);
                sthrProgram.IsBackground = true;
                sthrProgram.Start();
                // Assigning sfrmMain inside the condition matters: the Ui call on the next line
                // goes through Main, which then returns the cached form instead of starting a
                // second program.
                Until(() => (sfrmMain = Forms<frmMothMain>().FirstOrDefault()) != null && sfrmMain.IsHandleCreated);
                // The program counts as ready only once Self-test is enabled.
                Until(() => Ui(() => Button("btnSelfTest").Enabled));
                // Linked only after startup, so messages from before this point never reach the
                // log; each call hands over an ArrayList of messages, added together under the
                // lock.
                LogicalBus.AnyMessage.LinkHandler(objArg => { lock (slstLog) slstLog.AddRange(((ArrayList)objArg).Cast<LogicalMessage>()); });
                return sfrmMain;
            }
        }

        public static bool ProgramEnds()
        {
            // True when the program thread finished within 10 seconds; Main must have been read
            // first, since that is what sets the thread.
            return sthrProgram.Join(10000);
        }

        /// <summary>
        /// Runs a test that ends the program in an application domain of its own, with its own
        /// program and bus.
        /// </summary>
        public static void InFreshProgram(CrossAppDomainDelegate fnTest)
        {
            // The new domain has its own static fields, so Main inside it starts a separate
            // program and bus; the test goes in and the failure text comes back out through the
            // domain's data slots.
            AppDomain objDomain = AppDomain.CreateDomain("Fresh program", null, AppDomain.CurrentDomain.SetupInformation);
            objDomain.SetData("Test", fnTest);
            objDomain.DoCallBack(RunTestInThisDomain);
            // A null failure means the test returned without throwing; otherwise the exception
            // text becomes the assertion message.
            string strFailure = (string)objDomain.GetData("Failure");
            Assert.True(strFailure == null, strFailure);
        }

        static void RunTestInThisDomain()
        {
            try { ((CrossAppDomainDelegate)AppDomain.CurrentDomain.GetData("Test"))(); }
            catch (Exception e) { AppDomain.CurrentDomain.SetData("Failure", e.ToString()); }
        }

        public static T[] Forms<T>() where T : Form
        {
            // OpenForms is read from the test thread while the window thread may open or close
            // forms; a change during enumeration throws InvalidOperationException, and the empty
            // result lets a polling caller simply try again.
            try { return Application.OpenForms.OfType<T>().ToArray(); }
            catch (InvalidOperationException) { return new T[0]; }
        }

        public static T WaitForForm<T>(Func<T, bool> fnMatch) where T : Form
        {
            T frm = null;
            Until(() => (frm = Forms<T>().FirstOrDefault(fnMatch)) != null);
            return frm;
        }

        public static T Ui<T>(Func<T> fnRead)
        {
            // Runs the read on the window thread through the main form, so it needs the program
            // running; a call not finished in 10 seconds fails the test instead of hanging it.
            IAsyncResult objCall = Main.BeginInvoke(fnRead);
            Assert.True(objCall.AsyncWaitHandle.WaitOne(10000), "The window did not answer");
            return (T)Main.EndInvoke(objCall);
        }

        public static void Ui(Action fnAct)
        {
            // Wraps the action as a read returning a dummy 0, so both overloads share one path and
            // one timeout.
            Ui(() => { fnAct(); return 0; });
        }

        /// <summary>
        /// The named control anywhere on the form; call on the window's thread.
        /// </summary>
        public static T Find<T>(Control ctlParent, string strName) where T : Control
        {
            // Searches every nested level; a name that is not found makes the index throw rather
            // than give null.
            return (T)ctlParent.Controls.Find(strName, true)[0];
        }

        public static Button Button(string strName)
        {
            // Uses sfrmMain directly, not Main, so it never starts the program and can run inside
            // a Ui call on the window thread.
            return Find<Button>(sfrmMain, strName);
        }

        public static void Click(string strName)
        {
            Ui(() => Button(strName).PerformClick());
        }

        public static string Text(Control ctlParent, string strName)
        {
            return Ui(() => Find<Control>(ctlParent, strName).Text);
        }

        /// <summary>
        /// Waits until the condition holds, failing the test after intTimeout milliseconds.
        /// </summary>
        public static void Until(Func<bool> fnCondition, int intTimeout = 8000)
        {
            DateTime dtEnd = DateTime.Now.AddMilliseconds(intTimeout);
            // The condition is checked before the deadline, so one that already holds passes at
            // once; otherwise it is polled every 50 ms, about 160 times in the default 8 seconds.
            while (!fnCondition())
            {
                Assert.True(DateTime.Now < dtEnd, "Timed out waiting");
                Thread.Sleep(50);
            }
        }

        #region Bus log
        public static void ClearLog()
        {
            lock (slstLog) slstLog.Clear();
        }

        public static T[] Logged<T>(BusNode enmNode) where T : LogicalMessage
        {
            // The node is matched by equality, so passing BN_ANYNODE selects only messages whose
            // SourceOrTarget is BN_ANYNODE itself; results keep the order they were logged in.
            lock (slstLog) return slstLog.OfType<T>().Where(m => m.SourceOrTarget == enmNode).ToArray();
        }

        public static string[] Texts<T>(BusNode enmNode) where T : LogicalMessage
        {
            // Messages whose payload is not a string give null entries.
            return Logged<T>(enmNode).Select(m => m.Payload as string).ToArray();
        }

        public static BusNode[] WheelNodes
        {
            // Order is left front, left rear, right front, right rear, matching the indexes of
            // WheelMonitors and SimulatedDevices.
            get { return new[] { AppBusNodes.LeftFrontWheelBusNode, AppBusNodes.LeftRearWheelBusNode, AppBusNodes.RightFrontWheelBusNode, AppBusNodes.RightRearWheelBusNode }; }
        }
        #endregion

        #region The program's states, reached as a user reaches them
        public static string[] WheelMonitors = { "uctlWheelMonitorLF", "uctlWheelMonitorLR", "uctlWheelMonitorRF", "uctlWheelMonitorRR" };
        public static string[] SimulatedDevices = { "uctlSimulateLFWheel", "uctlSimulateLRWheel", "uctlSimulateRFWheel", "uctlSimulateRRWheel" };

        public static string WheelMonitor(int intWheel, string strBox)
        {
            // intWheel runs 0 to 3 in the order of WheelMonitors; for example 1 reads the left
            // rear monitor.
            return Ui(() => Find<TextBox>(Find<Control>(Main, WheelMonitors[intWheel]), strBox).Text);
        }

        /// <summary>
        /// Self-test, Setup and Start as the state shows them.
        /// </summary>
        public static string Buttons()
        {
            // Each button gives 1 when enabled and 0 when not, in the order Self-test, Setup,
            // Start/Stop, Close, so the result compares directly with the constants below.
            return Ui(() => string.Join(",", new[] { "btnSelfTest", "btnDownloadSetup", "btnStartStop", "btnClose" }.Select(b => Button(b).Enabled ? "1" : "0")));
        }

        /// <summary>
        /// UNTESTED enables only Self-test and Close, UNCONFIGURED adds Setup, STOPPED enables all
        /// four and BUSY none.
        /// </summary>
        public const string UNTESTED = "1,0,0,1", UNCONFIGURED = "1,1,0,1", STOPPED = "1,1,1,1", BUSY = "0,0,0,0";

        public static frmDebug DebugWindow()
        {
            // Reuses a debug window already open instead of clicking again.
            frmDebug frm = Forms<frmDebug>().FirstOrDefault();
            if (frm != null) return frm;
            Click("btnDebug");
            return WaitForForm<frmDebug>(f => f.IsHandleCreated);
        }

        public static frmSimulate Simulation()
        {
            frmSimulate frm = Forms<frmSimulate>().FirstOrDefault();
            if (frm != null) return frm;
            frmDebug frmDbg = DebugWindow();
            // The simulation window is opened from the debug window, so reaching it may open both.
            Ui(() => Find<Button>(frmDbg, "btnAdditionalDebug").PerformClick());
            return WaitForForm<frmSimulate>(f => f.IsHandleCreated);
        }

        /// <summary>
        /// Types the reply into a wheel's simulated serial device and sends it.
        /// </summary>
        public static void Reply(int intWheel, string strReply)
        {
            frmSimulate frm = Simulation();
            Ui(() =>
            {
                Control ctlDevice = Find<Control>(frm, SimulatedDevices[intWheel]);
                Find<TextBox>(ctlDevice, "txtMessage").Text = strReply;
                Find<Button>(ctlDevice, "btnSend").PerformClick();
            });
        }

        /// <summary>
        /// Clicks Self-test and, once every wheel was sent its command, answers with the replies.
        /// </summary>
        public static void SelfTest(params string[] astrReplies)
        {
            // The simulation window is opened before the click so replies can be typed at once;
            // the log is cleared so commands from an earlier self-test cannot satisfy the wait.
            Simulation();
            ClearLog();
            Click("btnSelfTest");
            // Replies go out only after all four wheels show the self-test command on the bus;
            // they are matched to wheels by position, so a shorter list leaves the remaining
            // wheels unanswered.
            Until(() => WheelNodes.All(n => Texts<TextSentMsg>(n).Contains(Wheel.WHEEL_CMD_SELF_TEST)));
            for (int i = 0; i < astrReplies.Length; i++) Reply(i, astrReplies[i]);
        }

        public static void PassSelfTest()
        {
            SelfTest("OK", "OK", "OK", "OK");
            Until(() => Buttons() == UNCONFIGURED);
        }

        /// <summary>
        /// Picks the file in the open or save dialog that the program shows, or cancels it.
        /// </summary>
        public static void AnswerFileDialog(string strPath)
        {
            // The dialog is opened by the program, not the test, so it is found among open forms
            // by its type name.
            Form frmDialog = WaitForForm<Form>(f => f.GetType().FullName.Contains("CommonDialog"));
            Ui(() =>
            {
                Func<Control, IEnumerable<Control>> fnAll = null;
                // Lists every control in the tree, each before its own children, since the file
                // name box and the buttons sit at different depths.
                fnAll = c => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(fnAll(x)));
                List<Control> lstControls = fnAll(frmDialog).ToList();
                if (strPath == null)
                {
                    // A null path cancels the dialog; First throws if no such button exists.
                    lstControls.OfType<Button>().First(b => b.Text == "Cancel").PerformClick();
                    return;
                }
                // The exact type check skips subclasses of ComboBox, and the DropDown style picks
                // the editable box that takes the file name.
                lstControls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = strPath;
                lstControls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            });
        }

        public static string TempFile(string strContents)
        {
            // The GUID in format N, 32 hex digits, keeps each name unique; the files are left in
            // the temp folder.
            string strPath = Path.Combine(Path.GetTempPath(), "moth-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(strPath, strContents);
            return strPath;
        }

        public static void Download(string strSetupFile)
        {
            Click("btnDownloadSetup");
            AnswerFileDialog(strSetupFile);
        }

        public static void ReachStopped()
        {
            PassSelfTest();
            // The setup file holds a single PARAM line, which is enough for the wait below to
            // reach STOPPED.
            Download(TempFile("PARAM A=1\n"));
            Until(() => Buttons() == STOPPED);
        }
        #endregion
    }
}
