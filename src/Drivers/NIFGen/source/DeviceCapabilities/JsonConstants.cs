/*
 * Holds the fixed key and value text of the FGen capabilities JSON. Property names such as "Driver
 * Version" or "Supported Functions" sit beside the enumerated texts those properties can hold:
 * waveform names, event names, load impedance modes, terminal configurations and constraint kinds.
 * Every member is a const string, so C# copies each literal into the code that uses it at compile
 * time, and nothing here changes at run time. Editing a literal changes the exact text that every
 * referencing site writes or matches.
 */
using System;
using System.Collections.Generic;

namespace NationalInstruments.NIFGenCapabilities.Internal
{
	/// <summary>
	/// Declared without an access modifier, so the class is internal to its assembly, and being
	/// static it cannot be instantiated.
	/// </summary>
	static class JsonConstants
	{
		public const string SupportsSelfCalibrationProperty = "Supports Self-Calibration"; // Do not localize.
		public const string DriverVersionProperty = "Driver Version"; // Do not localize.
		public const string FormatVersionProperty = "Format Version"; // Do not localize.
		/// <summary>
		/// DDS and Software carry neither a Property nor a Value suffix, so the identifier alone
		/// does not show whether the text is used as a key or as a value.
		/// </summary>
		public const string DDS = "DDS"; // Do not localize.
		public const string Software = "Software"; // Do not localize.
		public const string DriverTypeProperty = "Driver Type"; // Do not localize.
		public const string ProductNameProperty = "Product Name"; // Do not localize.
		public const string ProductIDProperty = "Product ID"; // Do not localize.
		public const string RuntimeRegistryKeyLocation = "Runtime Registry Key Location"; // Do not localize.
		public const string SupportsChannelBasedSessionsProperty = "Supports Channel Based Sessions"; // Do not localize.

		/// <summary>
		/// This root key is specific to FGen; the DCPower and DMM constant sets use "DCPower Device
		/// Capabilities" and "DMM Device Capabilities", while keys like "Driver Version" are
		/// spelled the same in all three.
		/// </summary>
		public const string DeviceCapabilitiesProperty = "FGen Device Capabilities"; // Do not localize.

		public const string ChannelListProperty = "Channel List"; // Do not localize.
		public const string FrequencyRangeProperty = "Frequency Range"; // Do not localize.


		/// <summary>
		/// The seven waveform names from DC Voltage through User-defined are declared with a
		/// Property suffix, so these texts appear as keys, not as values of a function property.
		/// </summary>
		public const string DCVoltageProperty = "DC Voltage"; // Do not localize.

		public const string SineProperty = "Sine"; // Do not localize.

		public const string SquareProperty = "Square"; // Do not localize.

		public const string TriangleProperty = "Triangle"; // Do not localize.

		public const string NoiseProperty = "Noise"; // Do not localize.

		public const string SawtoothProperty = "Sawtooth"; // Do not localize.

		public const string InvertedSawtoothProperty = "Inverted Sawtooth"; // Do not localize.

		public const string UserDefinedProperty = "User-defined"; // Do not localize.

		public const string SupportedLoadImpedanceModesProperty = "Supported Load Impedance Modes"; // Do not localize.
		public const string SupportedOutputImpedancesProperty = "Supported Output Impedances"; // Do not localize.

		public const string SupportedEventsForExportingProperty = "Exported Events"; // Do not localize.
		public const string SupportedEventExportDestinationsProperty = "Supported Event Export Destinations"; // Do not localize.
		public const string SupportedTriggerSourcesProperty = "Supported Trigger Sources"; // Do not localize.

		/// <summary>
		/// Backplane event texts; Start and Started differ only by a suffix, so each must be
		/// referenced through its own constant.
		/// </summary>
		public const string BackplaneEventsReadyForStartValue = "Ready For Start";	// Do not localize.
		public const string BackplaneEventsStartValue = "Start";	// Do not localize.
		public const string BackplaneEventsStartedValue = "Started";	// Do not localize.
		public const string BackplaneEventsDoneValue = "Done";	// Do not localize.

		/// <summary>
		/// Load impedance texts; this group and the constraint keys that follow carry no
		/// localization marker, yet they are literals just like the marked ones above.
		/// </summary>
		public const string LoadImpedanceModeSameAsOutputValue = "Same As Output";
		public const string LoadImpedanceModeOpenValue = "Open";
		public const string LoadImpedanceOneMegaOhmValue = "1 MOhm";
		public const string LoadImpedanceModeCustomValue = "Custom";

		public const string AmplitudeConstraintsProperty = "Amplitude Constraints";
		/// <summary>
		/// ConstraintTypeProperty and ConstraintValueProperty are the key pair, and the
		/// ConstraintType... constants in this class are the kind texts; Discrete is the first of
		/// them.
		/// </summary>
		public const string ConstraintTypeProperty = "Constraint Type";
		public const string ConstraintTypeDiscreteValue = "Discrete";

		public const string OffsetConstraintsProperty = "Offset Constraints";
		/// <summary>
		/// The offset constraint kinds include this one, and the longest kind name at the end of
		/// the class extends the same text with a voltage divider clause.
		/// </summary>
		public const string ConstraintTypeFractionOfAmplitudeRangeValue = "Fraction Of Amplitude Range";
		/// <summary>
		/// Unlike its siblings this identifier has no Value suffix, so searches for
		/// ConstraintType...Value will not find it.
		/// </summary>
		public const string ConstraintTypeConstantRange = "Constant Range";

		public const string SupportedFunctionsProperty = "Supported Functions";

		public const string DutyCycleConstraintsProperty = "Duty Cycle Constraints";
		public const string OutputBufferConstraintsProperty = "Output Buffer Constraints";
		public const string SupportedTerminalConfigurationsProperty = "Supported Terminal Configurations";
		public const string SingleEndedTerminalConfigurationValue = "Single-Ended Terminal Configuration";
		public const string DifferentialTerminalConfigurationValue = "Differential Terminal Configuration";

		public const string ConstraintValueProperty = "Constraint Value";
		public const string FunctionCapabilitiesProperty = "Function Capabilities";
		public const string TerminalConfigurationProperty = "Terminal Configuration";
		public const string LoadImpedanceProperty = "Load Impedance";
		public const string StandardFunctionMode = "Standard Function Mode Implementation";
		public const string SupportsFrequencyListModeProperty = "Supports Frequency List Mode";
		public const string SupportsArbModeProperty = "Supports Arb Mode";
		public const string SupportsAnalogFilterProperty = "Supports Analog Filter";
		public const string SupportsDigitalFilterProperty = "Supports Digital Filter";

		/// <summary>
		/// MaxSampleRate has no Property suffix, unlike the other keys in this class.
		/// </summary>
		public const string MaxSampleRate = "Max Sample Rate";

		public const string ConstraintTypeMunichDutyCycleFormulaValue = "Munich Duty Cycle Formula";
		public const string ConstraintTypeVoltageDividerValue = "Voltage Divider";
		public const string ConstraintTypeVoltageDividerIncludingOffsetValue = "Voltage Divider Including Offset";
		public const string ConstraintTypeVoltageDividerIncludingAmplitudeValue = "Voltage Divider Including Amplitude";
		public const string ConstraintTypeFractionOfAmplitudeRangeWithVoltageDividerIncludingAmplitudeValue = "Fraction Of Amplitude Range With Voltage Divider Including Amplitude";
		public const string FrequencyListModeCapabilitiesProperty = "Frequency List Mode Capabilities";
		public const string ArbitraryWaveformCapabilitiesProperty = "Arbitrary Waveform Capabilities";
		public const string GainConstraintsProperty = "Gain Constraints";
		public const string SampleRateConstraintsProperty = "Sample Rate Constraints";
		public const string DigitalFilterProperty = "Digital Filter";
		/// <summary>
		/// Enabled and Disabled are generic value texts, declared next to the Digital Filter key.
		/// </summary>
		public const string EnabledValue = "Enabled";
		public const string DisabledValue = "Disabled";
		public const string ListLengthConstraintsProperty = "List Length Constraints";
		public const string StepDurationConstraintsProperty = "Step Duration Constraints";


	}
}
