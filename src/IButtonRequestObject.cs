/*
 * Extends the TORLANOR button interface with a Click event carrying ButtonStateChangedEventArgs.
 */
namespace MSDataSource.AddInViews
{
    using System;

    public interface IButtonRequestObject : TORLANOR.ThermaDataStudio.AddInViews.IButtonRequestObject
    {
        event EventHandler<ButtonStateChangedEventArgs> Click;
    }
}
