namespace NationalInstruments.NIDCPowerCapabilities.Internal
{
	/// <summary>
	/// Names and values in the DCPower capabilities JSON. Each string must stay exactly as written,
	/// including spaces, case and hyphens. Renaming a constant is harmless, but editing its text
	/// changes which key or value it refers to.
	/// </summary>
	static class JsonConstants
	{
		/// <summary>
		/// The header keys from here through RuntimeRegistryKeyLocation have the same text in the
		/// DMM and FGen JsonConstants classes. Each class holds its own copy, so an edit here does
		/// not reach the others.
		/// </summary>
		public const string DriverVersionProperty = "Driver Version"; // Do not localize.
		public const string FormatVersionProperty = "Format Version"; // Do not localize.
		public const string DriverTypeProperty = "Driver Type"; // Do not localize.
		public const string ProductNameProperty = "Product Name"; // Do not localize.
		public const string ProductIDProperty = "Product ID"; // Do not localize.
		public const string RuntimeRegistryKeyLocation = "Runtime Registry Key Location"; // Do not localize.
		/// <summary>
		/// This top-level key differs by driver; the DMM and FGen classes use "DMM Device
		/// Capabilities" and "FGen Device Capabilities".
		/// </summary>
		public const string DeviceCapabilitiesProperty = "DCPower Device Capabilities"; // Do not localize.
		public const string OutputFunctionsProperty = "Output Functions"; // Do not localize.
		public const string ChannelsProperty = "Channels"; // Do not localize.
		public const string ChannelNumberProperty = "Channel Number"; // Do not localize.
		public const string RemoteSenseProperty = "Remote Sense"; // Do not localize.
		public const string TransientResponseProperty = "Transient Response"; // Do not localize.
		public const string TransientResponseModesProperty = "Transient Response Modes"; // Do not localize.
		public const string ModeProperty = "Mode"; // Do not localize.
		public const string DefaultVoltageGainBandwidthProperty = "Default Voltage Gain Bandwidth"; // Do not localize.
		public const string DefaultVoltageCompensationFrequencyProperty = "Default Voltage Compensation Frequency"; // Do not localize.
		public const string DefaultVoltagePoleZeroRatioProperty = "Default Voltage Pole Zero Ratio"; // Do not localize.
		public const string DefaultAmperageGainBandwidthProperty = "Default Amperage Gain Bandwidth"; // Do not localize.
		public const string DefaultAmperageCompensationFrequencyProperty = "Default Amperage Compensation Frequency"; // Do not localize.
		public const string DefaultAmperagePoleZeroRatioProperty = "Default Amperage Pole Zero Ratio"; // Do not localize.
		public const string CustomTransientResponseCapabilitiesProperty = "Custom Transient Response Capabilities"; // Do not localize.
		public const string CompensationFrequencyRangeProperty = "Compensation Frequency Range"; // Do not localize.
		public const string AmperageGainBandwidthRangeProperty = "Amperage Gain Bandwidth Range"; // Do not localize.
		public const string PoleZeroRatioRangeProperty = "Pole Zero Ratio Range"; // Do not localize.
		public const string VoltageGainBandwidthRangeProperty = "Voltage Gain Bandwidth Range"; // Do not localize.
		public const string DefaultVoltageLevelProperty = "Default Voltage Level"; // Do not localize.
		public const string DefaultVoltageLevelRangeProperty = "Default Voltage Level Range"; // Do not localize.
		public const string DefaultVoltageLimitProperty = "Default Voltage Limit"; // Do not localize.
		public const string DefaultVoltageLimitRangeProperty = "Default Voltage Limit Range"; // Do not localize.
		public const string DefaultCurrentLevelProperty = "Default Current Level"; // Do not localize.
		public const string DefaultCurrentLevelRangeProperty = "Default Current Level Range"; // Do not localize.
		public const string DefaultCurrentLimitProperty = "Default Current Limit"; // Do not localize.
		public const string DefaultCurrentLimitRangeProperty = "Default Current Limit Range"; // Do not localize.
		public const string VoltageLevelRangesProperty = "Voltage Level Ranges"; // Do not localize.
		public const string VoltageLimitRangesProperty = "Voltage Limit Ranges"; // Do not localize.
		public const string CurrentLevelRangesProperty = "Current Level Ranges"; // Do not localize.
		public const string CurrentLimitRangesProperty = "Current Limit Ranges"; // Do not localize.
		public const string LabelProperty = "Label"; // Do not localize.
		public const string RangeTypeProperty = "Range Type"; // Do not localize.
		public const string OverrangingDisabledRangeProperty = "Overranging Disabled Range"; // Do not localize.
		public const string OverrangingEnabledRangeProperty = "Overranging Enabled Range"; // Do not localize.
		public const string InternalPowerMaximumProperty = "Internal Power Maximum"; // Do not localize.
		public const string PulsingOnlyProperty = "Pulsing Only"; // Do not localize.
		public const string ConstantOutputOperatingModeOnlyProperty = "Constant Output Operating Mode Only"; // Do not localize.
		public const string TriggerCapabilitiesProperty = "Trigger Capabilities"; // Do not localize.
		public const string InputTriggersProperty = "Input Triggers"; // Do not localize.
		public const string OutputTriggersProperty = "Output Triggers"; // Do not localize.
		/// <summary>
		/// The key text is just "Types", not "Trigger Types"; the Trigger prefix exists only in the
		/// constant names here and in the next four keys.
		/// </summary>
		public const string TriggerTypesProperty = "Types"; // Do not localize.
		public const string TriggerSourceProperty = "Source"; // Do not localize.
		public const string TriggerDestinationProperty = "Destination"; // Do not localize.
		public const string TriggerSourcesProperty = "Sources"; // Do not localize.
		public const string TriggerPolarityProperty = "Polarity"; // Do not localize.
		public const string MinimumPulseWidthProperty = "Minimum Pulse Width"; // Do not localize.
		public const string MaximumPulseWidthProperty = "Maximum Pulse Width"; // Do not localize.
		public const string PulsingCapabilitiesProperty = "Pulsing Capabilities"; // Do not localize.
		public const string PulseOnTimeRangeProperty = "Pulse On Time Range"; // Do not localize.
		public const string PulseOffTimeRangeProperty = "Pulse Off Time Range"; // Do not localize.
		public const string PulseBiasDelayRangeProperty = "Pulse Bias Delay Range"; // Do not localize.
		/// <summary>
		/// The key text is "Exported Events", which does not follow the constant name. The DMM and
		/// FGen classes use the same text.
		/// </summary>
		public const string SupportedEventsForExportingProperty = "Exported Events"; // Do not localize.
		public const string SupportedEventExportDestinationsProperty = "Supported Event Export Destinations"; // Do not localize.
		public const string ApertureTimeRangeProperty = "Aperture Time Range"; // Do not localize.
		/// <summary>
		/// The name has no Property suffix, but the text follows the same "... Range" form as its
		/// neighbours.
		/// </summary>
		public const string SequenceStepDeltaTimeRange = "Sequence Step Delta Time Range"; // Do not localize.
		public const string SupportsAsymmetricLimitsProperty = "Supports Asymmetric Limits"; // Do not localize.
		public const string SupportsPowerLineFrequencyProperty = "Supports Power Line Frequency"; // Do not localize.
		public const string SupportsSourceAdaptProperty = "Supports Source Adapt"; // Do not localize.
		public const string SupportsSequenceModeProperty = "Supports Sequence Mode"; // Do not localize.
		/// <summary>
		/// The key keeps the hyphen in "Self-Calibration", unlike the other "Supports" keys.
		/// </summary>
		public const string SupportsSelfCalibrationProperty = "Supports Self-Calibration"; // Do not localize.
		public const string SupportsFetchProperty = "Supports Fetch"; // Do not localize.
		public const string SupportsAutoRangeProperty = "Supports Auto Range"; // Do not localize.
		public const string SupportsWaveformAcquisitionProperty = "Supports Waveform Acquisition"; // Do not localize.
		public const string SupportsRoutePullingProperty = "Supports Route Pulling"; // Do not localize.
		public const string SupportsLiveMonitorModeProperty = "Supports Live Monitor Mode"; // Do not localize.

		public const string OutputFunctionsDCVoltageValue = "DC Voltage"; // Do not localize.
		public const string OutputFunctionsDCCurrentValue = "DC Current"; // Do not localize.
		public const string OutputFunctionsListVoltageValue = "List Voltage"; // Do not localize.
		public const string OutputFunctionsListCurrentValue = "List Current"; // Do not localize.
		public const string OutputFunctionPulseVoltageValue = "Pulse Voltage"; // Do not localize.
		public const string OutputFunctionPulseCurrentValue = "Pulse Current"; // Do not localize.

		public const string RemoteSenseLocalValue = "Local"; // Do not localize.
		public const string RemoteSenseRemoteValue = "Remote"; // Do not localize.

		public const string ModeNormalValue = "Normal"; // Do not localize.
		public const string ModeSlowValue = "Slow"; // Do not localize.
		public const string ModeFastValue = "Fast"; // Do not localize.
		public const string ModeCustomValue = "Custom"; // Do not localize.

		public const string RangeTypeUnipolarPositiveLabel = "Unipolar Positive"; // Do not localize.
		public const string RangeTypeUnipolarNegativeLabel = "Unipolar Negative"; // Do not localize.
		public const string RangeTypeBipolarSymmetricLabel = "Bipolar Symmetric"; // Do not localize.

		public const string TriggerTypeStartValue = "Start"; // Do not localize.
		/// <summary>
		/// This value has the same text as TriggerSourceProperty; one is a trigger type and the
		/// other a key, so the string alone cannot tell them apart.
		/// </summary>
		public const string TriggerTypeSourceValue = "Source"; // Do not localize.
		public const string TriggerTypeSequenceAdvanceValue = "Sequence Advance"; // Do not localize.
		public const string TriggerTypeMeasureValue = "Measure"; // Do not localize.
		public const string TriggerTypePulseValue = "Pulse"; // Do not localize.
		/// <summary>
		/// "Source Complete" also exists as SourceCompleteEventValue, and "Measure Complete" as
		/// MeasureCompleteEventValue. Changing one constant of either pair leaves the other
		/// unchanged.
		/// </summary>
		public const string TriggerTypeSourceCompleteValue = "Source Complete"; // Do not localize.
		public const string TriggerTypeSequenceIterationCompleteValue = "Sequence Iteration Complete"; // Do not localize.
		public const string TriggerTypeSequenceEngineDoneValue = "Sequence Engine Done"; // Do not localize.
		public const string TriggerTypeMeasureCompleteValue = "Measure Complete"; // Do not localize.
		public const string TriggerTypePulseCompleteValue = "Pulse Complete"; // Do not localize.
		public const string TriggerTypeReadyForPulseValue = "Ready for Pulse"; // Do not localize.

		public const string PolarityActiveHighValue = "Active High"; // Do not localize.
		public const string PolarityConfigurableValue = "Configurable"; // Do not localize.

		public const string MeasureTriggerValue = "Measure Trigger"; // Do not localize.
		public const string MeasureCompleteEventValue = "Measure Complete"; // Do not localize.

		/// <summary>
		/// The key text carries no unit; "InSamples" exists only in the constant name.
		/// </summary>
		public const string DefaultMeaureBufferSizeInSamples = "Default Measure Buffer Size";

		public const string SourceTriggerValue = "Source Trigger"; // Do not localize.
		public const string SourceCompleteEventValue = "Source Complete"; // Do not localize.
	}
}
