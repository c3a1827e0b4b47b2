namespace WinAppInfrastructure
{
    /// <summary>
    /// Set the targeted form's cursor to the desired cursor (busy or not busy).
    /// </summary>
    public class SetCursorMsg : LogicalMessage
    {
        /// <summary>
        /// Cursor lives in Payload, so the Cursor property casts it back for the handler.
        /// </summary>
        public SetCursorMsg(BusNode enmTargetBusNode, System.Windows.Forms.Cursor cursor)
        {
            TargetNode = enmTargetBusNode;
            Payload = cursor;
        }

        public System.Windows.Forms.Cursor Cursor
        {
            get { return (System.Windows.Forms.Cursor) Payload; }
        }
    }
}
