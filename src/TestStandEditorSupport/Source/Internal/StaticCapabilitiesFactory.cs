/*
 * Finds static capabilities for an instrument from its driver name and model name. The driver name
 * picks a DeviceCapabilitiesHelper, and the model name, normalised to begin with NI and a space,
 * keys a process-wide cache of capabilities built from the provider's JSON. When the provider or
 * the build fails, the family's defaults are returned instead.
 */
using System.Collections.Generic;

namespace NationalInstruments.InstrumentStudio.TestStandEditorSupport.Internal
{
    internal static class StaticCapabilitiesFactory
    {
        private const string UnlocalizedModelNamePrefix = "NI ";

        private static readonly IDictionary<string, IStaticDeviceCapabilities> _staticCapabilitiesForModelName = new Dictionary<string, IStaticDeviceCapabilities>();

        /// <summary>
        /// Returns false with null capabilities only for a driver name outside the five listed. A
        /// known driver name always returns true, even when defaults were substituted.
        /// </summary>
        public static bool TryGetStaticDeviceCapabilities(string instrumentType, string modelName, out IStaticDeviceCapabilities capabilities)
        {
            capabilities = null;

            var success = true;

            switch (instrumentType)
            {
                case "NI-DCPower":
                    capabilities = GetStaticCapabilities(DeviceCapabilitiesHelper.GetNIDCPowerCapabilitiesHelper(), modelName);
                    break;
                case "NI-DMM":
                    capabilities = GetStaticCapabilities(DeviceCapabilitiesHelper.GetNIDmmCapabilitiesHelper(), modelName);
                    break;
                case "NI-FGEN":
                    capabilities = GetStaticCapabilities(DeviceCapabilitiesHelper.GetNIFGenCapabilitiesHelper(), modelName);
                    break;
                case "NI-SCOPE":
                    capabilities = GetStaticCapabilities(DeviceCapabilitiesHelper.GetNIScopeCapabilitiesHelper(), modelName);
                    break;
                case "NI-RMXPowerSupply":
                    capabilities = GetStaticCapabilities(DeviceCapabilitiesHelper.GetNIRmxPSCapabilitiesHelper(), modelName);
                    break;
                default:
                    success = false;
                    break;
            }

            return success;
        }

        /// <summary>
        /// Example: a model name X1 becomes the key NI X1, and NI X1 stays as it is, so both share
        /// one cache entry. The cache is keyed by model name alone, not by helper.
        /// </summary>
        public static IStaticDeviceCapabilities GetStaticCapabilities(DeviceCapabilitiesHelper capabilitiesHelper, string modelName)
        {
            // The prefix test is case-sensitive.
            var modelNameWithPrefix = modelName.StartsWith(UnlocalizedModelNamePrefix) 
                ? modelName 
                : UnlocalizedModelNamePrefix + modelName;

            if (_staticCapabilitiesForModelName.TryGetValue(modelNameWithPrefix, out var capabilities))
            {
                return capabilities;
            }

            try
            {
                var capabilitiesString = capabilitiesHelper.GetJsonCapabilitiesForModelName(modelNameWithPrefix);
                capabilities = capabilitiesHelper.CreateStaticCapabilities(capabilitiesString);

                // Only successful results are cached. Defaults from the catch are not, so a
                // failing model is tried again on every call.
                _staticCapabilitiesForModelName.Add(modelNameWithPrefix, capabilities);
            }
            catch
            {
                capabilities = capabilitiesHelper.GetDefaultStaticCapabilities();
            }

            return capabilities;
        }        
    }
}
