using System.Drawing;

namespace RobotController.Properties
{
    /// <summary>
    /// The program's images, read from the PNG files embedded beside this class. IRV and IRVRed
    /// are plain placeholders: the simulated IR source off and on.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap IRV
        {
            get { return GetBitmap("IRV"); }
        }

        internal static Bitmap IRVRed
        {
            get { return GetBitmap("IRVRed"); }
        }

        private static Bitmap GetBitmap(string strName)
        {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("RobotController.Properties." + strName + ".png"));
        }
    }
}
