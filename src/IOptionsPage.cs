namespace MSDataSource.AddInViews
{
    /// <summary>
    /// An options page that a data source offers to the host through
    /// IMSDataSource.OptionsPages.
    /// </summary>
    public interface IOptionsPage
    {
    }
}
