namespace MSDataSource.AddInViews
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Threading;
    using System.Linq.Expressions;
    using TORLANOR.ThermaDataStudio.AddInViews;

    /// <summary>
    /// A toolbar or menu button offered by a data source. Property changes are raised on the
    /// internal _PropertyChanged event and forwarded to INotifyPropertyChanged.PropertyChanged, so
    /// observers of either event see the same property names.
    /// </summary>
    public class ButtonRequestObject : IButtonRequestObject, TORLANOR.ThermaDataStudio.AddInViews.IButtonRequestObject, INotifyPropertyChanged, IDisposable
    {
        private readonly Guid guid;
        private readonly MemoryStream icon;
        private readonly bool showString;
        private readonly bool showIcon;
        private string text;
        private readonly string category;
        private bool visible;
        protected bool enabled;
        private bool isChecked;
        protected string toolTipBodyText;
        private string toolTipFooterText;
        private bool toolTipFooterVisible;
        private string toolTipHeaderText;
        private bool toolTipHeaderVisible;
        private EventHandler<ButtonStateChangedEventArgs> clickHandler;
        private EventHandler<TORLANOR.ThermaDataStudio.AddInViews.PropertyChangedEventArgs> internalPropertyChangedHandler;

        public ButtonRequestObject(Guid guid
                                   , Image icon
                                   , bool isChecked
                                   , bool showString
                                   , bool showIcon
                                   , string text
                                   , string category
                                   , bool visible)
        {
            this.guid = guid;
            // A null icon leaves Icon null. Otherwise the image is copied as a BMP into a stream
            // held by this object, so the caller's Image is not needed afterwards.
            if (icon != null)
            {
                this.icon = new MemoryStream();
                icon.Save(this.icon, ImageFormat.Bmp);
            }
            this.isChecked = isChecked;
            this.showString = showString;
            this.showIcon = showIcon;
            this.text = text;
            this.category = category;
            this.visible = visible;
            // Enabled always starts true, since there is no constructor parameter for it.
            this.enabled = true;

            // Bridges every internal notification to PropertyChanged until Dispose removes this
            // handler again.
            this._PropertyChanged += NotifyOnRealPropertyChangedAsWell;
        }

        /// <summary>
        /// Lock-free add and remove: a new delegate list is built and swapped in with
        /// CompareExchange. The loop retries if another thread replaced the list in between, so no
        /// concurrent subscription is lost.
        /// </summary>
        public event EventHandler<ButtonStateChangedEventArgs> Click
        {
            add
            {
                EventHandler<ButtonStateChangedEventArgs> eventHandler = this.clickHandler;
                EventHandler<ButtonStateChangedEventArgs> expected;

                do
                {
                    expected = eventHandler;
                    EventHandler<ButtonStateChangedEventArgs> updated = (EventHandler<ButtonStateChangedEventArgs>)Delegate.Combine(expected, value);
                    eventHandler = Interlocked.CompareExchange<EventHandler<ButtonStateChangedEventArgs>>(ref this.clickHandler, updated, expected);
                }
                while (eventHandler != expected);
            }

            remove
            {
                EventHandler<ButtonStateChangedEventArgs> eventHandler = this.clickHandler;
                EventHandler<ButtonStateChangedEventArgs> expected;

                do
                {
                    expected = eventHandler;
                    EventHandler<ButtonStateChangedEventArgs> updated = (EventHandler<ButtonStateChangedEventArgs>)Delegate.Remove(expected, value);
                    eventHandler = Interlocked.CompareExchange<EventHandler<ButtonStateChangedEventArgs>>(ref this.clickHandler, updated, expected);
                }
                while (eventHandler != expected);
            }
        }

        #region PropertyChanged

        // This event is raised if the value of any property
        // on this object is changed.
        private PropertyChangedEventHandler propertyChangedHandler;

        /// <summary>
        /// Same compare-and-swap pattern as Click, over the standard PropertyChanged list.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler eventHandler = this.propertyChangedHandler;
                PropertyChangedEventHandler expected;

                do
                {
                    expected = eventHandler;
                    PropertyChangedEventHandler updated = (PropertyChangedEventHandler)Delegate.Combine(expected, value);
                    eventHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChangedHandler, updated, expected);
                }
                while (eventHandler != expected);
            }

            remove
            {
                PropertyChangedEventHandler eventHandler = this.propertyChangedHandler;
                PropertyChangedEventHandler expected;

                do
                {
                    expected = eventHandler;
                    PropertyChangedEventHandler updated = (PropertyChangedEventHandler)Delegate.Remove(expected, value);
                    eventHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChangedHandler, updated, expected);
                }
                while (eventHandler != expected);
            }
        }
        /// <summary>
        /// Translates the TORLANOR event arguments into the System.ComponentModel type and passes
        /// the original sender through unchanged.
        /// </summary>
        private void NotifyOnRealPropertyChangedAsWell(object sender, TORLANOR.ThermaDataStudio.AddInViews.PropertyChangedEventArgs e)
        {
            if (propertyChangedHandler != null)
            {
                propertyChangedHandler(sender, new global::System.ComponentModel.PropertyChangedEventArgs(e.PropertyName));
            }
        }
        #endregion

        /// <summary>
        /// Forwards a click to Click subscribers with sender and arguments unchanged. With no
        /// subscribers nothing happens.
        /// </summary>
        public void OnClick(object sender, ButtonStateChangedEventArgs e)
        {
            if (clickHandler != null)
            {
                clickHandler(sender, e);
            }
        }

        public Guid Guid
        {
            get { return guid; }
        }

        public MemoryStream Icon
        {
            get { return icon; }
        }

        public bool IsChecked
        {
            get { return isChecked; }
            // IsChecked, Visible and Enabled notify on every set, even when the value is
            // unchanged. The text and tool tip setters notify only on a real change. The lambda
            // must read a property of this directly, because Notify takes the name and the sender
            // from the expression tree.
            set 
            {
                isChecked = value;
                // Notify anyone listening that the 'IsChecked' property has changed.
                internalPropertyChangedHandler.Notify(() => this.IsChecked);
            }
        }

        public bool ShowString
        {
            get { return showString; }
        }

        public bool ShowIcon
        {
            get { return showIcon; }
        }

        /// <summary>
        /// For DButton this is the string displayed by the button.
        /// For button DClass objects this
        /// is the text of the object.
        /// </summary>
        public string Text
        {
            get { return text; }
            set
            {
                if (text != value)
                {
                    text = value;
                    // Notify anyone listening that the 'Text' property has changed.
                    internalPropertyChangedHandler.Notify(() => this.Text);
                }
            }
        }

        /// <summary>
        /// A string value used to categorise this button request object
        /// into certain types of button for display in ViewPipeline.
        /// Currently supported categorisations are as follows:
        ///    MDI - this button should be displayed in the MDI toolbar;
        ///    file - this button should be displayed in the 'File' menu.
        /// </summary>
        public string Category
        {
            // Fixed at construction. Any string is accepted here, including null.
            get { return category; }
        }

        /// <summary>
        /// If true, then
        /// the button should be made visible; if false it should be hidden.
        /// The visual properties of the button cannot be altered through
        /// this mechanism.
        /// </summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                // Notify anyone listening that the 'Visible' property has changed.
                internalPropertyChangedHandler.Notify(() => this.Visible);
            }
        }

        /// <summary>
        /// Gets or sets a flag controlling whether the button may be clicked
        /// enabled is true, then the button is enabled; if false, then the
        /// button should be disabled.  Buttons may not be clicked if they are
        /// disabled.  If enabled is true and Visible is false, then the button
        /// will not be shown.
        /// </summary>
        public virtual bool Enabled
        {
            // Virtual, with a protected field, so a subclass can override the accessors. An
            // override that does not call the base setter also raises no notification.
            get { return enabled; }
            set
            {
                enabled = value;
                // Notify anyone listening that the 'Enabled' property has changed.
                internalPropertyChangedHandler.Notify(() => this.Enabled);
            }
        }

        /// <summary>
        /// Gets or sets the image used in the tool tip - only used for
        /// MDI buttons
        /// </summary>
        public MemoryStream ToolTipBodyImage { get; set; }

        /// <summary>
        /// Gets or sets the text used in the tool tip (as an entirety, or
        /// the text to go into the text footer) - only used for
        /// MDI buttons
        /// </summary>
        public virtual string ToolTipBodyText
        {
            get { return toolTipBodyText; }
            set
            {
                if (toolTipBodyText != value)
                {
                    toolTipBodyText = value;
                    // Notify anyone listening that the 'ToolTipBodyText' property has changed.
                    internalPropertyChangedHandler.Notify(() => this.ToolTipBodyText);
                }
            }
        }

        /// <summary>
        /// Gets or sets the image used in the tool tip footer - only used for
        /// MDI buttons
        /// </summary>
        public MemoryStream ToolTipFooterImage { get; set; }

        /// <summary>
        /// Gets or sets the text used in the tool tip footer - only used for
        /// MDI buttons
        /// </summary>
        public string ToolTipFooterText
        {
            get
            {
                return toolTipFooterText;
            }
            set
            {
                if (toolTipFooterText != value)
                {
                    toolTipFooterText = value;
                    // Notify anyone listening that the 'ToolTipFooterText' property has changed.
                    internalPropertyChangedHandler.Notify(() => this.ToolTipFooterText);
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the footer part of the tool tip is visible
        /// - only used for MDI buttons
        /// </summary>
        public bool ToolTipFooterVisible
        {
            get
            {
                return toolTipFooterVisible;
            }
            set
            {
                if (toolTipFooterVisible != value)
                {
                    toolTipFooterVisible = value;
                    // Notify anyone listening that the 'ToolTipFooterVisible' property has changed.
                    internalPropertyChangedHandler.Notify(() => this.ToolTipFooterVisible);
                }
            }
        }

        /// <summary>
        /// Gets or sets the text used in the tool tip header - only used for
        /// MDI buttons
        /// </summary>
        public string ToolTipHeaderText
        {
            get
            {
                return toolTipHeaderText;
            }
            set
            {
                if (toolTipHeaderText != value)
                {
                    toolTipHeaderText = value;
                    // Notify anyone listening that the 'ToolTipHeaderText' property has changed.
                    internalPropertyChangedHandler.Notify(() => this.ToolTipHeaderText);
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the header part of the tool tip is visible
        /// - only used for MDI buttons
        /// </summary>
        public bool ToolTipHeaderVisible
        {
            get
            {
                return toolTipHeaderVisible;
            }
            set
            {
                if (toolTipHeaderVisible != value)
                {
                    toolTipHeaderVisible = value;
                    // Notify anyone listening that the 'ToolTipHeaderVisible' property has changed.
                    internalPropertyChangedHandler.Notify(() => this.ToolTipHeaderVisible);
                }
            }
        }
        /// <summary>
        /// Same compare-and-swap pattern as Click. Setters raise this event first, and the
        /// constructor's bridge relays it to PropertyChanged.
        /// </summary>
        public event EventHandler<TORLANOR.ThermaDataStudio.AddInViews.PropertyChangedEventArgs> _PropertyChanged
        {
            add
            {
                EventHandler<TORLANOR.ThermaDataStudio.AddInViews.PropertyChangedEventArgs> eventHandler = this.internalPropertyChangedHandler;
                EventHandler<TORLANOR.ThermaDataStudio.AddInViews.PropertyChangedEventArgs> expected;

                do
                {
                    expected = eventHandler;
                    EventHandler<TORLANOR.ThermaDataStudio.AddInViews.PropertyChangedEventArgs> updated = (EventHandler<TORLANOR.ThermaDataStudio.AddInViews.PropertyChangedEventArgs>)Delegate.Combine(expected, value);
                    eventHandler = Interlocked.CompareExchange<EventHandler<TORLANOR.ThermaDataStudio.AddInViews.PropertyChangedEventArgs>>(ref this.internalPropertyChangedHandler, updated, expected);
                }
                while (eventHandler != expected);
            }

            remove
            {
                EventHandler<TORLANOR.ThermaDataStudio.AddInViews.PropertyChangedEventArgs> eventHandler = this.internalPropertyChangedHandler;
                EventHandler<TORLANOR.ThermaDataStudio.AddInViews.PropertyChangedEventArgs> expected;

                do
                {
                    expected = eventHandler;
                    EventHandler<TORLANOR.ThermaDataStudio.AddInViews.PropertyChangedEventArgs> updated = (EventHandler<TORLANOR.ThermaDataStudio.AddInViews.PropertyChangedEventArgs>)Delegate.Remove(expected, value);
                    eventHandler = Interlocked.CompareExchange<EventHandler<TORLANOR.ThermaDataStudio.AddInViews.PropertyChangedEventArgs>>(ref this.internalPropertyChangedHandler, updated, expected);
                }
                while (eventHandler != expected);
            }
        }
        /// <summary>
        /// Raises _PropertyChanged with a name given as a plain string and skips the expression
        /// lookup in Notify. The bridge still relays it to PropertyChanged. The name is not checked
        /// against real properties.
        /// </summary>
        protected void On_PropertyChanged(string e)
        {
            if (internalPropertyChangedHandler != null)
            {
                internalPropertyChangedHandler(this, new TORLANOR.ThermaDataStudio.AddInViews.PropertyChangedEventArgs(e));
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
          
        /// <summary>
        /// Only detaches the PropertyChanged bridge. After that, changes still raise
        /// _PropertyChanged, but PropertyChanged subscribers no longer hear of them. Calling it
        /// twice does no harm, since removing an absent handler leaves the list unchanged.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            _PropertyChanged -= NotifyOnRealPropertyChangedAsWell;
        }

        #endregion
    }
}
