using System.Windows.Forms;

using WinAppInfrastructure;

namespace RobotController
{
    /// <summary>
    /// This contains a set of infrared sensors, arranged to simulate a physical object that
    /// moves back and forth, approaching and receding from the trackline.
    /// </summary>
    internal partial class uctShowIR : UserControl
    {
        public uctShowIR()
        {
            InitializeComponent();
        }

        internal void Prepare()
        {
            int intCount = 0;

            // Sensors are numbered from 1 in the order of tblIR.Controls. Children that are not
            // sensors are skipped and take no number.
            foreach (Control ctlChild in tblIR.Controls)
            {
                if (ctlChild is uctlSimIRSensor)
                {
                    ++intCount;
                    ((uctlSimIRSensor)ctlChild).Prepare(intCount, "IR" + intCount);
                }
            }
            return;
        }
    }
}
