namespace NationalInstruments.NIDmmCapabilities.Internal
{
	/// <summary>
	/// Names and values in the DMM capabilities JSON. The strings must stay exactly as written:
	/// renaming a constant is harmless, but editing its text changes which key or value it refers
	/// to.
	/// </summary>
	static class JsonConstants
	{
		public const string AutoZeroProperty = "Auto Zero"; // Do not localize.
		public const string AutoZeroAutoValue = "Auto"; // Do not localize.
		public const string AutoZeroOffValue = "Off"; // Do not localize.
		public const string AutoZeroOnValue = "On"; // Do not localize.
		public const string AutoZeroOnceValue = "Once"; // Do not localize.
		public const string DcNoiseRejectionProperty = "DC Noise Rejection"; // Do not localize.
		public const string NormalValue = "Normal"; // Do not localize.
		public const string MaxApertureTimeProperty = "Max Aperture Time"; // Do not localize.
		public const string SupportsOffsetCompensatedOhmsProperty = "Supports Offset Compensated Ohms"; // Do not localize.
		public const string SecondOrderValue = "Second Order"; // Do not localize.
		public const string HighOrderValue = "High Order"; // Do not localize.
		/// <summary>
		/// These header keys match the DCPower and FGen classes word for word; each class keeps its
		/// own copy.
		/// </summary>
		public const string DriverVersionProperty = "Driver Version"; // Do not localize.
		public const string FormatVersionProperty = "Format Version"; // Do not localize.
		public const string DriverTypeProperty = "Driver Type"; // Do not localize.
		public const string ProductNameProperty = "Product Name"; // Do not localize.
		public const string ProductIDProperty = "Product ID"; // Do not localize.
		public const string RuntimeRegistryKeyLocation = "Runtime Registry Key Location"; // Do not localize.

		/// <summary>
		/// This top-level key is specific to this driver; the other classes use "DCPower Device
		/// Capabilities" and "FGen Device Capabilities".
		/// </summary>
		public const string DeviceCapabilitiesProperty = "DMM Device Capabilities"; // Do not localize.

		public const string FunctionsSupportedProperty = "Functions Supported"; // Do not localize.
		public const string FunctionProperty = "Function"; // Do not localize.
		public const string RangeProperty = "Range"; // Do not localize.

		public const string RangesProperty = "Ranges"; // Do not localize.
		public const string LabelProperty = "Label"; // Do not localize.
		public const string InputResistanceProperty = "Input Resistance"; // Do not localize.
		public const string DefaultRangeProperty = "Default Range"; // Do not localize.
		public const string DefaultFrequencyVoltageRangeProperty = "Default Frequency Voltage Range"; // Do not localize.

		public const string DigitsOfResolutionProperty = "Digits Of Resolution"; // Do not localize.

		public const string TemperatureOptionsProperty = "Temperature Options"; // Do not localize.
		public const string TransducerProperty = "Transducer"; // Do not localize.

		public const string InputFrequencyRangeProperty = "Input Frequency Range"; // Do not localize.
		/// <summary>
		/// The key text is plural, "Frequency Voltage Ranges", although the constant name is
		/// singular.
		/// </summary>
		public const string FrequencyVoltageRangeProperty = "Frequency Voltage Ranges"; // Do not localize.
		
		/// <summary>
		/// "Exported Events" is the same key text used by the DCPower and FGen classes, despite the
		/// longer constant name.
		/// </summary>
		public const string SupportedEventsForExportingProperty = "Exported Events"; // Do not localize.
		public const string SupportedEventExportDestinationsProperty = "Supported Event Export Destinations"; // Do not localize.

		/// <summary>
		/// The key is abbreviated to "ADC Cal"; a spelled-out "Calibration" would be different
		/// text.
		/// </summary>
		public const string SupportsADCCalibrationProperty = "Supports ADC Cal"; // Do not localize.
		public const string SupportsConfigurableDigitsDuringAutoRangeProperty = "Supports Configurable Digits During Auto Range"; // Do not localize.
		public const string SupportsFetchDuringAutoRangeProperty = "Supports Fetch During Auto Range"; // Do not localize.

		public const string FunctionDCVoltageValue = "DC Voltage"; // Do not localize.
		public const string FunctionACVoltageValue = "AC Voltage"; // Do not localize.
		public const string FunctionDCCurrentValue = "DC Current"; // Do not localize.
		public const string FunctionACCurrentValue = "AC Current"; // Do not localize.
		/// <summary>
		/// Digits and hyphens are part of these values, as in "2-Wire Resistance" here and the RTD
		/// transducer values below.
		/// </summary>
		public const string Function2WireResistanceValue = "2-Wire Resistance"; // Do not localize.
		public const string Function4WireResistanceValue = "4-Wire Resistance"; // Do not localize.
		public const string FunctionDiodeValue = "Diode"; // Do not localize.
		public const string FunctionFrequencyValue = "Frequency"; // Do not localize.
		public const string FunctionACVoltageDCCoupledValue = "AC Voltage DC Coupled"; // Do not localize.
		public const string FunctionCapacitanceValue = "Capacitance"; // Do not localize.
		public const string FunctionInductanceValue = "Inductance"; // Do not localize.
		public const string FunctionTemperatureValue = "Temperature"; // Do not localize.
		public const string FunctionPeriodValue = "Period"; // Do not localize.
		public const string FunctionWaveformVoltageValue = "Waveform Voltage"; // Do not localize.
		public const string FunctionWaveformCurrentValue = "Waveform Current"; // Do not localize.

		public const string TransducerThermocoupleValue = "Thermocouple"; // Do not localize.
		public const string TransducerThermistorValue = "Thermistor"; // Do not localize.
		public const string Transducer2WireRTDValue = "2-Wire RTD"; // Do not localize.
		public const string Transducer4WireRTDValue = "4-Wire RTD"; // Do not localize.

		public const string MeasurementCompleteValue = "Measurement Complete"; // Do not localize.
	}
}
