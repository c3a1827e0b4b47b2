/*
 * Reads a text file into a list of lines and writes or appends lines to it. LinesInFile is kept as
 * the in-memory copy of what was last read or written. Each method reports failure by sending a
 * FileIOError and returning false rather than throwing.
 */
using System;
using System.Collections;
using System.IO;

namespace WinAppInfrastructure
{
    // implements core services involving text files

    public class WinAppTextFile
    {

        public WinAppTextFile(string strFileName)
        {
            mstrFileName = strFileName;
        }

        private string mstrFileName;

        public string FileName { get { return mstrFileName; } }

        public ArrayList LinesInFile { get { return marlLinesInFile; } }

        // read all the lines in a file

        public virtual bool ReadFile()
        {
            StreamReader stmStreamReader = null;
            try
            {
                stmStreamReader = new StreamReader(mstrFileName);
                string strContents = (stmStreamReader.ReadToEnd());
                stmStreamReader.Close();
                if (strContents == null) return true;

                // Splitting on '\n' alone leaves a '\r' at the end of each line of a CRLF file,
                // and text that ends in a newline gives a final empty string.
                string[] ayLines = strContents.Split(new char[] { '\n' });
                marlLinesInFile = new ArrayList(ayLines);
                return true;
            }
            catch (Exception e)
            {
                if (stmStreamReader != null) stmStreamReader.Close();
                new FileIOError("Failed reading file " + mstrFileName, e).Send();
                return false;
            }
        }

        // append lines to a text file
        //
        // returns true for success

        public virtual bool AppendToFile(ArrayList arlLines)
        {
            StreamWriter stmStreamWriter = null;
            try
            {
                stmStreamWriter = new StreamWriter(mstrFileName, true);
                WriteLines(stmStreamWriter, arlLines);
                stmStreamWriter.Close();
                // The appended lines are added to the cached list, which holds only these lines if
                // ReadFile was never called.
                marlLinesInFile.AddRange(arlLines);
                return true;
            }
            catch (Exception e)
            {
                // Closing here releases the file when the write fails partway through.
                if (stmStreamWriter != null) stmStreamWriter.Close();
                new FileIOError("Failed appending to file" + mstrFileName, e).Send();
                return false;
            }
        }

        // overwrite entire contents of file with the given lines

        public virtual bool WriteToFile(ArrayList arlLines)
        {
            StreamWriter stmStreamWriter = null;
            try
            {
                stmStreamWriter = new StreamWriter(mstrFileName, false);
                WriteLines(stmStreamWriter, arlLines);
                stmStreamWriter.Close();
                // A copy, so later changes to the caller's list do not reach LinesInFile.
                marlLinesInFile = new ArrayList(arlLines);
                return true;
            }
            catch (Exception e)
            {
                if (stmStreamWriter != null) stmStreamWriter.Close();
                new FileIOError("Failed writing to file" + mstrFileName, e).Send();
                return false;
            }
        }

        private void WriteLines(StreamWriter objWriter, ArrayList arlLines)
        {
            // Each item is cast to string, so a non-string item throws and ends in the caller's
            // catch. WriteLine ends each line with the platform newline, so on Windows ReadFile
            // later returns each line with a trailing '\r'.
            foreach (string strLine in arlLines)
            {
                objWriter.WriteLine(strLine);
            }
        }

        private ArrayList marlLinesInFile = new ArrayList();
    }
}
