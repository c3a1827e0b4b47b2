/*
 * Job that reads a caller-supplied WinAppTextFile when executed and marks itself failed if
 * ReadFile returns false.
 */
namespace WinAppInfrastructure{
	public class ReadTextFileJob : Job {
		private WinAppTextFile mobjTextFile;

		public ReadTextFileJob(WinAppTextFile objTextFile) {
			mobjTextFile = objTextFile;
		}

		protected override void ExecuteJob(Engine objCallingEngine) {
			mobjFailed.Value = ! mobjTextFile.ReadFile();
		}

		public override string Description {
			get {
				return ToString() + " " + mobjTextFile.FileName;
			}
		}
	}
}
