using System.Text;

namespace NationalInstruments.InstrumentStudio.TestStandEditorSupport.Internal
{
    /// <summary>The form of the capability wrappers' GetCapabilitiesForModelName.</summary>
    internal delegate void GetCapabilitiesForModelNameDelegate(string modelName, uint size, ref uint actualSize, ref StringBuilder capabilitiesInfo);

    internal static class CapabilitiesUtility
    {
        /// <summary>
        /// Asks a capability wrapper for the size the capabilities of the model need, then for the capabilities.
        /// </summary>
        public static string GetCapabilities(GetCapabilitiesForModelNameDelegate getCapabilitiesForModelName, string modelName)
        {
            uint actualSize = 0;
            var capabilitiesInfo = new StringBuilder();
            getCapabilitiesForModelName(modelName, 0, ref actualSize, ref capabilitiesInfo);

            capabilitiesInfo = new StringBuilder((int)actualSize);
            getCapabilitiesForModelName(modelName, actualSize, ref actualSize, ref capabilitiesInfo);

            return capabilitiesInfo.ToString();
        }
    }
}
