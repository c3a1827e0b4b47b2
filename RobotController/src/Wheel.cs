/*
 * Abstract base for a wheel on a serial link set to 19200 baud, 8 data bits and no parity. Every
 * wheel stops on NoIRMsg and goes to normal speed on IRCenteredMsg; subclasses add their own left
 * and right handlers. The speed handlers do not write to the port; they send a WheelSpeedMsg
 * tagged with this wheel's bus node. Raw commands go out through SendCommand, and CmdResponse
 * waits for a reply through the ASCII COM thread.
 */
using WinAppInfrastructure;

namespace RobotController
{
    abstract class Wheel : SerialDevice
    {
        public const string WHEEL_CMD_STOP          = "Stop";
        public const string WHEEL_CMD_SLOW_SPEED    = "Slow";
        public const string WHEEL_CMD_NORMAL_SPEED  = "Fast";
        public const string WHEEL_CMD_SELF_TEST     = "SelfTest";

        public Wheel(string strName, BusNode enmMyNode, string strPortName)   
            : base(strName, enmMyNode)
        {  
            LogicalBus.RegisterMessageHandler(typeof(NoIRMsg), 
                                              new LogicalMessage.MsgEventHandler(this.StopWheel));

            LogicalBus.RegisterMessageHandler(typeof(IRCenteredMsg), 
                                              new LogicalMessage.MsgEventHandler(this.DoNormalRotation));

            // Communication starts during construction, after the message handlers have been
            // registered.
            StartComm(GetCOMPortCfg(strPortName));
        }

        public string CmdResponse(string strCmd, int intTimeout)
        {
            // Relies on mobjCOMThread being the ControlAsciiCOM that COMControl returns; any other
            // type makes the cast throw.
            return ((ControlAsciiCOM)mobjCOMThread).CmdResponse(strCmd, intTimeout);
        }

        public void SendCommand(string strCmd)
        {
            WriteString(strCmd);
        }

        protected override ControlCOMThread COMControl
        {
            get
            {
                // Returns a new instance on every read.
                return new ControlAsciiCOM(this);
            }
        }

        public override WinAppComPort ComPort
        {
            get
            {
                // Returns a new instance on every read.
                return new WinAppComPortStub();
            }
        }

        protected void StopWheel(LogicalMessage objMsg)
        {
            SendWheelSpeed(WHEEL_CMD_STOP);
        }

        protected void DoSlowRotation(LogicalMessage objMsg)
        {
            SendWheelSpeed(WHEEL_CMD_SLOW_SPEED);
        }

        protected void DoNormalRotation(LogicalMessage objMsg)
        {
            SendWheelSpeed(WHEEL_CMD_NORMAL_SPEED);
        }

        /// <summary>
        /// Speed changes are published as bus messages, not written to the port here.
        /// </summary>
        private void SendWheelSpeed(string strSpeed)
        {
            new WheelSpeedMsg(strSpeed, MyBusNode).Send();
        }

        private ComPortConfig GetCOMPortCfg(string strPortName)
        {
            ComPortConfig objCfg = new ComPortConfig(strPortName);

            objCfg.BaudRate = 19200;
            objCfg.DataBits = 8;
            objCfg.Parity   = System.IO.Ports.Parity.None;

            return objCfg;
        }
    }


} // end namespace RobotController
