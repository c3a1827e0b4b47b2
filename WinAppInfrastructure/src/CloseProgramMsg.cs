/*
 * Bus message with no target, source or payload set.
 */
namespace WinAppInfrastructure{
	public class CloseProgramMsg : LogicalMessage {
			public CloseProgramMsg() {}
	}
}
