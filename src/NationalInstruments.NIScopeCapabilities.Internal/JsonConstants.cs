/*
 * Collects fixed text labels, four input-impedance numbers in ohms, and groups of allowed values
 * for coupling, trigger type, trigger source, reference clock source and exportable event. Nothing
 * here runs. Every member is a compile-time constant, so each use site holds its own copy of the
 * literal, and an edit takes effect only once that code is rebuilt.
 */
namespace NationalInstruments.NIScopeCapabilities.Internal
{
    /// <summary>
    /// The class is static and internal, so members are reached as JsonConstants.Name with no
    /// instance and no call order to respect.
    /// </summary>
    internal static class JsonConstants
    {
        /// <summary>
        /// The values are exact text with embedded spaces and mixed case. A value that differs only
        /// in spacing or case, such as "Driver version", is a different string under ordinal
        /// comparison.
        /// </summary>
        public const string DriverVersionProperty = "Driver Version";
        public const string FormatVersionProperty = "Format Version";
        public const string DriverTypeProperty = "Driver Type";
        public const string ProductNameProperty = "Product Name";
        public const string ProductIDProperty = "Product ID";
        /// <summary>
        /// This member and OnboardMemorySize lack the Property suffix in their names, yet their
        /// values sit among the other labels. Go by the value, not the suffix.
        /// </summary>
        public const string RuntimeRegistryKeyLocation = "Runtime Registry Key Location";
        /// <summary>
        /// The value is "HSD Device Capabilities", which has a prefix the member name lacks, so
        /// editing it from the name alone would change the text.
        /// </summary>
        public const string DeviceCapabilitiesProperty = "HSD Device Capabilities";
        public const string ChannelListProperty = "Channel List";
        public const string VerticalCapabilitiesProperty = "Vertical Capabilities";
        public const string InputImpedanceProperty = "Input Impedance";
        /// <summary>
        /// Unlike the surrounding strings, these are unsigned numbers in ohms: 50, 2250, 100000 and
        /// 1000000. The 1 MΩ value is ten times the 100 kΩ one, and all four fit easily within
        /// uint's maximum of 4294967295.
        /// </summary>
        public const uint Impedance50OhmsValue = 50;
        public const uint Impedance2250OhmsValue = 2250;
        public const uint Impedance100KOhmsValue = 100000;
        public const uint Impedance1MOhmValue = 1000000;
        public const string BandwidthsProperty = "Bandwidths";
        public const string DefaultBandwidthProperty = "Default Bandwidth";
        public const string FullBandwidthProperty = "Full Bandwidth";
        public const string VerticalRangesProperty = "Vertical Ranges";
        public const string VerticalOffsetsProperty = "Vertical Offsets";
        public const string SupportsVerticalOffsetProperty = "Supports Vertical Offset";
        public const string CouplingsProperty = "Couplings";
        public const string MinTimebaseDivisorProperty = "Min Timebase Divisor";
        public const string MaxTimebaseDivisorProperty = "Max Timebase Divisor";
        public const string MaxRealTimeSampleRateProperty = "Max Real-Time Sample Rate";
        public const string MaxRISSampleRateProperty = "Max RIS Sample Rate";
        public const string SingleChannelTISSampleRateProperty = "Single Channel TIS Sample Rate";
        public const string MultiChannelTISSampleRatesProperty = "Multi Channel TIS Sample Rates";
        /// <summary>
        /// The value reverses the name's word order and reads "Channels Enabled".
        /// </summary>
        public const string EnabledChannelsProperty = "Channels Enabled";
        public const string ReferenceClockInputSourcesProperty = "Reference Clock Input Sources";
        public const string SampleRateProperty = "Sample Rate";
        public const string TriggersProperty = "Triggers";
        public const string TriggerTypeProperty = "Trigger Type";
        public const string TriggerSourcesProperty = "Trigger Sources";
        public const string TriggerCouplingsProperty = "Trigger Couplings";
        public const string TriggerDelayAddsPostTriggerSamplesProperty = "Trigger Delay Adds Post Trigger Samples";
        public const string DigitalTriggerSourcesSupportingRISProperty = "Digital Trigger Sources Supporting RIS";
        public const string ExternalTriggerChannelCapabilitiesProperty = "External Trigger Channel Capabilities";
        /// <summary>
        /// The value is the shorter "Exported Events", while the next member's value is "Supported
        /// Event Export Destinations". Names and values diverge here, so search by value.
        /// </summary>
        public const string SupportedEventsForExportingProperty = "Exported Events";
        public const string SupportedEventExportDestinationsProperty = "Supported Event Export Destinations";
        public const string ResolutionProperty = "Resolution";
        public const string OnboardMemorySize = "Onboard Memory";
        public const string InputCapabilitiesProperty = "Input Capabilities";

        /// <summary>
        /// Coupling values are single tokens without spaces, and combined modes run together as in
        /// "ACPlusHFReject". The trigger types below use spaced words instead.
        /// </summary>
        public const string CouplingACValue = "AC";
        public const string CouplingDCValue = "DC";
        public const string CouplingGNDValue = "GND";
        public const string CouplingHFRejectValue = "HFReject";
        public const string CouplingLFRejectValue = "LFReject";
        public const string CouplingACPlusHFRejectValue = "ACPlusHFReject";

        public const string TriggerTypeAnalogEdgeValue = "Analog Edge";
        public const string TriggerTypeAnalogWindowValue = "Analog Window";
        public const string TriggerTypeImmediateValue = "Immediate";
        public const string TriggerTypeSoftwareValue = "Software";
        public const string TriggerTypeDigitalEdgeValue = "Digital Edge";
        public const string TriggerTypeVideoValue = "Video";
        public const string TriggerTypeHysteresisValue = "Hysteresis";
        public const string TriggerTypeWidthValue = "Width";
        public const string TriggerTypeRuntValue = "Runt";
        public const string TriggerTypeGlitchValue = "Glitch";

        /// <summary>
        /// Trigger source values come in families: the external "TRIG", eight lowercase "ch N"
        /// channels, eight each of RTSI and PXI_Trig (the latter joined by an underscore), three
        /// PFI values, eight AUX 0/PFI values, and PXI Star.
        /// </summary>
        public const string TriggerSourceExternalValue = "TRIG";
        public const string TriggerSourceChannel0Value = "ch 0";
        public const string TriggerSourceChannel1Value = "ch 1";
        public const string TriggerSourceChannel2Value = "ch 2";
        public const string TriggerSourceChannel3Value = "ch 3";
        public const string TriggerSourceChannel4Value = "ch 4";
        public const string TriggerSourceChannel5Value = "ch 5";
        public const string TriggerSourceChannel6Value = "ch 6";
        public const string TriggerSourceChannel7Value = "ch 7";
        public const string TriggerSourceRTSI0Value = "RTSI 0";
        public const string TriggerSourceRTSI1Value = "RTSI 1";
        public const string TriggerSourceRTSI2Value = "RTSI 2";
        public const string TriggerSourceRTSI3Value = "RTSI 3";
        public const string TriggerSourceRTSI4Value = "RTSI 4";
        public const string TriggerSourceRTSI5Value = "RTSI 5";
        public const string TriggerSourceRTSI6Value = "RTSI 6";
        public const string TriggerSourceRTSI7Value = "RTSI 7";
        public const string TriggerSourcePXITrig0Value = "PXI_Trig 0";
        public const string TriggerSourcePXITrig1Value = "PXI_Trig 1";
        public const string TriggerSourcePXITrig2Value = "PXI_Trig 2";
        public const string TriggerSourcePXITrig3Value = "PXI_Trig 3";
        public const string TriggerSourcePXITrig4Value = "PXI_Trig 4";
        public const string TriggerSourcePXITrig5Value = "PXI_Trig 5";
        public const string TriggerSourcePXITrig6Value = "PXI_Trig 6";
        public const string TriggerSourcePXITrig7Value = "PXI_Trig 7";
        /// <summary>
        /// Only PFI 0 to PFI 2 exist here, while the AUX 0/PFI family below runs from 0 to 7. The
        /// two sets share numbers but are distinct strings, so "PFI 1" never equals "AUX 0/PFI 1".
        /// </summary>
        public const string TriggerSourcePFI0Value = "PFI 0";
        public const string TriggerSourcePFI1Value = "PFI 1";
        public const string TriggerSourcePFI2Value = "PFI 2";
        public const string TriggerSourceAUX0PFI0Value = "AUX 0/PFI 0";
        public const string TriggerSourceAUX0PFI1Value = "AUX 0/PFI 1";
        public const string TriggerSourceAUX0PFI2Value = "AUX 0/PFI 2";
        public const string TriggerSourceAUX0PFI3Value = "AUX 0/PFI 3";
        public const string TriggerSourceAUX0PFI4Value = "AUX 0/PFI 4";
        public const string TriggerSourceAUX0PFI5Value = "AUX 0/PFI 5";
        public const string TriggerSourceAUX0PFI6Value = "AUX 0/PFI 6";
        public const string TriggerSourceAUX0PFI7Value = "AUX 0/PFI 7";
        public const string TriggerSourcePXIStarValue = "PXI Star";

        /// <summary>
        /// The absence of a reference clock is expressed by the literal text "None", not by null or
        /// an empty string.
        /// </summary>
        public const string ClockSourceNoSourceValue = "None";
        public const string ClockSourceAux0ClockInValue = "AUX 0/CLK IN";
        public const string ClockSourceClockInValue = "CLK IN";
        public const string ClockSourcePXIClockValue = "PXI CLK";
        public const string ClockSourceRTSIClockValue = "RTSI CLK";

        /// <summary>
        /// Event values keep "for" and "of" in lowercase inside the phrase, as in "End of
        /// Acquisition". Two of the five members are named as triggers rather than events.
        /// </summary>
        public const string ReadyForStartEventValue = "Ready for Start";
        public const string StartTriggerValue = "Start Trigger";
        public const string ReadyForReferenceEventValue = "Ready for Reference";
        public const string ReferenceTriggerValue = "Reference Trigger";
        public const string EndOfAcquisitionEventValue = "End of Acquisition";
    }
}
