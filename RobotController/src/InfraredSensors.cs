/*
 * Engine that owns one IRSensors bank, created in its constructor, and passes ReadSensors calls
 * through to it.
 */
using WinAppInfrastructure;

namespace RobotController
{
  class InfraredSensors : Engine
  {
    private IRSensors mobjSensors;

    public InfraredSensors( string strName, BusNode enmMyNode ) : base( strName, enmMyNode )
    {
      mobjSensors = new IRSensors();
    }

    public void ReadSensors()
    {
      this.mobjSensors.ReadSensors();
    }
  }
}
