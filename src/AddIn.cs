using System;
using System.Collections.Generic;
using System.AddIn.Pipeline;

namespace MSDataSource.AddInViews
{
    /// <summary>
    /// Instantiates all possible screen reading objects. This class can
    /// be inherited from in order to inherit and expand on the basic
    /// functionality of these objects.
    /// </summary>
    [AddInBase()]
    public interface IMSDataSource
    {
        bool InhibitReadings { get; set; }
        string Name { get;  } 
        IList<IOptionsPage> OptionsPages { get;  }
        IList<SupportedFileTypes> supportedFileTypes { get; }
        Version Version { get; }
        IList<IButtonRequestObject> Buttons { get; }
        LoadForPreviewReturnType LoadForPreview(string filename);
        void OpenFile(string Filename);
        void ButtonStateChangeOccured(Guid buttonID, bool newState);
        void Dispose();
        void DeviceChange(IntPtr hWnd, IntPtr lParam, int msg, IntPtr wParam);
        bool InitialiseDataSource(IMSDataSourceHost host, bool runOnStart, UnitsType currentUnits);
        void UpdateProbeInformation(int probeID, string probeName, decimal highLimit, decimal lowLimit, decimal offset);
        bool ShouldOpenBlankDocument();
    }


    /// <summary>
    /// Data type used for listing file types which are supported by the
    /// data source
    /// </summary>
    public class SupportedFileTypes
    {
        /// <summary>
        /// Both fields start null, and nothing here checks them.
        /// </summary>
        public SupportedFileTypes()
        {
        }
        /// <summary>
        /// A description of the file type; for example '*.svx files'
        /// </summary>
        public string Description;
        /// <summary>
        /// The extension (including the full-stop or wildcard) for
        /// a file that this implementation supports.
        /// </summary>
        public string Extension;

    }

    /// <summary>
    /// Indicates the type of probe based upon the units it gets its
    /// readings in. This can be used (for example) to determine
    /// whether to convert the displayed values when the user clicks on
    /// a 'change units' button.
    /// </summary>
    public enum ProbeTypeClass
    {
        /// <summary>
        /// The negative special items count as displayable, just like their plain counterparts.
        /// </summary>
        SpecialItemVoltage = -3,
        SpecialItemHumidity = -2,
        SpecialItemTemperature = -1,
        Unknown = 0,
        Temperature = 1,
        Humidity = 2,
        Voltage = 3,
        TemperatureDoNotDisplay = 4    // Probe attached to USBLog 4 in single probe mode!
    }

    public static class ProbeTypeClassExtensions
    {
        /// <summary>
        /// Only Unknown and TemperatureDoNotDisplay are hidden. Any value outside the enum, such as
        /// (ProbeTypeClass)9, falls to the default and counts as displayable.
        /// </summary>
        public static bool IsDisplayable(this ProbeTypeClass value)
        {
            switch (value)
            {
                case ProbeTypeClass.SpecialItemVoltage:
                case ProbeTypeClass.SpecialItemHumidity:
                case ProbeTypeClass.SpecialItemTemperature:
                case ProbeTypeClass.Temperature:
                case ProbeTypeClass.Humidity:
                case ProbeTypeClass.Voltage:
                    return true;
                case ProbeTypeClass.Unknown:
                case ProbeTypeClass.TemperatureDoNotDisplay:
                    return false;
                default:
                    return true;
            }
        }
    }

    public class LoadForPreviewReturnType
    {
        public LoadForPreviewReturnType(IList<IHistoricReading> readings, string additionalInformation)
        {
            // Both values are stored as given, null included. Readings keeps the caller's list
            // rather than a copy, so later changes to that list show through.
            Readings = readings;
            AdditionalInformation = additionalInformation;
        }

        public IList<IHistoricReading> Readings { get; private set; }
        public string AdditionalInformation { get; private set; }        
    }
}
