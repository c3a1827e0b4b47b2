/*
 * Moth state for fatal errors. Its constructor links it to the error engine's debilitating-error
 * signal. The handler casts the signal argument to WinAppError, shuts the program down, shows the
 * error, and then enters the closing state.
 */
using WinAppInfrastructure;

namespace RobotController
{
  class MothStateDebilitated : MothState
  {
#region Constructors

    public MothStateDebilitated()
    {
      ErrorEngine.DebilitatingError.LinkHandler( new Signal.SignalEventHandler( this.OnDebilitatingError ) );      
    }

#endregion

#region Event Handling Methods

    private void OnDebilitatingError( object arg )
    {
      EnterMothState( (WinAppError)arg );
    }

#endregion

#region Other Methods

    protected void EnterMothState( WinAppError objErr )
    {
      WinAppProgramControl.Shutdown();
      objErr.Show();
      MothStates.EnterClosingState();
    }

#endregion
  }
}
