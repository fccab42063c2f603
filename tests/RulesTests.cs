/*
 * Checks three static rules: the Notify extension on a property-changed handler, which probe types
 * IsDisplayable hides, and how TraceExtensions.Level reads the Trace value under the registry key
 * rk.
 */
namespace MSDataSource.AddInViews.Tests
{
    using System;
    using MSDataViewer.AddInViews;
    using Xunit;

    public class RulesTests
    {
        [Fact]
        public void NotifyRaisesNothingForAnotherLambdaShapeOrANullHandler()
        {
            int raised = 0;
            EventHandler<TORLANOR.ThermaDataStudio.AddInViews.PropertyChangedEventArgs> handler = (s, e) => raised++;
            // The lambda returns a constant rather than a member, so Notify finds no property to
            // name and raises nothing.
            handler.Notify(() => 5);
            Assert.Equal(0, raised);

            handler = null;
            // Notify is an extension method, so it can be called on a null handler; the test
            // passes if it does not throw.
            handler.Notify(() => raised);
        }

        [Fact]
        public void OnlyUnknownAndTemperatureDoNotDisplayAreHidden()
        {
            Assert.False(ProbeTypeClass.Unknown.IsDisplayable());
            Assert.False(ProbeTypeClass.TemperatureDoNotDisplay.IsDisplayable());
            // The cast (ProbeTypeClass)9 shows that a plain number also counts as displayable,
            // since only two values are hidden.
            foreach (ProbeTypeClass shown in new[] { ProbeTypeClass.SpecialItemVoltage, ProbeTypeClass.SpecialItemHumidity, ProbeTypeClass.SpecialItemTemperature, ProbeTypeClass.Temperature, ProbeTypeClass.Humidity, ProbeTypeClass.Voltage, (ProbeTypeClass)9 })
            {
                Assert.True(shown.IsDisplayable(), shown.ToString());
            }
        }

        [Fact]
        public void TraceLevelReadsTheRegistryValue()
        {
            TraceExtensions.TraceLevel first = TraceExtensions.Level;
            try
            {
                TraceExtensions.rk.DeleteValue("Trace", false);
                // With the value deleted, Level falls back to Unknown.
                Assert.Equal(TraceExtensions.TraceLevel.Unknown, TraceExtensions.Level);
                TraceExtensions.rk.SetValue("Trace", 3);
                Assert.Equal(TraceExtensions.TraceLevel.DataBinding, TraceExtensions.Level);
                TraceExtensions.rk.SetValue("Trace", "3");
                // The same number stored as a string gives Unknown, so Level maps only a numeric
                // registry value.
                Assert.Equal(TraceExtensions.TraceLevel.Unknown, TraceExtensions.Level);
            }
            finally
            {
                // Deleting the value leaves the key in the missing-value case, where Level reads
                // Unknown.
                TraceExtensions.rk.DeleteValue("Trace", false);
            }
        }
    }
}
