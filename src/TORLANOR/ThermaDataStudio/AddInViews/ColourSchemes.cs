namespace TORLANOR.ThermaDataStudio.AddInViews
{
    /// <summary>
    /// The colour scheme that the host returns through
    /// IMSDataSourceHost.GetCurrentColourScheme for the graph display.
    /// </summary>
    public enum ColourSchemes
    {
    }
}
