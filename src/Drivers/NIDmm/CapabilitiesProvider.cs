using System.Text;

namespace NationalInstruments.NIDmmCapabilities.Internal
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
			uint actualSize = 0;
			var capabilitiesInfo = new StringBuilder();
			NIDmmCapabilitiesWrapper.GetCapabilitiesForModelName(modelName, 0, ref actualSize, ref capabilitiesInfo);

			capabilitiesInfo = new StringBuilder((int)actualSize);
			NIDmmCapabilitiesWrapper.GetCapabilitiesForModelName(modelName, actualSize, ref actualSize, ref capabilitiesInfo);

			return capabilitiesInfo.ToString();
		}
	}
}
