namespace MSDataSource.AddInViews
{
    using System;

    /// <summary>
    /// Shares its name with the TORLANOR and System.ComponentModel types, hence the full names used
    /// in ButtonRequestObject.
    /// </summary>
    public class PropertyChangedEventArgs : EventArgs
    {
        public PropertyChangedEventArgs(string value)
        {
            PropertyName = value;
        }

        public string PropertyName
        {
            get;
            private set;
        }
    }
}
