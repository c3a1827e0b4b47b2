/*
 * Bus message with no target, source or payload set.
 */
namespace WinAppInfrastructure{
	public class ShowAdditionalDebugMsg:LogicalMessage {
		public ShowAdditionalDebugMsg():base() {}
	}

}
