/*
 * Job that appends lines of text to a file, given either as a list or as one string. When an
 * engine executes it, the lines go to WinAppTextFile.AppendToFile, and a false result marks the
 * job failed.
 */
using System.Collections;

namespace WinAppInfrastructure{
	public class AppendToTextFileJob  : Job {
		private string mstrFileNameWithPath;
		private ArrayList marlLinesOfText;
		public AppendToTextFileJob(string strFileNameWithPath, ArrayList arlLinesOfText) {
			mstrFileNameWithPath = strFileNameWithPath;
			marlLinesOfText = arlLinesOfText;
		}
		public AppendToTextFileJob(string strFileNameWithPath, string strText) {
			// A single string is wrapped in a one-element list, so ExecuteJob handles both
			// constructors alike.
			marlLinesOfText = new ArrayList();
			marlLinesOfText.Add(strText);
			mstrFileNameWithPath = strFileNameWithPath;
		}
		public void Run() {
			Run(BusNode.BN_FILE_SYSTEM);
		}

		protected override void  ExecuteJob(Engine objCallingEngine) {
			WinAppTextFile objTextFile = 
			   new WinAppTextFile(mstrFileNameWithPath);
			mobjFailed.Value = ! objTextFile.AppendToFile(marlLinesOfText);
		}

		public override string Description {
			get {
				return ToString() + " "
					+ mstrFileNameWithPath;
			}//get
		}//get-Description
	}
}
