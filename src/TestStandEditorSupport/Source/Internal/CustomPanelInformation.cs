/*
 * Reads the description texts and runtime configuration of one custom panel from serialized UTF-8
 * JSON, taking each value from the entry at the given index of the PotentialSessions array.
 */
using NationalInstruments.TestStand.IOConfigurationPlugin;

namespace NationalInstruments.InstrumentStudio.TestStandEditorSupport.Internal
{
    internal sealed class CustomPanelInformation : ICustomPanelInformation
    {
        public string Description { get; }
        public string LongDescription { get; }
        public string PanelName { get; }
        public string PanelRuntimeConfiguration { get; }

        /// <summary>
        /// Each property name doubles as its JSON key through nameof, so renaming a property
        /// changes the key that is read. A missing or unreadable key leaves that property null.
        /// </summary>
        public CustomPanelInformation(byte[] serializedData, ulong index)
        {
            JsonParser json = JsonUtility.GetJsonParserForSerializedData(serializedData);

            Description = JsonUtility.GetPotentialSessionProperty<string>(json, index, nameof(Description));
            LongDescription = JsonUtility.GetPotentialSessionProperty<string>(json, index, nameof(LongDescription));
            PanelName = JsonUtility.GetPotentialSessionProperty<string>(json, index, nameof(PanelName));
            PanelRuntimeConfiguration = JsonUtility.GetPotentialSessionProperty<string>(json, index, nameof(PanelRuntimeConfiguration));
        }
    }
}
