/*
 * Builds the channel count and sweepable attributes for a device from a capabilities JSON string,
 * or supplies a two-channel default with every attribute. The string constructor counts the
 * entries of the Channel List array. It starts from six common function attributes and adds three
 * arbitrary-waveform attributes unless the JSON turns arb mode off. The parameterless constructor,
 * which DefaultCapabilities uses, concatenates both groups in the same order.
 */
using System.Collections.Generic;
using System.Linq;
using NationalInstruments.TestStand.IOConfigurationPlugin;
using NationalInstruments.InstrumentStudio.TestStandEditorSupport.StringResources;

namespace NationalInstruments.InstrumentStudio.TestStandEditorSupport.Internal
{
    internal sealed class StaticNIFGenDeviceCapabilities : IStaticDeviceCapabilities
    {
        private readonly IEnumerable<IAttribute> _supportedSweepableAttributes;

        public StaticNIFGenDeviceCapabilities(string capabilities)
        {
            var parser = new JsonParser(capabilities);

            var capabilitiesRootKey = "FGen Device Capabilities";
            ChannelCount = parser.GetArrayLength($@"{capabilitiesRootKey}.Channel List");

            // ToList gives this instance its own list, so AddRange leaves the static common group
            // untouched.
            List<IAttribute> supportedSweepableAttributes = _commonSweepableAttributes.ToList();

            // True is passed as the fallback, so the arb-mode attributes are added unless the
            // parser yields false for Supports Arb Mode; a device reporting false gets 6
            // attributes, otherwise 9.
            var supportsArbMode = parser.TryGetValueForKeyOrDefault($"{capabilitiesRootKey}.Supports Arb Mode", true);
            if (supportsArbMode)
                supportedSweepableAttributes.AddRange(_arbModeSweepableAttributes);

            _supportedSweepableAttributes = supportedSweepableAttributes;
        }

        public StaticNIFGenDeviceCapabilities()
        {
            ChannelCount = 2;

            // Deferred Concat over the static groups; they are assigned before DefaultCapabilities
            // runs this because they are declared above it and static initializers run in textual
            // order.
            _supportedSweepableAttributes = _commonSweepableAttributes.Concat(_arbModeSweepableAttributes);
        }

        public int ChannelCount { get; }

        public IEnumerable<IAttribute> SweepableAttributes => _supportedSweepableAttributes;

        /// <summary>
        /// Every function attribute here is channel-based; duty cycle uses the func_duty_cycle_high
        /// name and is expressed in percent.
        /// </summary>
        private static readonly IEnumerable<IAttribute> _commonSweepableAttributes = new[]
        {
            AttributeInformation.CreateSweepableAttribute(Strings.Frequency, 1250104, "func_frequency", isChannelBased: true, units: Strings.UnitsHertz),
            AttributeInformation.CreateSweepableAttribute(Strings.Amplitude, 1250102, "func_amplitude", isChannelBased: true, units: Strings.UnitsVoltsPeakToPeak),
            AttributeInformation.CreateSweepableAttribute(Strings.DCOffset, 1250103, "func_dc_offset", isChannelBased: true, units: Strings.UnitsVolts),
            AttributeInformation.CreateSweepableAttribute(Strings.StartPhase, 1250105, "func_start_phase", isChannelBased: true, units: Strings.UnitsDegrees),
            AttributeInformation.CreateSweepableAttribute(Strings.DutyCycle, 1250106, "func_duty_cycle_high", isChannelBased: true, units: Strings.UnitsPercent),
            AttributeInformation.CreateSweepableAttribute(Strings.DigitalGain, 1150254, "digital_gain", isChannelBased: true, units: Strings.UnitsNone)
        };

        private static readonly IEnumerable<IAttribute> _arbModeSweepableAttributes = new[]
        {
            AttributeInformation.CreateSweepableAttribute(Strings.ArbitraryWaveformOffset, 1250203, "arb_offset", true, units: Strings.UnitsVolts),
            AttributeInformation.CreateSweepableAttribute(Strings.ArbitraryWaveformGain, 1250202, "arb_gain", true, units: Strings.UnitsNone),
            AttributeInformation.CreateSweepableAttribute(Strings.ArbitraryWaveformSampleRate, 1250204, "arb_sample_rate", true, units: Strings.UnitsSamplesPerSecond)
        };

        public static StaticNIFGenDeviceCapabilities DefaultCapabilities { get; } = new StaticNIFGenDeviceCapabilities();
    }
}
