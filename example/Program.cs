namespace Example
{
    using System;
    using System.Drawing;
    using MSDataSource.AddInViews;
    using MSDataViewer.AddInViews;

    /// <summary>
    /// Uses the add-in views as a data source and its host do, and prints what happens.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The click arguments, which the host makes.
        /// </summary>
        private class HostClickArgs : ButtonStateChangedEventArgs
        {
            private readonly Guid buttonId;

            public HostClickArgs(Guid buttonId)
            {
                this.buttonId = buttonId;
            }

            public override Guid ButtonId { get { return this.buttonId; } }
            public override bool NewState { get { return true; } }
            public override Guid ControlId { get { return Guid.Empty; } }
            public override Guid DocumentId { get { return Guid.Empty; } }
        }

        public static void Main()
        {
            // A data source offers a button with a small icon.
            ButtonRequestObject button;
            using (var icon = new Bitmap(16, 16))
            {
                button = new ButtonRequestObject(Guid.NewGuid(), icon, false, true, true, "Start", "MDI", true);
            }
            Console.WriteLine("Icon: {0} bytes of BMP", button.Icon.Length);

            // The host listens to the button.
            button.PropertyChanged += (sender, e) => Console.WriteLine(
                "PropertyChanged: {0} = {1}", e.PropertyName, sender.GetType().GetProperty(e.PropertyName).GetValue(sender));
            button.Click += (sender, e) => Console.WriteLine(
                "Click: button {0}, new state {1}, sender {2}", e.ButtonId, e.NewState, sender);

            button.Text = "Stop";
            button.Text = "Stop";
            button.IsChecked = true;

            // The host hands a click to the button.
            button.OnClick("host", new HostClickArgs(button.Guid));

            foreach (ProbeTypeClass probe in new[] { ProbeTypeClass.Unknown, ProbeTypeClass.Temperature, ProbeTypeClass.TemperatureDoNotDisplay, ProbeTypeClass.SpecialItemHumidity })
            {
                Console.WriteLine("IsDisplayable({0}) = {1}", probe, probe.IsDisplayable());
            }

            Console.WriteLine("Trace level: {0}", TraceExtensions.Level);
            button.Dispose();
        }
    }
}
