namespace TORLANOR.ThermaDataStudio.AddInViews
{
    /// <summary>
    /// Defines the event arguments that are passed into the event
    /// IButtonRequestObject._PropertyChanged: the name of the property that changed.
    /// </summary>
    public class PropertyChangedEventArgs : MSDataSource.AddInViews.PropertyChangedEventArgs
    {
        /// <summary>
        /// Creates a new instance for the property of the given name.
        /// </summary>
        public PropertyChangedEventArgs(string value)
            : base(value)
        {
        }
    }
}
