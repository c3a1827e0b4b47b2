/*
 * Checks, one rule per test, the pieces the program's jobs and windows rest on. These are the IR
 * sensor classification and the wheel speeds it sets, the setup file parser, the ASCII serial
 * reader, job outcome signals, the blocking wait, text conversions, the sorted string list and the
 * progress bar. Tests that need the bus first read Main, which starts the shared program. They
 * then observe effects through the message log or through window text, waiting with Until. Small
 * subclasses defined here swap a real serial port for a queue of scripted reads and give jobs a
 * fixed outcome.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using RobotController;
using WinAppInfrastructure;
using Xunit;
using static MothControl.Tests.MothWindow;

namespace MothControl.Tests
{
    /// <summary>
    /// The rules, branches and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void IRSensorsClassifyTheSourceAndTheWheelsFollow()
        {
            // Reading Main starts the program, whose bus carries the simulated readings and whose
            // wheel monitors show the resulting speeds.
            Assert.NotNull(Main);
            IRSensors objSensors = new IRSensors();
            // Each case gives readings for IR channels 0 to 7, the one classification message
            // expected, and the speed names the left and right wheels should then show.
            var acases = new[]
            {
                new { Readings = new[] { 0, 0, 0, 0, 0, 0, 0, 0 }, Message = typeof(NoIRMsg), Left = "Stop", Right = "Stop" },
                new { Readings = new[] { 9, 9, 9, 9, 0, 0, 0, 0 }, Message = typeof(NoIRMsg), Left = "Stop", Right = "Stop" },
                new { Readings = new[] { 100, 100, 100, 100, 50, 50, 50, 50 }, Message = typeof(IRLeftPredominatesMsg), Left = "Slow", Right = "Fast" },
                new { Readings = new[] { 9, 9, 9, 30, 0, 0, 0, 0 }, Message = typeof(IRCenteredMsg), Left = "Fast", Right = "Fast" },
                new { Readings = new[] { 20, 20, 20, 20, 100, 100, 100, 100 }, Message = typeof(IRRightPredominatesMsg), Left = "Fast", Right = "Slow" },
                new { Readings = new[] { 140, 0, 0, 0, 100, 0, 0, 0 }, Message = typeof(IRCenteredMsg), Left = "Fast", Right = "Fast" },
                new { Readings = new[] { 0, 0, 0, 100, 0, 0, 0, 140 }, Message = typeof(IRCenteredMsg), Left = "Fast", Right = "Fast" },
            };
            // The four classification messages; exactly one of them is expected per case.
            Type[] atypClasses = { typeof(NoIRMsg), typeof(IRLeftPredominatesMsg), typeof(IRRightPredominatesMsg), typeof(IRCenteredMsg) };
            foreach (var objCase in acases)
            {
                // Clearing per case keeps the previous case's messages out of the checks below.
                ClearLog();
                for (int intChannel = 0; intChannel < 8; intChannel++)
                    new NewSimIRValueMsg(intChannel, objCase.Readings[intChannel]).Send();
                // All eight readings must be on the bus before ReadSensors runs, so it sees this
                // case's values.
                Until(() => Logged<NewSimIRValueMsg>(BusNode.BN_ANYNODE).Length == 8);
                objSensors.ReadSensors();
                Until(() => Logged<LogicalMessage>(BusNode.BN_ANYNODE).Any(m => atypClasses.Contains(m.GetType())));
                // Comparing against a one-element sequence fails on a wrong class and also on more
                // than one classification message.
                Assert.Equal(new[] { objCase.Message }, Logged<LogicalMessage>(BusNode.BN_ANYNODE).Select(m => m.GetType()).Where(atypClasses.Contains));
                // Monitor 1 is the left rear wheel and monitor 2 the right front, by the order of
                // WheelMonitors.
                Until(() => WheelMonitor(1, "txtSpeed") == objCase.Left && WheelMonitor(2, "txtSpeed") == objCase.Right);
            }
        }

        [Fact]
        public void SetupFileTakesBlankCommentAndParamLinesOnly()
        {
            // Lines starting with * are skipped as comments even when they read like PARAM lines,
            // the empty line is skipped too, and the last line counts without a trailing newline.
            MothSetupFile objGood = new MothSetupFile(TempFile("* comment\n\nPARAM A=1\n*PARAM B=9\nPARAM B=2"));
            Assert.True(objGood.ReadFile());
            Assert.Equal(new[] { "PARAM A=1", "PARAM B=2" }, objGood.SetupInfo);

            // A line holding only a space is not blank: ReadFile returns false, and SetupInfo
            // keeps only the line accepted before it.
            MothSetupFile objBad = new MothSetupFile(TempFile("PARAM A=1\n \nPARAM B=2\n"));
            Assert.False(objBad.ReadFile());
            Assert.Equal(new[] { "PARAM A=1" }, objBad.SetupInfo);
        }

        class ScriptedPort : WinAppComPortStub
        {
            /// <summary>
            /// Strings handed out by ReadString in the order they were queued.
            /// </summary>
            public ConcurrentQueue<string> Reads = new ConcurrentQueue<string>();

            public override string ReadString(int intMaxLength)
            {
                string strRead;
                // Ignores the length limit; an empty queue gives an empty string, meaning nothing
                // to read yet.
                return Reads.TryDequeue(out strRead) ? strRead : "";
            }
        }

        class ScriptedDevice : SerialDevice
        {
            public readonly ScriptedPort Port = new ScriptedPort();

            public ScriptedDevice(BusNode enmNode) : base("Scripted device", enmNode)
            {
                // Starts the communication thread; because ComPort is overridden, its reads come
                // from the scripted queue.
                StartComm(new ComPortConfig("COM9"));
            }

            protected override ControlCOMThread COMControl { get { return new ControlAsciiCOM(this); } }

            public override WinAppComPort ComPort { get { return Port; } }

            public string CmdResponse(string strCmd)
            {
                // Blocks the caller for up to 5000 ms waiting for the reply, so tests call it off
                // their own thread.
                return ((ControlAsciiCOM)mobjCOMThread).CmdResponse(strCmd, 5000);
            }
        }

        [Fact]
        public void AsciiPortJoinsPartialLinesAndSplitsEveryLineEnding()
        {
            Assert.NotNull(Main);
            // The node is taken on the window thread, and each message the device receives is
            // logged under it.
            BusNode enmNode = Ui(() => LogicalBus.GetNextBusNode("Scripted device"));
            ScriptedDevice objDevice = new ScriptedDevice(enmNode);
            // Traced: AB then C\n give ABC; the third read gives x, y and z and holds w; \r\n\r\n
            // ends w without reporting empty lines and holds q; the final \n ends q. That makes
            // six lines, with \r\n, \n\r, \r and \n each ending one.
            foreach (string strRead in new[] { "AB", "C\n", "x\r\ny\n\rz\rw", "\r\n\r\nq", "\n" })
                objDevice.Port.Reads.Enqueue(strRead);
            Until(() => Texts<ReceivedTextMsg>(enmNode).Length == 6);
            Assert.Equal(new[] { "ABC", "x", "y", "z", "w", "q" }, Texts<ReceivedTextMsg>(enmNode));

            // A command purges the input first, a pending partial line included.
            objDevice.Port.Reads.Enqueue("stale");
            // Once the queue is empty, the reader has taken stale as a pending partial line before
            // the command starts.
            Until(() => objDevice.Port.Reads.IsEmpty);
            // CmdResponse blocks until a reply comes, so it runs on a task while the test waits
            // for the command to go out and then supplies the answer.
            Task<string> tskReply = Task.Run(() => objDevice.CmdResponse("Ask\n"));
            Until(() => Texts<TextSentMsg>(enmNode).Contains("Ask\n"));
            objDevice.Port.Reads.Enqueue("OK\n");
            // Had stale survived, the reply would have been joined to it; only OK comes back.
            Assert.Equal("OK", tskReply.Result);
        }

        /// <summary>
        /// A job whose outcome its constructor fixes: succeed, fail, or keep running until
        /// canceled.
        /// </summary>
        class OutcomeJob : Job
        {
            bool mbFail;
            bool mbRunUntilCanceled;

            public OutcomeJob(bool bFail, bool bRunUntilCanceled)
            {
                mbFail = bFail;
                mbRunUntilCanceled = bRunUntilCanceled;
            }

            protected override void ExecuteJob(Engine objCallingEngine)
            {
                // Repeats 50 ms delays while set to run until canceled, stopping once Delay
                // returns false; the cancel case below relies on this.
                while (mbRunUntilCanceled && Delay(50)) { }
                // The failed flag decides the outcome, with false giving success.
                mobjFailed.Value = mbFail;
            }
        }

        class ThrowingJob : Job
        {
            protected override void ExecuteJob(Engine objCallingEngine)
            {
                throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Runs fnStart and records the order in which the job's six signals fire, as names ending
        /// in semicolons; it returns once Done has fired, so Done is expected last.
        /// </summary>
        static string Signals(Job objJob, Action fnStart)
        {
            string strSignals = "";
            objJob.JobSucceeded.LinkHandler(o => strSignals += "Succeeded;");
            objJob.JobFailed.LinkHandler(o => strSignals += "Failed;");
            objJob.JobCanceled.LinkHandler(o => strSignals += "Canceled;");
            objJob.JobAborted.LinkHandler(o => strSignals += "Aborted;");
            objJob.JobNotSucceeded.LinkHandler(o => strSignals += "NotSucceeded;");
            objJob.JobDone.LinkHandler(o => strSignals += "Done;");
            fnStart();
            Until(() => strSignals.EndsWith("Done;"));
            return strSignals;
        }

        [Fact]
        public void JobSignalsTellEachOutcome()
        {
            Assert.NotNull(Main);
            OutcomeJob objSucceeds = new OutcomeJob(false, false);
            // A plain success fires Succeeded then Done, with no NotSucceeded.
            Assert.Equal("Succeeded;Done;", Signals(objSucceeds, () => objSucceeds.Run(BusNode.BN_FILE_SYSTEM)));
            OutcomeJob objFails = new OutcomeJob(true, false);
            Assert.Equal("Failed;NotSucceeded;Done;", Signals(objFails, () => objFails.Run(BusNode.BN_FILE_SYSTEM)));
            OutcomeJob objCanceled = new OutcomeJob(false, true);
            Assert.Equal("Canceled;NotSucceeded;Done;", Signals(objCanceled, () =>
            {
                objCanceled.Run(BusNode.BN_FILE_SYSTEM);
                Until(() => !objCanceled.WasAborted);
                // The cancel is addressed to the node the job was started on.
                new CancelCurrentJobMsg(BusNode.BN_FILE_SYSTEM).Send();
            }));
            OutcomeJob objAborted = new OutcomeJob(false, false);
            // The job is aborted through its enqueue message without that message ever being sent,
            // and still reports the full aborted sequence and sets WasAborted.
            Assert.Equal("Aborted;NotSucceeded;Done;", Signals(objAborted, () => new EnqueueJobMsg(BusNode.BN_FILE_SYSTEM, objAborted).Abort()));
            Assert.True(objAborted.WasAborted);
            ThrowingJob objThrows = new ThrowingJob();
            // Execute is called directly: the exception reaches the caller, and the job still
            // reports Failed, NotSucceeded and Done.
            Assert.Equal("Failed;NotSucceeded;Done;", Signals(objThrows, () => Assert.Throws<InvalidOperationException>(() => objThrows.Execute(null))));
            objThrows.WaitForDone();
        }

        [Fact]
        public void BlockingObjectTimesOutUnlessNotified()
        {
            BlockingObject objBlocking = new BlockingObject();
            Stopwatch objWatch = Stopwatch.StartNew();
            // With no notification the wait returns false after about its 300 ms timeout; the
            // range allows for slow scheduling.
            Assert.False(objBlocking.AwaitNotification(300));
            Assert.InRange(objWatch.ElapsedMilliseconds, 250, 2000);

            // A notification made before the wait is kept, so the next wait returns true at once
            // and carries its argument.
            objBlocking.Notify("early");
            Assert.True(objBlocking.AwaitNotification(5000));
            Assert.Equal("early", objBlocking.NotificationArg);

            // Notified from another thread about 100 ms in, the wait returns true well before its
            // 5 second limit.
            new Thread(() => { Thread.Sleep(100); objBlocking.Notify(); }).Start();
            objWatch.Restart();
            Assert.True(objBlocking.AwaitNotification(5000));
            Assert.InRange(objWatch.ElapsedMilliseconds, 50, 1500);
        }

        [Fact]
        public void ConversionsFlagWhatTheyCannotConvert()
        {
            MyConvert objConvert = new MyConvert();
            Assert.Equal(7, objConvert.StringToInt("7"));
            Assert.False(objConvert.IsCorrupt);
            // Invalid text gives 0 and sets IsCorrupt; the valid conversion two steps later clears
            // the flag again, so it describes only the last call.
            Assert.Equal(0, objConvert.StringToInt("12a"));
            Assert.True(objConvert.IsCorrupt);
            Assert.False(MyConvert.IsInteger(null) || MyConvert.IsInteger("") || MyConvert.IsInteger("99999999999"));
            Assert.Equal(2.5, objConvert.StringToDouble("2.5"));
            Assert.False(objConvert.IsCorrupt);
            // A negative value has no unsigned form, giving 0 with IsCorrupt set.
            Assert.Equal(0u, objConvert.StringToUInt("-1"));
            Assert.True(objConvert.IsCorrupt);
            Assert.True(objConvert.StringToBool("true"));
            // yes does not convert: the result is false and IsCorrupt is set.
            Assert.False(objConvert.StringToBool("yes"));
            Assert.True(objConvert.IsCorrupt);

            // The base TextBoxInput accepts any text, while the typed subclasses check and convert
            // it.
            Assert.True(new TextBoxInput("anything").IsValidInput);
            Assert.Equal(5u, new TextBoxInputUInt("5").Value);
            Assert.False(new TextBoxInputUInt("-5").IsValidInput);
            // Empty text is invalid for a double and reads as 0.
            TextBoxInputDouble objDouble = new TextBoxInputDouble("");
            Assert.False(objDouble.IsValidInput);
            Assert.Equal(0, objDouble.Value);
        }

        [Fact]
        public void StringsListSortsAndJoinsSkippingLeadingEmpties()
        {
            // Sorting puts the empty string first, and ConcatStrings leaves it out instead of
            // starting with a comma.
            StringsList lstNames = new StringsList(new[] { "Stop", "", "Fast", "Slow" });
            Assert.Equal(new[] { "", "Fast", "Slow", "Stop" }, lstNames.Cast<string>());
            Assert.Equal("Fast,Slow,Stop", lstNames.ConcatStrings(","));
        }

        [Fact]
        public void ProgressBarShowsWholePercentClampsToItsRangeAndStopsWhenClosed()
        {
            Assert.NotNull(Main);
            BusNode enmBar = AppBusNodes.ProgressBarBusNode;
            // With a maximum of 8, progress 3 is 37.5 percent, shown truncated to 37%.
            ProgressBarManager.SetMaxForProgressBar(enmBar, 8);
            ProgressBarManager.SetProgressBarProgress(enmBar, 3);
            Until(() => Text(Main, "lblPercent") == "37%");
            // Values past either end are clamped: beyond 8 shows 100%, below 0 shows 0%.
            ProgressBarManager.UpdateProgressBarProgress(enmBar, 10);
            Until(() => Text(Main, "lblPercent") == "100%");
            ProgressBarManager.UpdateProgressBarProgress(enmBar, -20);
            Until(() => Text(Main, "lblPercent") == "0%");

            // A separate bar and label created on the window thread, whose manager is closed at
            // once.
            System.Windows.Forms.Label lblClosed = Ui(() => new System.Windows.Forms.Label());
            BusNode enmClosed = Ui(() => LogicalBus.GetNextBusNode("Closed bar"));
            Ui(() => new ProgressBarManager(enmClosed, new System.Windows.Forms.ProgressBar(), lblClosed).ParentFormClosing());
            ProgressBarManager.SetProgressBarProgress(enmClosed, 4);
            // The main bar's 50% (4 of 8) is awaited first, giving the closed bar's update time to
            // arrive before its label is read; that label stays at 0%.
            ProgressBarManager.SetProgressBarProgress(enmBar, 4);
            Until(() => Text(Main, "lblPercent") == "50%");
            Assert.Equal("0%", Ui(() => lblClosed.Text));
            // A maximum of 0 becomes 1, so progress 1 reads 100% and the bar's Maximum is 1.
            ProgressBarManager.SetMaxForProgressBar(enmBar, 0);
            ProgressBarManager.SetProgressBarProgress(enmBar, 1);
            Until(() => Text(Main, "lblPercent") == "100%" && Ui(() => Find<System.Windows.Forms.ProgressBar>(Main, "pbrProgress").Maximum) == 1);
            // Clearing brings the label back to 0%.
            ProgressBarManager.ClearProgressBar(enmBar);
            Until(() => Text(Main, "lblPercent") == "0%");
        }
    }
}
