namespace MSDataSource.AddInViews
{
    using System;

    /// <summary>
    /// Defines the event arguments that are passed into the event
    /// IButtonRequestObject.Click.  This class contains both
    /// isolated information about the button that was clicked,
    /// and information that ties the button into an overall GUI
    /// context (control ID and document ID), so that the data source
    /// can sensibly access the part of the GUI that was clicked.
    /// </summary>
    public abstract class ButtonStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the Guid allocated to the button that was clicked.
        /// </summary>
        public abstract Guid ButtonId { get; }

        /// <summary>
        /// Gets the new checked-state of the button.
        /// </summary>
        public abstract bool NewState { get; }

        /// <summary>
        /// Gets the Guid of the toolstrip in which the button
        /// was clicked - you can use this guid to directly access any
        /// data stores associated with the toolstrip in which
        /// the button was located
        /// </summary>
        public abstract Guid ControlId { get; }

        /// <summary>
        /// Gets the Guid of the document in which the button
        /// was located - you can use this guid to directly access any
        /// data stores associated with the document in which
        /// the button was located
        /// </summary>
        public abstract Guid DocumentId { get; }
    }
}
