/*
 * Builds the channel count and the list of sweepable attributes for a device, either from a
 * capabilities JSON string or as a fixed fallback. The string constructor parses the JSON once and
 * reads the length of the channel array. It starts from the common attribute group and appends the
 * custom transient response, pulsing and LCR groups only when the matching keys or output function
 * appear. The parameterless constructor, reachable only through DefaultCapabilities, assumes 24
 * channels and every group. Both paths keep the same group order, so an attribute's position
 * relative to the others does not depend on how the instance was made.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NationalInstruments.TestStand.IOConfigurationPlugin;
using NationalInstruments.InstrumentStudio.TestStandEditorSupport.StringResources;

namespace NationalInstruments.InstrumentStudio.TestStandEditorSupport.Internal
{
    internal sealed class StaticNIDCPowerDeviceCapabilities : IStaticDeviceCapabilities
    {
        /// <summary>
        /// Holds either a List built by the string constructor or a deferred Concat sequence from
        /// the default constructor; callers see it only as IEnumerable through SweepableAttributes.
        /// </summary>
        private readonly IEnumerable<IAttribute> _supportedSweepableAttributes;

        public StaticNIDCPowerDeviceCapabilities(string capabilities)
        {
            var parser = new JsonParser(capabilities);

            // Every key path below is this root followed by a dot and the child key, so a change
            // to the root name in the JSON needs a change here only.
            var capabilitiesRootKey = "DCPower Device Capabilities";
            // The channel count is the element count of the Channels array, not a scalar field, so
            // a JSON listing four channel entries gives 4.
            ChannelCount = parser.GetArrayLength($@"{capabilitiesRootKey}.Channels");

            // ToList copies the shared static group into a private list, so the AddRange calls
            // below extend only this instance and leave CommonSweepableAttributes unchanged for
            // every other device.
            var supportedSweepableAttributes = CommonSweepableAttributes.ToList();

            // Only the presence of the key path is tested here, not anything stored under it.
            if (parser.IsKeyPathValid($@"{capabilitiesRootKey}.Custom Transient Response Capabilities"))
                supportedSweepableAttributes.AddRange(CustomTransientResponseSweepableAttributes);

            // Same presence test for pulsing; a device with pulsing but no custom transient
            // response and no LCR ends up with 14 common plus 20 pulse attributes, 34 in all.
            if (parser.IsKeyPathValid($@"{capabilitiesRootKey}.Pulsing Capabilities"))
                supportedSweepableAttributes.AddRange(PulsingSweepableAttributes);

            // Output Functions is read as a string array, and LCR support depends on one element
            // matching "LCR Measurement" exactly under default string equality; a different case
            // or spelling leaves the seven LCR attributes out.
            var supportedOutputFunctions = parser.GetValueForKey<string[]>($@"{capabilitiesRootKey}.Output Functions");
            if (supportedOutputFunctions.Contains("LCR Measurement"))
                supportedSweepableAttributes.AddRange(LcrSweepableAttributes);

            _supportedSweepableAttributes = supportedSweepableAttributes;
        }

        private StaticNIDCPowerDeviceCapabilities()
        {
            ChannelCount = 24;

            // Concat is deferred, so the combined 14 + 6 + 20 + 7 = 47 attributes are
            // re-enumerated from the four static arrays each time SweepableAttributes is walked.
            // Those arrays must already be assigned when this runs, which holds because
            // DefaultCapabilities is declared after them.
            _supportedSweepableAttributes = CommonSweepableAttributes
                .Concat(CustomTransientResponseSweepableAttributes)
                .Concat(PulsingSweepableAttributes)
                .Concat(LcrSweepableAttributes);
        }

        public int ChannelCount { get; }

        public IEnumerable<IAttribute> SweepableAttributes => _supportedSweepableAttributes;

        /// <summary>
        /// Attributes offered for every device of this kind; each call gives a localized display
        /// name, a numeric attribute ID, a lower-case underscore name and a unit string, and the
        /// fourth argument, true, marks each one as channel-based.
        /// </summary>
        public static readonly IEnumerable<IAttribute> CommonSweepableAttributes = new[]
        {
            AttributeInformation.CreateSweepableAttribute(Strings.VoltageLevel, 1250001, "voltage_level", true, units: Strings.UnitsVolts),

            AttributeInformation.CreateSweepableAttribute(Strings.CurrentLimit, 1250005, "current_limit", true, units: Strings.UnitsAmperes),

            AttributeInformation.CreateSweepableAttribute(Strings.VoltageLevelRange, 1150005, "voltage_level_range", true, units: Strings.UnitsVolts),

            AttributeInformation.CreateSweepableAttribute(Strings.CurrentLimitRange, 1150004, "current_limit_range", true, units: Strings.UnitsAmperes),

            AttributeInformation.CreateSweepableAttribute(Strings.CurrentLimitHigh, 1150187, "current_limit_high", true, units: Strings.UnitsAmperes),

            AttributeInformation.CreateSweepableAttribute(Strings.CurrentLimitLow, 1150188, "current_limit_low", true, units: Strings.UnitsAmperes),

            AttributeInformation.CreateSweepableAttribute(Strings.CurrentLevel, 1150009, "current_level", true, units: Strings.UnitsAmperes),

            AttributeInformation.CreateSweepableAttribute(Strings.VoltageLimit, 1150010, "voltage_limit", true, units: Strings.UnitsVolts),

            AttributeInformation.CreateSweepableAttribute(Strings.CurrentLevelRange, 1150011, "current_level_range", true, units: Strings.UnitsAmperes),

            AttributeInformation.CreateSweepableAttribute(Strings.VoltageLimitRange, 1150012, "voltage_limit_range", true, units: Strings.UnitsVolts),

            AttributeInformation.CreateSweepableAttribute(Strings.VoltageLimitHigh, 1150185, "voltage_limit_high", true, units: Strings.UnitsVolts),

            AttributeInformation.CreateSweepableAttribute(Strings.VoltageLimitLow, 1150186, "voltage_limit_low", true, units: Strings.UnitsVolts),

            AttributeInformation.CreateSweepableAttribute(Strings.ApertureTime, 1150058, "aperture_time", true, units: Strings.UnitsApertureTime),

            AttributeInformation.CreateSweepableAttribute(Strings.SourceDelay, 1150051, "source_delay", true, units: Strings.UnitsSeconds)
        };

        /// <summary>
        /// Added only when the JSON has the custom transient response key; the pole-zero ratios
        /// have no unit, hence UnitsNone.
        /// </summary>
        public static readonly IEnumerable<IAttribute> CustomTransientResponseSweepableAttributes = new[]
        {
            AttributeInformation.CreateSweepableAttribute(Strings.VoltageGainBandwidth, 1150067, "voltage_gain_bandwidth", true, units: Strings.UnitsHertz),

            AttributeInformation.CreateSweepableAttribute(Strings.VoltageCompensationFrequency, 1150068, "voltage_compensation_frequency", true, units: Strings.UnitsHertz),

            AttributeInformation.CreateSweepableAttribute(Strings.VoltagePoleZeroRatio, 1150069, "voltage_pole_zero_ratio", true, units: Strings.UnitsNone),

            AttributeInformation.CreateSweepableAttribute(Strings.CurrentGainBandwidth, 1150070, "current_gain_bandwidth", true, units: Strings.UnitsHertz),

            AttributeInformation.CreateSweepableAttribute(Strings.CurrentCompensationFrequency, 1150071, "current_compensation_frequency", true, units: Strings.UnitsHertz),

            AttributeInformation.CreateSweepableAttribute(Strings.CurrentPoleZeroRatio, 1150072, "current_pole_zero_ratio", true, units: Strings.UnitsNone)
        };

        /// <summary>
        /// Twenty pulse and pulse-bias counterparts of the level, limit, range, high and low
        /// settings, added only when Pulsing Capabilities is present.
        /// </summary>
        public static readonly IEnumerable<IAttribute> PulsingSweepableAttributes = new[]
        {
            AttributeInformation.CreateSweepableAttribute(Strings.PulseVoltageLevel, 1150080, "pulse_voltage_level", true, units: Strings.UnitsVolts),

            AttributeInformation.CreateSweepableAttribute(Strings.PulseBiasVoltageLevel, 1150082, "pulse_bias_voltage_level", true, units: Strings.UnitsVolts),

            AttributeInformation.CreateSweepableAttribute(Strings.PulseCurrentLimit, 1150081, "pulse_current_limit", true, units: Strings.UnitsAmperes),

            AttributeInformation.CreateSweepableAttribute(Strings.PulseBiasCurrentLimit, 1150083, "pulse_bias_current_limit", true, units: Strings.UnitsAmperes),

            AttributeInformation.CreateSweepableAttribute(Strings.PulseVoltageLevelRange, 1150084, "pulse_voltage_level_range", true, units: Strings.UnitsVolts),

            AttributeInformation.CreateSweepableAttribute(Strings.PulseCurrentLimitRange, 1150085, "pulse_current_limit_range", true, units: Strings.UnitsAmperes),

            AttributeInformation.CreateSweepableAttribute(Strings.PulseCurrentLimitHigh, 1150193, "pulse_current_limit_high", true, units: Strings.UnitsAmperes),

            AttributeInformation.CreateSweepableAttribute(Strings.PulseCurrentLimitLow, 1150194, "pulse_current_limit_low", true, units: Strings.UnitsAmperes),

            AttributeInformation.CreateSweepableAttribute(Strings.PulseBiasCurrentLimitHigh, 1150195, "pulse_bias_current_limit_high", true, units: Strings.UnitsAmperes),

            AttributeInformation.CreateSweepableAttribute(Strings.PulseBiasCurrentLimitLow, 1150196, "pulse_bias_current_limit_low", true, units: Strings.UnitsAmperes),

            AttributeInformation.CreateSweepableAttribute(Strings.PulseCurrentLevel, 1150086, "pulse_current_level", true, units: Strings.UnitsAmperes),

            AttributeInformation.CreateSweepableAttribute(Strings.PulseBiasCurrentLevel, 1150088, "pulse_bias_current_level", true, units: Strings.UnitsAmperes),

            AttributeInformation.CreateSweepableAttribute(Strings.PulseVoltageLimit, 1150087, "pulse_voltage_limit", true, units: Strings.UnitsVolts),

            AttributeInformation.CreateSweepableAttribute(Strings.PulseBiasVoltageLimit, 1150089, "pulse_bias_voltage_limit", true, units: Strings.UnitsVolts),

            AttributeInformation.CreateSweepableAttribute(Strings.PulseCurrentLevelRange, 1150090, "pulse_current_level_range", true, units: Strings.UnitsAmperes),

            AttributeInformation.CreateSweepableAttribute(Strings.PulseVoltageLimitRange, 1150091, "pulse_voltage_limit_range", true, units: Strings.UnitsVolts),

            AttributeInformation.CreateSweepableAttribute(Strings.PulseVoltageLimitHigh, 1150189, "pulse_voltage_limit_high", true, units: Strings.UnitsVolts),

            AttributeInformation.CreateSweepableAttribute(Strings.PulseVoltageLimitLow, 1150190, "pulse_voltage_limit_low", true, units: Strings.UnitsVolts),

            AttributeInformation.CreateSweepableAttribute(Strings.PulseBiasVoltageLimitHigh, 1150191, "pulse_bias_voltage_limit_high", true, units: Strings.UnitsVolts),

            AttributeInformation.CreateSweepableAttribute(Strings.PulseBiasVoltageLimitLow, 1150192, "pulse_bias_voltage_limit_low", true, units: Strings.UnitsVolts)
        };

        /// <summary>
        /// Seven LCR settings, added only when Output Functions lists LCR Measurement; the
        /// amplitudes use RMS units while the DC bias levels use plain volts and amperes.
        /// </summary>
        public static readonly IEnumerable<IAttribute> LcrSweepableAttributes = new[]
        {
            AttributeInformation.CreateSweepableAttribute(Strings.LcrFrequency, 1150210, "lcr_frequency", true, units: Strings.UnitsHertz),

            AttributeInformation.CreateSweepableAttribute(Strings.LcrVoltageAmplitude, 1150211, "lcr_voltage_amplitude", true, units: Strings.UnitsVRms),

            AttributeInformation.CreateSweepableAttribute(Strings.LcrCurrentAmplitude, 1150212, "lcr_current_amplitude", true, units: Strings.UnitsARms),

            AttributeInformation.CreateSweepableAttribute(Strings.LcrDCBiasVoltage, 1150214, "lcr_dc_bias_voltage_level", true, units: Strings.UnitsVolts),

            AttributeInformation.CreateSweepableAttribute(Strings.LcrDCBiasCurrent, 1150215, "lcr_dc_bias_current_level", true, units: Strings.UnitsAmperes),

            AttributeInformation.CreateSweepableAttribute(Strings.LcrImpedanceRange, 1150217, "lcr_impedance_range", true, units: Strings.UnitsOhms),

            AttributeInformation.CreateSweepableAttribute(Strings.LcrMeasurementTime, 1150258, "lcr_custom_measurement_time", true, units: Strings.UnitsSeconds)
        };

        /// <summary>
        /// Built by the private constructor during static initialization; it must stay below the
        /// four attribute groups, because static initializers run in textual order and Concat would
        /// otherwise receive null.
        /// </summary>
        public static StaticNIDCPowerDeviceCapabilities DefaultCapabilities { get; } =
            new StaticNIDCPowerDeviceCapabilities();
    }
}
