/*
 * Immutable view of one entry of the PotentialSessions array in serialized session JSON, exposed
 * as ISessionInformation. The constructor parses the whole byte array and reads each property by
 * its own key through JsonUtility. A missing or unconvertible value therefore leaves null, 0 or
 * false instead of failing.
 */
using System.Collections.Generic;
using NationalInstruments.TestStand.IOConfigurationPlugin;

namespace NationalInstruments.InstrumentStudio.TestStandEditorSupport.Internal
{
    internal sealed class SessionInformation : ISessionInformation
    {
        private const string ChannelDelimiter = ", ";

        private byte[] _serializedData;

        public string AliasName { get; }
        public string ChannelList { get; }
        public string Configuration { get; }
        public string DriverName { get; }
        public uint InstrumentID { get; }
        public string InstrumentModel { get; }
        public string InstrumentType { get; }
        public bool IsCustomPanel { get; }
        public string Location { get; }
        public string MinimumDriverVersion { get; }
        public string Description { get; }
        public bool IsCxpSession { get; }
        public IEnumerable<string> SessionChannels { get; }

        /// <summary>
        /// Each instance parses the full data again, so building sessions for several indexes from
        /// one buffer repeats the parse once per index.
        /// </summary>
        public SessionInformation(byte[] serializedData, ulong index)
        {
            _serializedData = serializedData;
            JsonParser json = JsonUtility.GetJsonParserForSerializedData(serializedData);

            // Property and key names differ: AliasName comes from ResourceName, Configuration from
            // DriverConfiguration, ChannelList from ChannelString, InstrumentID from
            // InstrumentIdentifier and InstrumentModel from ModelName.
            AliasName = JsonUtility.GetPotentialSessionProperty<string>(json, index, "ResourceName");
            Configuration = JsonUtility.GetPotentialSessionProperty<string>(json, index, "DriverConfiguration");
            DriverName = JsonUtility.GetPotentialSessionProperty<string>(json, index, "DriverName");
            ChannelList = JsonUtility.GetPotentialSessionProperty<string>(json, index, "ChannelString");
            // A value that cannot convert to uint gives 0.
            InstrumentID = JsonUtility.GetPotentialSessionProperty<uint>(json, index, "InstrumentIdentifier");
            InstrumentModel = JsonUtility.GetPotentialSessionProperty<string>(json, index, "ModelName");
            // Reads the same DriverName key as DriverName, so both properties always hold the same
            // text.
            InstrumentType = JsonUtility.GetPotentialSessionProperty<string>(json, index, "DriverName");
            IsCustomPanel = JsonUtility.GetPotentialSessionProperty<bool>(json, index, "IsCustomPanel");
            // MinimumDriverVersion is taken from the DriverVersion key.
            MinimumDriverVersion = JsonUtility.GetPotentialSessionProperty<string>(json, index, "DriverVersion");
            Location = JsonUtility.GetPotentialSessionProperty<string>(json, index, "Location");
            Description = JsonUtility.GetPotentialSessionProperty<string>(json, index, "SessionDescription");
            IsCxpSession = JsonUtility.GetPotentialSessionProperty<bool>(json, index, "IsCxpSession");
            // Null when the key is absent; otherwise the JSON array converted to a sequence of
            // strings, read separately from the ChannelString text.
            SessionChannels = JsonUtility.GetPotentialSessionProperty<IEnumerable<string>>(json, index, "SessionChannels");
        }
    }
}
