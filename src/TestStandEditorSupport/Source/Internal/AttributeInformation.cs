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

        public static AttributeInformation CreateDisplayAttribute(string displayName, ulong id, string currentValue, 
            string channelName, bool isChannelBased)
        {
            string nullableUnits;
            string emptyPythonName = nullableUnits = string.Empty;

            return new AttributeInformation(displayName, id, emptyPythonName, currentValue, isChannelBased, channelName, AttributeDataType.Unknown, nullableUnits);
        }

        public static AttributeInformation CreateSweepableAttribute(string displayName, ulong id, string pythonName, 
            bool isChannelBased = false, AttributeDataType type = AttributeDataType.F64, string units = null)
        {
            string defaultValue, channelName;
            defaultValue = channelName = string.Empty;

            return new AttributeInformation(displayName, id, pythonName, defaultValue, isChannelBased, channelName, type, units);
        }
    }
}
