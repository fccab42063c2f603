namespace MSDataSource.AddInViews
{
    using System;

    /// <summary>
    /// Defines the event arguments that are passed into the event
    /// IMSDataSourceHost.ProbeDoubleClicked.
    /// </summary>
    public class ProbeDoubleClickedEventArgs : EventArgs
    {
        /// <summary>
        /// Values are stored without checks. Private setters make the arguments read-only to
        /// handlers.
        /// </summary>
        public ProbeDoubleClickedEventArgs(int probeID, int screenX, int screenY)
        {
            this.ProbeID = probeID;
            this.ScreenX = screenX;
            this.ScreenY = screenY;
        }
        /// <summary>
        /// Gets the probeID that was clicked.
        /// </summary>
        public int ProbeID { get; private set; }
        /// <summary>
        /// Gets the x-screen coordinate of the double-click that
        /// occured on the viewer's GUI.
        /// </summary>
        public int ScreenX { get; private set; }
        /// <summary>
        /// Gets the y-screen coordinate of the double-click that
        /// occured on the viewer's GUI.
        /// </summary>
        public int ScreenY { get; private set; }
    }
}
