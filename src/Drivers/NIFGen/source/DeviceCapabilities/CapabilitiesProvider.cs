using NationalInstruments.InstrumentStudio.TestStandEditorSupport.Internal;

namespace NationalInstruments.NIFGenCapabilities.Internal
{
	/// <summary>
	/// Gets the capabilities JSON of a device model from the driver's capabilities library
	/// </summary>
	static class CapabilitiesProvider
	{
		/// <summary>
		/// Gets the capabilities of the device with the specified model name.
		/// </summary>
		/// <param name="modelName">The model name of the device to get capabilities of.</param>
		/// <returns>The capabilities as a JSON string.</returns>
		public static string GetCapabilities(string modelName)
		{
			return CapabilitiesUtility.GetCapabilities(NIFGenCapabilitiesWrapper.GetCapabilitiesForModelName, modelName);
		}
	}
}
