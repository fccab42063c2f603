namespace MSDataSource.AddInViews
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.IO;
    using TORLANOR.ThermaDataStudio.AddInViews;
    using System.Collections.Generic;

    /// <summary>
    /// An enumerated value to represent the units of the displayed
    /// data for instruments
    /// </summary>
    public enum UnitsType
    {
        /// <summary>
        /// An invalid value for UnitsType
        /// </summary>
        Unknown,
        /// <summary>
        /// If units are set to Centigrade
        /// </summary>
        DegreesC,
        /// <summary>
        /// If units are set to Fahrenheit
        /// </summary>
        DegreesF,
        /// <summary>
        /// If units are set to Kelvin
        /// </summary>
        Kelvin,
        /// <summary>
        /// Units are humidity
        /// </summary>
        Humidity,
        /// <summary>
        /// Units are voltage
        /// </summary>
        Voltage
    }

    /// <summary>
    /// Describes the display format returned by the host through
    /// RequestDisplayFormat
    /// </summary>
    public interface IMSReadingFormat
    {
        /// <summary>
        /// Gets whether the values being used by this host are units
        /// or something other than units (for example, humidity)
        /// </summary>
        string Units { get; }
        /// <summary>
        /// Gets the number of decimal places used by this host
        /// </summary>
        int NumberOfDecimalPlaces { get; }
        /// <summary>
        /// Gets the indication of what units (Celsius, kelvin, etc)
        /// that readings from the data source are in
        /// </summary>
        UnitsType UnitsAsEnum { get; }
        /// <summary>
        /// Converts a raw reading from probeID
        /// units to the units being used by the host.
        /// Use this method when converting values for
        /// instruments other than USBLogs.
        /// </summary>
        decimal ConvertReading(ProbeTypeClass probeID, decimal reading, bool convertToSelectedUnits);
        /// <summary>
        /// Converts a raw reading from probeID
        /// units to the units being used by the host as either a true reading or a difference.
        /// Use this method when converting values for
        /// instruments other than USBLogs.
        /// </summary>
        decimal ConvertReading(ProbeTypeClass probeID, decimal reading, bool convertToSelectedUnits, bool isOffset);
        /// <summary>
        /// Formats a reading as a string ready for display.
        /// This method will always display using the currently
        /// configured formatting information for the GUI.
        /// The probeIDs are the indexes (type of probe) returned by
        /// RequestDisplayFormat (q.v.)
        /// </summary>
        string FormatForDisplay(int probeID, decimal reading, bool convert);
        /// <summary>
        /// Formats a reading as a string ready for display.
        /// This method will always display using the currently
        /// configured formatting information for the GUI.
        /// The serial number passed in must be formatted for use with USBLogs1-7,
        /// moreover this implementation will only work with MSDataLoggers (USBLogs8 onwards).
        /// </summary>
        string FormatForDisplay(string serialNo, decimal reading, bool convert, bool isOffset);
    }
    /// <summary>
    /// Describes the display format returned by the host through
    /// RequestDisplayFormat2
    /// </summary>
    public interface IMSReadingFormat2 : IMSReadingFormat
    {
        /// <summary>
        /// Formats a reading as a string ready for display.
        /// This method will always display using the currently
        /// configured formatting information for the GUI.
        /// The probeIDs are the indexes (type of probe) returned by
        /// RequestDisplayFormat (q.v.)
        /// </summary>
        string FormatForDisplay(int probeID, decimal reading, bool convert, bool isOffset);
    }

    /// <summary>
    /// Description of a historic reading to be added to the probe.
    /// </summary>
    public interface IHistoricReading
    {
        /// <summary>
        /// The probeID (as returned by SignalProbeAddition) that
        /// uniquely identifies the instrument.
        /// </summary>
        int probeID { get; set; }
        /// <summary>
        /// The raw value of this reading in the units specific
        /// to the probe.
        /// </summary>
        decimal reading { get; set; }
        /// <summary>
        /// The date/time at which this reading was taken.
        /// </summary>
        System.DateTime timeOfReading { get; set; }
    }

    /// <summary>
    /// Describes the interface that the host provides to data sources.
    /// </summary>
    public interface IMSDataSourceHost
    {
        /// <summary>
        /// Obtains the current application-wide display format
        /// </summary>
        IMSReadingFormat RequestDisplayFormat();


        /// <summary>
        /// Gets a new ID for the specified instrument type as well as notifying the
        /// viewer host of the renderable formatting of the instrument.
        /// - name - the name of the instrument type
        /// - image - an image representing the instrument type
        /// - maxNoDecimalPlacesToShow - the upper limit on the number of decimal
        /// places that readable from the instrument
        /// - viewerMayAlterTrim - if true, the viewer is allowed to respond to
        /// user changes of the trim
        /// - viewerMayAlterAlarmLimits - if true, the viewer is allowed to respond to
        /// changes in the alarm limits
        /// - isGuaranteedSimultaneous - if true, the Viewer Host is guaranteed to
        /// receive simultaneous readings from all probes that have this type
        /// - viewerMayAlterName - if true, the data source is ok with the Viewer
        /// allowing the user to alter the name of the instrument
        /// - maxInput - the value determined by the data source as the high limit for this probe
        /// - minInput - the value determined by the data source as the low limit for this probe
        /// </summary>
        int SignalNewProbeType(string name, MemoryStream image, int maxNoDecimalPlacesToShow, bool viewerMayAlterTrim, bool viewerMayAlterAlarmLimits, bool isGuaranteedSimultaneous, bool viewerMayAlterName, decimal maxInput, decimal minInput);

        /// <summary>
        /// Inform the Host of the current battery percentage of a probe
        /// </summary>
        void SignalBatteryLevel(int probeID, int level);

        /// <summary>
        /// Inform the Host of the current signal strength of a probe
        /// </summary>
        void SignalSignalStrength(int probeID, int strength);

        /// <summary>
        /// Notifies the host of the presence of a new reading
        /// probeID is the probe ID returned by SignalProbeAddition
        /// </summary>
        bool SignalNewReading(decimal reading, DateTime time, int probeID);

        /// <summary>
        /// Notifies the host of a newly attatched instrument
        /// </summary>
        /// <returns>a probe ID unique to the new probe</returns>
        /// <remarks>if SignalNewProbeType has not previously been
        /// invoked to signal the presence of the type (name) of the instrument,
        /// this method will do so using fixed values for the formatting
        /// of readings (this should not be used much except for prototyping
        /// data sources)</remarks>
        int SignalProbeAddition(int probeType, string serialNumber, DateTime lastCalibrationDate, int probeTypeClass);

        /// <summary>
        /// Notifies the host that an instrument's probe ID is no longer valid
        /// </summary>
        /// <returns>true if the probe was found, otherwise false</returns>
        bool SignalProbeRemoval(int probeID);

        /// <summary>
        /// Updates the probe with the high and low limits and trim
        /// required to determine the colour status of a reading
        /// </summary>
        /// <param name="probeID">The probe of interest</param>
        void UpdateProbeInformation(int probeID, decimal highLimit, decimal lowLimit, decimal trim, DateTime trimmedAt);

        /// <summary>
        /// Updates the probe with its new name (this is optional and may not
        /// be supported by the data source)
        /// </summary>
        /// <param name="probeID">The probe of interest</param>
        /// <param name="newName">the new name of the probe</param>
        void UpdateProbeName(int probeID, string newName);

        /// <summary>
        /// Returns a colour scheme to be used by the graph display
        /// </summary>
        ColourSchemes GetCurrentColourScheme();

        /// <summary>
        /// Gets the colour to use for the options screen gradient
        /// </summary>
        long GetOptionsGradientColour();

        /// <summary>
        /// On file opening, raised the start of appended data. Any further readings signaled
        /// (via SignalNewReading) should be considered to have occurred later in time than
        /// the readings being loaded/madded.
        /// </summary>
        bool MassAddHistoricData(IList<IHistoricReading> historicData);

        /// <summary>
        /// On file opening, raised the start of appended data for a currently empty MS Data Viewer
        /// Document. Any further readings signaled (via SignalNewReading) should be considered to
        /// have occurred later in time than the readings being loaded/madded at this time. Override
        /// the mass add functionality which causes the viewer host to perform some potentially
        /// expensive document validation.
        /// </summary>
        bool MassAddHistoricDataNewFile(IList<IHistoricReading> historicData, string filename, string settings);

        /// <summary>
        /// Retrieves the handle of the MainWindow BEWARE!!! THIS IS FOR WIN32 API CALLS ONLY - IT SHOULD
        /// NOT BE USED TO SET PARENT HANDLES FOR DIALOG BOXES.
        /// </summary>
        IntPtr GetHandle();

        /// <summary>
        /// Allows progress to be sent back to the viewer
        /// </summary>
        /// <param name="showProgress">Whether the progressbar should be shown</param>
        /// <param name="position">The relative position of the bar</param>
        /// <param name="maximum">The maximum (100% position) of the progress bar</param>
        void UpdateProgress(bool showProgress, int position, int maximum);

        /// <summary>
        /// Raised when the display format in the application is changed
        /// </summary>
        /// <remarks>Important note: this event is invoked on the GUI,
        /// thus any subsequent calls to the host within a handler for
        /// this event have no need to use a GUI-proxy to marshal themselves
        /// to the GUI (indeed,
        /// attempting to do so would probably cause your data source add-in
        /// to block). However, note that all other events should still be
        /// marshalled to the GUI before use of the pipeline</remarks>
        event EventHandler<DisplayFormatEventArgs> ApplicationWideDisplayFormatChanged;

        /// <summary>
        /// Raised when the user double clicks a single, attached probe in single
        /// probe mode.
        /// </summary>
        event EventHandler<ProbeDoubleClickedEventArgs> ProbeDoubleClicked;

        /// <summary>
        /// Request that a new document is created in the viewer.
        /// </summary>
        void RequestNewDocument();
    }

    /// <summary>
    /// Extends the host interface with the second display format.
    /// </summary>
    public interface IMSDataSourceHost2 : IMSDataSourceHost
    {
        /// <summary>
        /// Obtains the current application-wide display format with the
        /// IsOffset setting for setting reading properly
        /// </summary>
        IMSReadingFormat2 RequestDisplayFormat2();
    }


    /// <summary>
    /// Extends the host interface with build information.
    /// </summary>
    public interface IMSDataSourceHost3 : IMSDataSourceHost2, IMSDataSourceHost
    {
        /// <summary>
        /// Check if the current build is TORLANOR and fixed build or OEM customised
        /// </summary>
        bool IsAnTORLANORBuild();
    }

    /// <summary>
    /// To provide types with the functionality for turning on/off
    /// Required for USBLogs8On and the convert utility
    /// </summary>
    public interface ISupportTurningOnOff
    {
        /// <summary>
        /// The description of the add-in type in the context menu and in Preview Page
        /// </summary>
        string STOODescription { get; }

        /// <summary>
        /// To display in the Preview window 
        /// </summary>
        Image STOOImage { get; }

        /// <summary>
        /// To display in the Preview window when either the washout is present or
        /// the OoD enable/disable flag is set to false
        /// </summary>
        Image STOOWashoutImage { get; }
    }

    /// <summary>
    /// Provide functionality for accessing the readings of the inputs in a file
    /// </summary>
    public interface IProvideMergeInfomation
    {
        /// <summary>
        /// Return the number of readings
        /// </summary>
        int GetNumberOfReadings(string filename);
        /// <summary>
        /// Return the number of inputs
        /// </summary>
        int GetNumberOfInputs(string filename);
        /// <summary>
        /// Return the readings of the given input as IHistoricReading
        /// </summary>
        List<IHistoricReading> GetReadingsForInput(string filename, int inputNo);
    }
}
