/*
 * Drives one ProgressBar and its percent label from bus messages addressed to a single node. The
 * static helpers only send those messages, so any thread can call them, while the instance built
 * for that node reacts when the bus dispatches them. Auto progress uses a one-shot timer that adds
 * one step and restarts itself on each expiry until a clear message stops it. ParentFormClosing
 * must be called when the owning form closes to detach the handlers and stop the timer.
 */
using System;
using System.Windows.Forms;

namespace WinAppInfrastructure
{
    /// <summary>
    /// Shares the progress bar between different modules that are concerned with the progress bar.
    /// </summary>
    public class ProgressBarManager : MsgHandlingClass
    {
        public static void ClearProgressBar(BusNode enmBarNode)
        {
            new ProgressBarClearMsg(enmBarNode).Send();
        }

        public static void SetMaxForProgressBar(BusNode enmBarNode,int intMaxValue)
        {
            new ProgressBarSetMaxMsg(enmBarNode,intMaxValue).Send();
        }

        public static void UpdateProgressBarProgress(BusNode enmBarNode, int intAugment)
        {
            new ProgressBarUpdateProgressMsg(enmBarNode,intAugment).Send();
        }

        public static void SetProgressBarProgress(BusNode enmBarNode, int intProgress)
        {
            new ProgressBarSetProgressMsg(enmBarNode, intProgress).Send();
        }

        public static void StartAutoProgress(BusNode enmBarNode, int intMaxSecs)
        {
            new StartAutoProgressMsg(enmBarNode, intMaxSecs).Send();
        }

        public static void StopAutoProgress(BusNode enmBarNode)
        {
            // Stopping is done by clearing: the clear handler stops the timer and sets the bar
            // back to zero.
            ClearProgressBar(enmBarNode);
        }

        public ProgressBarManager(BusNode enmBusNode, ProgressBar objProgBar, Label lblPercent)
        {
            mobjProgBar = objProgBar;
            mlblPercent = lblPercent;
            mlblPercent.Text = "0%";
            mobjAutoProgressTimer = new OneShotTimer();
            mobjAutoProgressTimer.TimerExpiredEvent.LinkHandler(AutoProgressTimerExpiredEvent);
            // Every handler is tied to enmBusNode, so these handlers react only to messages for
            // this node.
            AddMsgHandler(typeof (ProgressBarClearMsg), HandleClearMsg, enmBusNode);
            AddMsgHandler(typeof (ProgressBarSetMaxMsg), HandleSetMaxMsg, enmBusNode);
            AddMsgHandler(typeof(ProgressBarSetProgressMsg), HandleSetProgressMsg, enmBusNode);
            AddMsgHandler(typeof (StartAutoProgressMsg), HandleStartAutoProgressMsg, enmBusNode);
            AddMsgHandler(typeof (ProgressBarUpdateProgressMsg), HandleUpdateProgressMsg, enmBusNode);
        }

        public void ParentFormClosing()
        {
            // Detaches both the bus handlers and the timer handler, so neither kind of event
            // reaches this instance's controls after the form closes.
            RemoveHandlers();
            mobjAutoProgressTimer.StopTimer();
            mobjAutoProgressTimer.TimerExpiredEvent.UnlinkHandler(AutoProgressTimerExpiredEvent);
        }

        private void HandleClearMsg(LogicalMessage objMsg)
        {
            mobjAutoProgressTimer.StopTimer();
            SetProgressValue(0);
        }

        private void HandleSetMaxMsg(LogicalMessage objMsg)
        {
            mobjProgBar.Value = 0;
            // A maximum of zero or less becomes 1, so a payload of 0 or -5 yields a maximum of 1
            // and the percent division in SetProgressValue never divides by zero.
            int intMaxVal = Math.Max(1, (int)objMsg.Payload);
            mobjProgBar.Maximum = intMaxVal;
            SetProgressValue(0);
        }

        private void HandleUpdateProgressMsg(LogicalMessage objMsg)
        {
            int intAugment = (int) objMsg.Payload;
            // Relative step, clamped in SetProgressValue: value 95, maximum 100 and augment 10
            // give 100.
            SetProgressValue(mobjProgBar.Value + intAugment);
        }

        private void HandleSetProgressMsg(LogicalMessage objMsg)
        {
            SetProgressValue((int)objMsg.Payload);
        }

        private void HandleStartAutoProgressMsg(LogicalMessage objMsg)
        {
            mobjProgBar.Value = 0;
            int intMaxVal = Math.Max(1, (int)objMsg.Payload);
            mobjProgBar.Maximum = intMaxVal;
            SetProgressValue(0);
            // The first auto step comes only when the timer first expires, not at start.
            mobjAutoProgressTimer.StartTimer(AUTO_PROG_DELAY);
        }

        private void SetProgressValue(int intProgress)
        {
            // Clamped to the bar's range; a negative value, such as from a negative augment, would
            // throw from ProgressBar.
            mobjProgBar.Value = Math.Max(mobjProgBar.Minimum, Math.Min(intProgress, mobjProgBar.Maximum));
            // Integer division truncates: value 1 of maximum 3 shows 33%.
            int intPercent = (mobjProgBar.Value * 100)/mobjProgBar.Maximum;
            mlblPercent.Text = intPercent.ToString() + '%';
        }

        private void AutoProgressTimerExpiredEvent(object objArg)
        {
            // The timer is restarted after each step, so StartAutoProgress(node, 30) fills the bar
            // after about 30 expiries and then holds at the maximum while the timer keeps running
            // until a clear.
            SetProgressValue(mobjProgBar.Value + 1);
            mobjAutoProgressTimer.StartTimer(AUTO_PROG_DELAY);
        }

        /// <summary>
        /// Interval handed to the one-shot timer on every start and restart.
        /// </summary>
        private const int AUTO_PROG_DELAY = 1000;
        private readonly OneShotTimer mobjAutoProgressTimer;
        private readonly ProgressBar mobjProgBar;
        private readonly Label mlblPercent;
    }
}
