namespace TORLANOR.ThermaDataStudio.AddInViews
{
    using System;
    using System.IO;

    /// <summary>
    /// The base button contract: the state of a toolbar or menu button that a data source offers
    /// through IMSDataSource.Buttons, and the event that reports each change of it.
    /// </summary>
    public interface IButtonRequestObject
    {
        /// <summary>
        /// Gets the Guid that identifies the button.
        /// </summary>
        Guid Guid { get; }

        /// <summary>
        /// Gets the button's image as a BMP, or null where it has none.
        /// </summary>
        MemoryStream Icon { get; }

        /// <summary>
        /// Gets or sets the checked-state of the button.
        /// </summary>
        bool IsChecked { get; set; }

        /// <summary>
        /// Gets whether the button shows its text.
        /// </summary>
        bool ShowString { get; }

        /// <summary>
        /// Gets whether the button shows its icon.
        /// </summary>
        bool ShowIcon { get; }

        /// <summary>
        /// Gets or sets the text of the button.
        /// </summary>
        string Text { get; set; }

        /// <summary>
        /// Gets the category that places the button, such as MDI or file.
        /// </summary>
        string Category { get; }

        /// <summary>
        /// Gets or sets whether the button is shown.
        /// </summary>
        bool Visible { get; set; }

        /// <summary>
        /// Gets or sets whether the button may be clicked.
        /// </summary>
        bool Enabled { get; set; }

        /// <summary>
        /// Gets or sets the image used in the tool tip.
        /// </summary>
        MemoryStream ToolTipBodyImage { get; set; }

        /// <summary>
        /// Gets or sets the text used in the tool tip.
        /// </summary>
        string ToolTipBodyText { get; set; }

        /// <summary>
        /// Gets or sets the image used in the tool tip footer.
        /// </summary>
        MemoryStream ToolTipFooterImage { get; set; }

        /// <summary>
        /// Gets or sets the text used in the tool tip footer.
        /// </summary>
        string ToolTipFooterText { get; set; }

        /// <summary>
        /// Gets or sets whether the tool tip footer is visible.
        /// </summary>
        bool ToolTipFooterVisible { get; set; }

        /// <summary>
        /// Gets or sets the text used in the tool tip header.
        /// </summary>
        string ToolTipHeaderText { get; set; }

        /// <summary>
        /// Gets or sets whether the tool tip header is visible.
        /// </summary>
        bool ToolTipHeaderVisible { get; set; }

        /// <summary>
        /// Raised with the name of each property that changes.
        /// </summary>
        event EventHandler<PropertyChangedEventArgs> _PropertyChanged;
    }
}
