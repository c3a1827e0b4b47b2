using System;
using System.Windows.Forms;

namespace WinAppInfrastructure
{
    // base class for Windows Forms widgets under logical bus control

    public class FBWwidget : MsgHandlingClass
    {

        /// <summary>
        /// Both the bus messages this widget handles and the click message it sends are keyed on
        /// this node.
        /// </summary>
        protected BusNode mNode; // the sender node of bus events
        protected Control mControl; // the Windows Forms control object

        // construct event link objects describing the bus event
        // handler for each bus controlled property
        public FBWwidget(Control control, BusNode node)
        {
            mNode = node;
            mControl = control;
            // Each widget registers on its own node, so messages to other nodes do not touch this
            // control.
            AddMsgHandler(typeof(WidgetEnableMsg), OnEnableMessage, mNode);
            AddMsgHandler(typeof(WidgetTextMsg), OnTextMessage, mNode);
            AddMsgHandler(typeof(WidgetVisibleMsg), OnVisibleMessage, mNode);

            // Runs for every widget; the base OnClick does nothing and subclasses override it.
            mControl.Click += OnClick;
        }

        protected virtual void OnClick(object sender, EventArgs e) { }

        protected virtual void OnEnableMessage(LogicalMessage msg)
        {
            // The payload cast fails if a message registered for this handler is of another type.
            mControl.Enabled = ((WidgetEnableMsg)msg).Enabled;
        }

        protected virtual void OnTextMessage(LogicalMessage msg)
        {
            mControl.Text = ((WidgetTextMsg)msg).Text;
        }

        protected virtual void OnVisibleMessage(LogicalMessage msg)
        {
            mControl.Visible = ((WidgetVisibleMsg)msg).Visible;
        }
    }  // FBWwidget

    // specialization of FBWwidget to handle a Button widget

    public class TELMEREXButton : FBWwidget
    {

        public TELMEREXButton(Button button, BusNode node)
            : base(button, node)
        {
            // Button-specific message types reuse the widget handlers, so either message family
            // can drive the button.
            AddMsgHandler(typeof(ButtonEnableMsg), OnEnableMessage, mNode);
            AddMsgHandler(typeof(ButtonTextMsg), OnTextMessage, mNode);
            AddMsgHandler(typeof(ButtonVisibleMsg), OnVisibleMessage, mNode);
        }

        protected override void OnClick(object sender, EventArgs e)
        {
            // The button disables itself on click and stays disabled until an enable message
            // arrives on its node.
            mControl.Enabled = false;
            new ButtonClickedMsg(mNode).Send();
        }
    }  // TELMEREXButton
}
