/*
 * Reads eight IR channels as a left group (0–3) and a right group (4–7) and reports which side is
 * stronger. ReadSensors latches the readings, then each SumSensors call reads its group, sends the
 * raw per-channel values in an IRReadingsMsg and returns a thresholded sum. The two sums make
 * exactly one of four flags true. Each flag fires its own signal, and the constructor links each
 * signal to a handler that sends the matching message.
 */
using WinAppInfrastructure;

namespace RobotController
{
  internal class IRSensors : SensorBankStub
  {
    /// <summary>
    /// A reading below this adds nothing to its group's sum, but it still appears unchanged in the
    /// IRReadingsMsg table.
    /// </summary>
    private const int MIN_READING = 10;
    private const int TOLERANCE = 40;

    private Signal mobjNoIREvent = new Signal();
    private Signal mobjIRLeftEvent = new Signal();
    private Signal mobjIRRightEvent = new Signal();
    private Signal mobjIRCenteredEvent = new Signal();

    public IRSensors()
    {
      this.mobjIRCenteredEvent.LinkHandler( OnIRCenteredEvent );
      this.mobjIRLeftEvent.LinkHandler( OnIRLeftEvent );
      this.mobjIRRightEvent.LinkHandler( OnIRRightEvent );
      this.mobjNoIREvent.LinkHandler( OnNoIREvent );
    }

    public void ReadSensors()
    {
      LatchReadings();
      int intLeftSum = SumSensors( 0, 4 );
      int intRightSum = SumSensors( 4, 4 );

      bool blnNoSignal = intLeftSum == 0 && intRightSum == 0;
      // Example: left 100 and right 50 gives 100 > 90, so left; left 80 and right 50 is within
      // tolerance, so centered.
      bool blnIRLeft = intLeftSum > intRightSum + TOLERANCE;
      bool blnIRRight = intRightSum > intLeftSum + TOLERANCE;
      bool blnIRCentered = !blnIRLeft && !blnIRRight && !blnNoSignal;

      mobjNoIREvent.FireIfTrue( blnNoSignal );
      mobjIRCenteredEvent.FireIfTrue( blnIRCentered );
      mobjIRLeftEvent.FireIfTrue( blnIRLeft );
      mobjIRRightEvent.FireIfTrue( blnIRRight );
    }

    private void OnNoIREvent( object objArg )  
    { 
      new NoIRMsg().Send(); 
    }

    private void OnIRCenteredEvent( object objArg )   
    { 
      new IRCenteredMsg().Send(); 
    }

    private void OnIRLeftEvent( object objArg )
    { 
      new IRLeftPredominatesMsg().Send(); 
    }

    private void OnIRRightEvent( object objArg )
    {
      new IRRightPredominatesMsg().Send();
    }

    private int SumSensors( int intStartingChan, int intCnt )
    {
      int sum = 0;

      System.Collections.Hashtable htReadings = new System.Collections.Hashtable();

      for( int intSensorCnt = 0; intSensorCnt < intCnt; intSensorCnt++ )
      {
        int ithSensorReading = GetReading( intStartingChan + intSensorCnt );
        // Keys are the absolute channel numbers, so the right group's table holds keys 4 to 7.
        htReadings.Add( intStartingChan + intSensorCnt, ithSensorReading );
        sum += ithSensorReading < MIN_READING ? 0 : ithSensorReading ;
      }

      (new IRReadingsMsg( htReadings )).Send();

      return sum;
    }
  }
}
