using System.Windows.Forms;

namespace WinAppInfrastructure
{
    /// <summary>
    /// Engine implementation for the error engine.
    /// </summary>
    public class ErrorEngine : Engine
    {
        public ErrorEngine(BusNode enmMyNode) : base("Error Engine", enmMyNode)
        {
        }

        /// <summary>
        /// Static, so all ErrorEngine instances share one signal.
        /// </summary>
        public static ClockedSignal DebilitatingError
        {
            get { return sobjDebilitatingError; }
        }

        private static ClockedSignal sobjDebilitatingError = new ClockedSignal();
    }

    internal class ShowErrorJob : Job
    {
        public ShowErrorJob(WinAppError objError)
        {
            mobjError = objError;
        }

        protected override void ExecuteJob(Engine objCallingEngine)
        {
            // Runs on the error engine's thread, not the thread that raised the error. The box is
            // shown on the thread of the program's windows while this thread waits: under Mono a
            // modal box disables and re-enables every open form from the thread that shows it.
            Form frmWindows = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (frmWindows != null && frmWindows.InvokeRequired) frmWindows.Invoke(new MethodInvoker(mobjError.Show));
            else mobjError.Show();
        }

        private readonly WinAppError mobjError;
    }
}
