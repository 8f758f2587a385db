/*
 * Gives the plug-in the channel count of an oscilloscope model and the sweepable attributes it
 * offers for scopes. A model's capabilities JSON gives the count, and the attribute list is one
 * fixed, shared list whatever the model. The private constructor backs DefaultCapabilities, which
 * assumes 8 channels and is what the tests get for a scope model that has no capabilities
 * document.
 */
using System.Collections.Generic;
using NationalInstruments.TestStand.IOConfigurationPlugin;
using NationalInstruments.InstrumentStudio.TestStandEditorSupport.StringResources;

namespace NationalInstruments.InstrumentStudio.TestStandEditorSupport.Internal
{
    internal sealed class StaticNIScopeDeviceCapabilities : IStaticDeviceCapabilities
    {
        public StaticNIScopeDeviceCapabilities(string capabilities)
        {
            var parser = new JsonParser(capabilities);

            var capabilitiesRootKey = "HSD Device Capabilities";
            // The count is the length of the "Channel List" array under the root key. For example,
            // a document whose list is [ "0", "1" ] gives 2 channels.
            ChannelCount = parser.GetArrayLength($@"{capabilitiesRootKey}.Channel List");
        }

        private StaticNIScopeDeviceCapabilities()
        {
            ChannelCount = 8;
        }

        public int ChannelCount { get; }

        public IEnumerable<IAttribute> SweepableAttributes => SupportedSweepableAttributes;

        /// <summary>
        /// The tests expect these IDs in this order. Only the first two entries are channel-based
        /// (IsChannelBased true, true, false, false, false). Only record length is I32; the other
        /// four are F64.
        /// </summary>
        public static readonly IEnumerable<IAttribute> SupportedSweepableAttributes = new[]
        {
            AttributeInformation.CreateSweepableAttribute(Strings.VerticalRange, 1250001, "vertical_range", true, units: Strings.UnitsVolts),

            AttributeInformation.CreateSweepableAttribute(Strings.VerticalOffset, 1250002, "vertical_offset", true, units: Strings.UnitsVolts),

            AttributeInformation.CreateSweepableAttribute(Strings.SampleRate, 1150009, "min_sample_rate", units: Strings.UnitsSamplesPerSecond),

            AttributeInformation.CreateSweepableAttribute(Strings.RecordLength, 1250009, "horz_min_num_pts", false, AttributeDataType.I32, Strings.UnitsNone),

            AttributeInformation.CreateSweepableAttribute(Strings.TriggerLevel, 1250017, "trigger_level", units: Strings.UnitsVolts)
        };

        /// <summary>
        /// One instance is built once and shared, so callers must not rely on a fresh object per
        /// model.
        /// </summary>
        public static StaticNIScopeDeviceCapabilities DefaultCapabilities { get; } = new StaticNIScopeDeviceCapabilities();
    }
}
