using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RobotController;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MothControl.Tests
{
    /// <summary>
    /// Starts the program once, as its entry point starts it, on a thread of its own; the bus and
    /// its Windows Forms clock live there, so tests act on the window through Invoke.
    /// </summary>
    static class MothWindow
    {
        static frmMothMain sfrmMain;

        public static frmMothMain Main
        {
            get
            {
                if (sfrmMain != null) return sfrmMain;
                Thread objThread = new Thread(() => typeof(frmMothMain).Assembly.EntryPoint.Invoke(null, null));
                objThread.SetApartmentState(ApartmentState.STA);
                objThread.IsBackground = true;
                objThread.Start();
                Until(() => (sfrmMain = Forms<frmMothMain>().FirstOrDefault()) != null && sfrmMain.IsHandleCreated);
                Until(() => Ui(() => Button("btnSelfTest").Enabled));
                return sfrmMain;
            }
        }

        public static T[] Forms<T>() where T : Form
        {
            try { return Application.OpenForms.OfType<T>().ToArray(); }
            catch (InvalidOperationException) { return new T[0]; }
        }

        public static T Ui<T>(Func<T> fnRead)
        {
            return (T)Main.Invoke(fnRead);
        }

        public static void Ui(Action fnAct)
        {
            Main.Invoke(fnAct);
        }

        /// <summary>
        /// The named control anywhere on the form; call on the window's thread.
        /// </summary>
        public static T Find<T>(Control ctlParent, string strName) where T : Control
        {
            return (T)ctlParent.Controls.Find(strName, true)[0];
        }

        public static Button Button(string strName)
        {
            return Find<Button>(sfrmMain, strName);
        }

        public static void Click(string strName)
        {
            Ui(() => Button(strName).PerformClick());
        }

        /// <summary>
        /// Waits until the condition holds, failing the test after intTimeout milliseconds.
        /// </summary>
        public static void Until(Func<bool> fnCondition, int intTimeout = 5000)
        {
            DateTime dtEnd = DateTime.Now.AddMilliseconds(intTimeout);
            while (!fnCondition())
            {
                Assert.True(DateTime.Now < dtEnd, "Timed out waiting");
                Thread.Sleep(50);
            }
        }
    }
}
