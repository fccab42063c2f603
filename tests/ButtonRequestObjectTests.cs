/*
 * Checks ButtonRequestObject as a host sees it. The icon is kept as BMP bytes. Each property
 * change reaches the INotifyPropertyChanged event and then _PropertyChanged, with the button as
 * sender. Dispose stops only the first of these, and OnClick hands its own sender and arguments to
 * Click subscribers. Two nested classes stand in for the host's click arguments and for a derived
 * button that can raise a change under any name.
 */
namespace MSDataSource.AddInViews.Tests
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using Xunit;

    public class ButtonRequestObjectTests
    {
        /// <summary>
        /// Plays the host, which makes the click arguments.
        /// </summary>
        private class HostClickArgs : ButtonStateChangedEventArgs
        {
            public override Guid ButtonId { get { return Guid.Empty; } }
            public override bool NewState { get { return true; } }
            public override Guid ControlId { get { return Guid.Empty; } }
            public override Guid DocumentId { get { return Guid.Empty; } }
        }

        /// <summary>
        /// Plays a data source's button that raises a change by name.
        /// </summary>
        private class NamedChangeButton : ButtonRequestObject
        {
            public NamedChangeButton() : base(Guid.NewGuid(), null, false, true, false, "text", "MDI", true) { }
            /// <summary>
            /// Being derived lets Raise reach the protected On_PropertyChanged, which takes any
            /// name, such as Category, which has no setter.
            /// </summary>
            public void Raise(string name) { this.On_PropertyChanged(name); }
        }

        private static ButtonRequestObject NewButton(Image icon)
        {
            return new ButtonRequestObject(Guid.NewGuid(), icon, false, true, true, "text", "MDI", true);
        }

        [Fact]
        public void IconIsCopiedAsBmpAndNullLeavesItNull()
        {
            using (var bitmap = new Bitmap(2, 2))
            {
                byte[] icon = NewButton(bitmap).Icon.ToArray();
                // A BMP stream begins with the bytes 'B' and 'M', so reading the first two as
                // chars shows the icon was saved in that format.
                Assert.Equal("BM", new string(new[] { (char)icon[0], (char)icon[1] }));
            }
            Assert.Null(NewButton(null).Icon);
        }

        [Fact]
        public void ChangesReachBothEventsWithNameAndSenderUntilDispose()
        {
            var button = new NamedChangeButton();
            var heard = new List<string>();
            button._PropertyChanged += (s, e) => { Assert.Same(button, s); heard.Add("_" + e.PropertyName); };
            ((INotifyPropertyChanged)button).PropertyChanged += (s, e) => { Assert.Same(button, s); heard.Add(e.PropertyName); };

            // Assigning the current value still raises IsChecked, so this setter does not skip an
            // unchanged value.
            button.IsChecked = button.IsChecked;
            button.Text = button.Text;
            button.Text = "changed";
            button.Raise("Category");
            // The two Text assignments yield one pair, so one of them raises nothing; each pair
            // lists the INotifyPropertyChanged name first, so that event fires before
            // _PropertyChanged.
            Assert.Equal(new[] { "IsChecked", "_IsChecked", "Text", "_Text", "Category", "_Category" }, heard);

            heard.Clear();
            // After Dispose the INotifyPropertyChanged handler hears nothing while
            // _PropertyChanged still reaches its handler, so only the underscored name is
            // recorded.
            button.Dispose();
            button.Text = "after dispose";
            Assert.Equal(new[] { "_Text" }, heard);
        }

        [Fact]
        public void OnClickHandsSubscribersTheSenderAndArgs()
        {
            var button = NewButton(null);
            // With no Click subscribers, OnClick must return without throwing.
            button.OnClick(this, new HostClickArgs());

            var sender = new object();
            var args = new HostClickArgs();
            object heardSender = null;
            ButtonStateChangedEventArgs heardArgs = null;
            button.Click += (s, e) => { heardSender = s; heardArgs = e; };
            button.OnClick(sender, args);
            Assert.Same(sender, heardSender);
            // Same rather than Equal: OnClick forwards the very sender and arguments it was given,
            // not copies.
            Assert.Same(args, heardArgs);
        }
    }
}
