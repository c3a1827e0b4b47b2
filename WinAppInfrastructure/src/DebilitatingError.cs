using System;
using System.Windows.Forms;

namespace WinAppInfrastructure
{
    // intermediate form of base error class for handling errors

    public abstract class WinAppError
    {
        protected abstract string Caption { get; }

        private string mstrErrorMsg;

        public WinAppError(string strErrorMsg) { mstrErrorMsg = strErrorMsg; }

        public WinAppError(string strErrorMsg, Exception objExp)
        {
            // The full exception text, including the stack trace, is appended to the message.
            mstrErrorMsg = strErrorMsg + " : " + objExp.ToString();
        }

        // send error to error engine

        public virtual void Send()
        {
            // Errors go to the error engine node as a job; the dialog is shown through Show.
            new ShowErrorJob(this).Run(BusNode.BN_ERROR_ENGINE);
        }

        // if required, show the Windows error dialog

        public void Show()
        {
            // A hidden topmost form owns the box so the dialog appears above other windows; the
            // form is disposed once the box is closed.
            Form objForm = new Form();
            objForm.TopMost = true;
            objForm.Visible = false;
            // The box is modal and blocks the calling thread until dismissed.
            MessageBox.Show(objForm, mstrErrorMsg, Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            objForm.Dispose();
        }

        public override string ToString() { return mstrErrorMsg; }
    }

    // abstract base class for any error that would wreck a program if not handled right

    public abstract class DebilitatingError : WinAppError
    {
        public DebilitatingError(string strErrorMsg) : base(strErrorMsg) { }

        public DebilitatingError(string strErrorMsg, Exception objExp)
            : base(strErrorMsg, objExp)
        {
        }

        // override error list administration processing
        public override void Send()
        {
            // Skips the error-engine job of the base class and raises the shared
            // debilitating-error signal.
            ErrorEngine.DebilitatingError.Signal(this);
        }
    }

    // any error that reflects a software error

    public class SoftwareError : DebilitatingError
    {

        public SoftwareError(string strErrorMsg) : base(strErrorMsg) { }

        public SoftwareError(string strErrorMsg, Exception objExp)
            : base(strErrorMsg, objExp)
        {
        }

        protected override string Caption { get { return "Software Error"; } }
    }

    // any error pertaining to the command or display ports

    public class ComPortError : WinAppError
    {

        public ComPortError(string strErrorMsg) : base(strErrorMsg) { }

        public ComPortError(string strErrorMsg, Exception objExp)
            : base(strErrorMsg, objExp)
        {
        }

        protected override string Caption { get { return "ComPort Error"; } }
    }

    // any error pertaining to file I/O errors

    public class FileIOError : WinAppError
    {

        public FileIOError(string strErrorMsg) : base(strErrorMsg) { }

        public FileIOError(string strErrorMsg, Exception objExp)
            : base(strErrorMsg, objExp)
        {
        }

        protected override string Caption { get { return "File I/O Error"; } }
    }
}
