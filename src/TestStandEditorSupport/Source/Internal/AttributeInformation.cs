/*
 * Immutable record of one instrument attribute as the TestStand I/O configuration plugin sees it.
 * The constructor fixes every value, and IAttribute exposes them read-only. The two factory
 * methods fill the fields each kind of attribute does not use with fixed values, so callers pass
 * only what that kind needs.
 */
using NationalInstruments.TestStand.IOConfigurationPlugin;

namespace NationalInstruments.InstrumentStudio.TestStandEditorSupport.Internal
{
    internal sealed class AttributeInformation : IAttribute
    {
        public string ChannelName { get; }
        public string CurrentValue { get; }
        public string DisplayName { get; }
        public ulong ID { get; }
        public bool IsChannelBased { get; }
        public string PythonPropertyName { get; }
        public AttributeDataType Type { get; }
        public string Units { get; }

        /// <summary>
        /// The defaultValue argument becomes CurrentValue and pythonName becomes
        /// PythonPropertyName; nothing is checked, so a null argument is stored as given.
        /// </summary>
        public AttributeInformation(string displayName, ulong id, string pythonName, string defaultValue,
            bool isChannelBased, string channelName, AttributeDataType type, string units)
        {
            ChannelName = channelName;
            CurrentValue = defaultValue;
            DisplayName = displayName;
            ID = id;
            IsChannelBased = isChannelBased;
            Type = type;
            PythonPropertyName = pythonName;
            Units = units;
        }

        /// <summary>
        /// A display attribute carries a current value and a channel but no Python name or units
        /// (both empty), and its type is Unknown.
        /// </summary>
        public static AttributeInformation CreateDisplayAttribute(string displayName, ulong id, string currentValue, 
            string channelName, bool isChannelBased)
        {
            return new AttributeInformation(displayName, id, string.Empty, currentValue, isChannelBased, channelName, AttributeDataType.Unknown, string.Empty);
        }

        /// <summary>
        /// A sweepable attribute starts with empty CurrentValue and ChannelName. Left to the
        /// defaults, it is not channel-based, has type F64, and its Units is null rather than
        /// empty.
        /// </summary>
        public static AttributeInformation CreateSweepableAttribute(string displayName, ulong id, string pythonName, 
            bool isChannelBased = false, AttributeDataType type = AttributeDataType.F64, string units = null)
        {
            return new AttributeInformation(displayName, id, pythonName, string.Empty, isChannelBased, string.Empty, type, units);
        }
    }
}
