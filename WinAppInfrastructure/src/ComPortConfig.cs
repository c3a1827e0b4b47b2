/*
 * Holds the settings for one serial port as plain get/set properties with defaults, and offers
 * static lists of port names, baud rates and parity values to choose from. No setter checks its
 * value, so any range checking falls to whoever applies the settings. Each static getter builds a
 * new collection on every call.
 */
using System.IO.Ports;

namespace WinAppInfrastructure
{
    // class encapsulating serial port configuration

    public class ComPortConfig
    {
        public static System.Collections.ArrayList DefinedPortNames
        {
            // Asks the system for the serial port names at each read, so the list reflects the
            // ports present at that moment and may be empty.
            get { return new System.Collections.ArrayList(SerialPort.GetPortNames()); }
        }

        public static System.Collections.Generic.List<int> CommonBaudRates
        {
            get
            {
                // A fresh list on every call, so a caller can add to or remove from it without
                // affecting other callers.
                System.Collections.Generic.List<int> rate = new System.Collections.Generic.List<int>();
                rate.Add(1200);
                rate.Add(2400);
                rate.Add(4800);
                rate.Add(9600);
                rate.Add(19200);
                rate.Add(38400);
                rate.Add(57600);
                return rate;
            }
        }

        public static System.Collections.Generic.List<Parity> ParityChoices
        {
            get
            {
                // Only three Parity values are offered; Mark and Space are not among the choices.
                System.Collections.Generic.List<Parity> par = new System.Collections.Generic.List<Parity>();
                par.Add(Parity.None);
                par.Add(Parity.Odd);
                par.Add(Parity.Even);
                return par;
            }
        }

        /// <summary>
        /// Null until it is set through the one-argument constructor or PortName.
        /// </summary>
        private string mstrPortName;
        /// <summary>
        /// Together the defaults give 9600 baud, no parity, 8 data bits and one stop bit, with no
        /// handshake.
        /// </summary>
        private int mintBaudRate = 9600;
        private Parity mobjParity = Parity.None;
        private int mintDataBits = 8;
        private StopBits mobjStopBits = StopBits.One;
        private int mintReadTimeOut = 10;
        private int mintWriteTimeout = 3000;
        private Handshake mobjHandshake = Handshake.None;
        private int mintReadBufferSize = 1000;
        private int mintWriteBufferSize = 1000 ;

        public ComPortConfig() { }
        public ComPortConfig(string strPortName)
        {
            mstrPortName = strPortName;
        }
        public string PortName
        {
            set { mstrPortName = value; }
            get { return mstrPortName; }
        }
        public int BaudRate
        {
            set { mintBaudRate = value; }
            get { return mintBaudRate; }
        }
        public Parity Parity
        {
            set { mobjParity = value; }
            get { return mobjParity; }
        }
        public int DataBits
        {
            set { mintDataBits = value; }
            get { return mintDataBits; }
        }
        public StopBits StopBits
        {
            set { mobjStopBits = value; }
            get { return mobjStopBits; }
        }
        public int ReadTimeout
        {
            set { mintReadTimeOut = value; }
            get { return mintReadTimeOut; }
        }
        public int WriteTimeout
        {
            set { mintWriteTimeout = value; }
            get { return mintWriteTimeout; }
        }
        public Handshake Handshake
        {
            set { mobjHandshake = value; }
            get { return mobjHandshake; }
        }
        public int ReadBufferSize
        {
            set { mintReadBufferSize = value; }
            get { return mintReadBufferSize; }
        }
        public int WriteBufferSize
        {
            set { mintWriteBufferSize = value; }
            get { return mintWriteBufferSize; }
        }
    }
}
