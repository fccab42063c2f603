namespace MSDataSource.AddInViews
{
    using System;

    /// <summary>
    /// Defines the event arguments that are passed into the event
    /// IMSDataSourceHost.ApplicationWideDisplayFormatChanged.
    /// </summary>
    public class DisplayFormatEventArgs : EventArgs
    {
        /// <summary>
        /// Creates a new instance of the DisplayFormatEventArgs class
        /// </summary>
        /// <param name="noDP">the number of decimal places</param>
        /// <param name="units">the type of units to use</param>
        public DisplayFormatEventArgs(int noDP, UnitsType units)
        {
            // Neither value is checked. A negative number of places, or UnitsType.Unknown, is
            // stored as given, and both can be changed after construction.
            noDecimalPlaces = noDP;
            unitsToUse = units;
        }
        /// <summary>
        /// Gets or sets the number of decimal places to use
        /// when formatting data
        /// </summary>
        public int noDecimalPlaces { get; set; }
        /// <summary>
        /// Gets or sets the type of units to use when formatting
        /// and displaying data
        /// </summary>
        public UnitsType unitsToUse { get; set; }
    }
}
