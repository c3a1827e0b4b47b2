/*
 * Turns one Button into a two-state control. Its text shows either the initial or the alternate
 * action, and a click fires the signal for whichever state is current. The owner switches between
 * states with SetInitialChoice and SetAlternateChoice; subclasses only supply the two captions.
 */
using System;
using System.Windows.Forms;

namespace WinAppInfrastructure
{
    // provides services related to representing toggle actions as alternative
    // text on a Button object

    public abstract class OldDualUseButton
    {

        private Button mobjButton;

        public OldDualUseButton(Button objButton)
        {
            mobjButton = objButton;
            mobjButton.Click += new System.EventHandler(InitialUse_Click);
            // The button starts in the initial state, and its enabled flag is left as it was.
            mobjButton.Text = InitialUseText;
        }

        private Signal mobjInitialUseClick = new Signal();
        public Signal InitialUseClick { get { return mobjInitialUseClick; } }

        private Signal mobjAlternateUseClick = new Signal();
        public Signal AlternateUseClick { get { return mobjAlternateUseClick; } }

        public void SetInitialChoice(bool bEnable)
        {
            // Both handlers are removed before one is added, so exactly one is linked whatever the
            // earlier state. Delegates for the same method and instance compare equal, so these
            // new instances remove the ones already linked.
            mobjButton.Click -= new System.EventHandler(InitialUse_Click);
            mobjButton.Click -= new System.EventHandler(AlternateUse_Click);
            mobjButton.Click += new System.EventHandler(InitialUse_Click);
            mobjButton.Text = InitialUseText;
            // bEnable decides whether the button accepts clicks in its new state, which undoes the
            // disable done on click.
            mobjButton.Enabled = bEnable;
        }

        public void SetAlternateChoice(bool bEnable)
        {
            mobjButton.Click -= new System.EventHandler(InitialUse_Click);
            mobjButton.Click -= new System.EventHandler(AlternateUse_Click);
            mobjButton.Click += new System.EventHandler(AlternateUse_Click);
            mobjButton.Text = AlternateUseText;
            mobjButton.Enabled = bEnable;
        }

        public bool ShowingInitialText
        {
            // Compares the current text, so a caller who sets Text directly changes the answer; if
            // both captions were equal it would always be true.
            get { return mobjButton.Text == InitialUseText; }
        }

        protected abstract string InitialUseText { get; }

        protected abstract string AlternateUseText { get; }

        private void InitialUse_Click(object sender, System.EventArgs e)
        {
            // The button disables itself on click to block repeated clicks; the owner re-enables
            // it through SetInitialChoice or SetAlternateChoice.
            mobjButton.Enabled = false;
            mobjInitialUseClick.Fire();
        }

        private void AlternateUse_Click(object sender, System.EventArgs e)
        {
            mobjButton.Enabled = false;
            mobjAlternateUseClick.Fire();
        }
    }

    // derived from OldDualUseButton, this provides "Open"/"Close"
    // text services

    public class OpenCloseButton : OldDualUseButton
    {

        public OpenCloseButton(Button objButton)
            : base(objButton)
        {
        }

        protected override string InitialUseText { get { return "Open"; } }
        protected override string AlternateUseText { get { return "Close"; } }
    }

    // derived from OldDualUseButton, this provides "Start"/"Stop"
    // text services

    public class StartStopButton : OldDualUseButton
    {

        public StartStopButton(Button objButton)
            : base(objButton)
        {
        }

        protected override string InitialUseText { get { return "Start"; } }
        protected override string AlternateUseText { get { return "Stop"; } }
    }
}
