// Stand-in for the NI-RMXPowerSupply driver's capability library, which can't be had here.
// It reads the model's capabilities document from the folder that NI_CAPABILITIES_DIR names, as the native
// stand-ins of the other drivers' capability libraries do: <folder>/NI-RMXPowerSupply/<model name>.json.
using System;
using System.IO;

namespace NationalInstruments.NIRmxPSCapabilities.Internal
{
    public static class CapabilitiesProvider
    {
        public static string GetCapabilities(string modelName)
        {
            var path = Path.Combine(Environment.GetEnvironmentVariable("NI_CAPABILITIES_DIR") ?? string.Empty, "NI-RMXPowerSupply", modelName + ".json");
            if (!File.Exists(path))
            {
                throw new ArgumentException(string.Format("{0} is not a valid model name", modelName), nameof(modelName));
            }

            return File.ReadAllText(path);
        }
    }
}
