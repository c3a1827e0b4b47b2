/*
 * Reads a setup text file through the WinAppTextFile base and keeps only its parameter lines.
 * Blank lines and lines beginning with "*" are skipped, and every other line must begin with
 * "PARAM" or the read stops and reports failure. Accepted lines are added, in file order, to the
 * list exposed by SetupInfo.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WinAppInfrastructure;
using System.Collections.Generic;

namespace RobotController
{
    /// <summary>
    /// Encapsulate the setup information that is loaded from a file
    /// </summary>
    class MothSetupFile : WinAppTextFile
    {
        public const string WHEEL_SETUP_FILE_LINE_PREFIX = "PARAM";
        const string WHEEL_SETUP_FILE_COMMENT_INDICATOR = "*";

        /// <summary>
        /// Nothing in this class clears this list, so repeated ReadFile calls add to what earlier
        /// calls stored.
        /// </summary>
        List<string> mlstSetupInfo = new List<string>();

        public MothSetupFile(string strFilename) : base(strFilename)
        {
        }

        public List<string> SetupInfo
        {
            get { return mlstSetupInfo; }
        }

        public override bool ReadFile()
        {
            bool boolFailed = false;

            // If the base read fails, parsing is skipped and the list is left unchanged.
            if (!base.ReadFile())
                return false;

            foreach (string strLine in LinesInFile)
            {
                // Skip blank lines
                if ( strLine == "" )
                    continue;

                // Comment lines start with an asterisk
                if ((strLine.StartsWith(WHEEL_SETUP_FILE_COMMENT_INDICATOR)))
                    continue;

                // Wheel setup lines start with 'PARAM'
                if ( !strLine.StartsWith(WHEEL_SETUP_FILE_LINE_PREFIX) )
                {
                    // Lines accepted before the bad line stay in the list even though false is
                    // returned; a line of only spaces also ends up here, since only an exact empty
                    // string counts as blank.
                    boolFailed = true;
                    break;
                }

                mlstSetupInfo.Add(strLine);
            }

            return !boolFailed;
        }
    }
}
