/*
 * Binds three operations on static device capabilities to one driver family's own provider and
 * types: fetching JSON capabilities text for a model name, building a capabilities object from
 * that text, and returning the family's built-in defaults. Each of the five static
 * Get...CapabilitiesHelper methods builds its family's helper on first call, fills the three
 * delegate fields, and caches it in a static field, so later calls return the same instance. The
 * public instance methods only forward to those delegates, which lets StaticCapabilitiesFactory
 * treat every family the same way.
 */
namespace NationalInstruments.InstrumentStudio.TestStandEditorSupport.Internal
{
    internal sealed class DeviceCapabilitiesHelper
    {
        /// <summary>
        /// Signatures of the three per-family operations; each helper holds one delegate of each
        /// kind.
        /// </summary>
        private delegate string GetJsonCapabilitiesForModelNameDelegate(string modelName);
        private delegate IStaticDeviceCapabilities GetDefaultStaticCapabilitiesDelegate();
        private delegate IStaticDeviceCapabilities CreateStaticCapabilitiesDelegate(string capabilitiesString);

        /// <summary>
        /// One cached helper per driver family, null until the matching factory method first runs.
        /// </summary>
        private static DeviceCapabilitiesHelper _fgenCapabilitiesHelper;
        private static DeviceCapabilitiesHelper _dmmCapabilitiesHelper;
        private static DeviceCapabilitiesHelper _scopeCapabilitiesHelper;
        private static DeviceCapabilitiesHelper _dcpowerCapabilitiesHelper;
        private static DeviceCapabilitiesHelper _rmxpsCapabilitiesHelper;

        /// <summary>
        /// Assigned only inside the factory methods, and all three are set before an instance is
        /// handed out.
        /// </summary>
        private GetJsonCapabilitiesForModelNameDelegate _getJsonCapabilitiesForModelNameDelegate;
        private GetDefaultStaticCapabilitiesDelegate _getDefaultStaticCapabilitiesDelegate;
        private CreateStaticCapabilitiesDelegate _createStaticCapabilitiesDelegate;

        /// <summary>
        /// Private, so instances come only from the factory methods and never have unset delegates.
        /// </summary>
        private DeviceCapabilitiesHelper() { }

        /// <summary>
        /// Returns the NI-FGEN helper and creates it on first call. The read, null check and store
        /// are not locked, so concurrent first calls can each build a helper. Both helpers bind the
        /// same three calls, and the last store is the one kept.
        /// </summary>
        public static DeviceCapabilitiesHelper GetNIFGenCapabilitiesHelper()
        {
            var helper = _fgenCapabilitiesHelper;
            if (helper == null)
            {
                helper = new DeviceCapabilitiesHelper();
                helper._getJsonCapabilitiesForModelNameDelegate = (string modelName) =>
                {
                    return NationalInstruments.NIFGenCapabilities.Internal.CapabilitiesProvider.GetCapabilities(modelName);
                };
                helper._createStaticCapabilitiesDelegate = (string capabilitiesString) =>
                {
                    return new StaticNIFGenDeviceCapabilities(capabilitiesString);
                };
                helper._getDefaultStaticCapabilitiesDelegate = () =>
                {
                    return StaticNIFGenDeviceCapabilities.DefaultCapabilities;
                };

                // Stored only after all three delegates are assigned, so a helper read from the
                // field is always complete.
                _fgenCapabilitiesHelper = helper;
            }

            return helper;
        }

        /// <summary>
        /// Same pattern as the NI-FGEN factory, bound to the NI-DCPower provider and
        /// StaticNIDCPowerDeviceCapabilities.
        /// </summary>
        public static DeviceCapabilitiesHelper GetNIDCPowerCapabilitiesHelper()
        {
            var helper = _dcpowerCapabilitiesHelper;
            if (helper == null)
            {
                helper = new DeviceCapabilitiesHelper();
                helper._getJsonCapabilitiesForModelNameDelegate = (string modelName) =>
                {
                    return NationalInstruments.NIDCPowerCapabilities.Internal.CapabilitiesProvider.GetCapabilities(modelName);
                };
                helper._createStaticCapabilitiesDelegate = (string capabilitiesString) =>
                {
                    return new StaticNIDCPowerDeviceCapabilities(capabilitiesString);
                };
                helper._getDefaultStaticCapabilitiesDelegate = () =>
                {
                    return StaticNIDCPowerDeviceCapabilities.DefaultCapabilities;
                };

                _dcpowerCapabilitiesHelper = helper;
            }

            return helper;
        }

        /// <summary>
        /// Same pattern, bound to the NI-SCOPE provider and StaticNIScopeDeviceCapabilities.
        /// </summary>
        public static DeviceCapabilitiesHelper GetNIScopeCapabilitiesHelper()
        {
            var helper = _scopeCapabilitiesHelper;
            if (helper == null)
            {
                helper = new DeviceCapabilitiesHelper();
                helper._getJsonCapabilitiesForModelNameDelegate = (string modelName) =>
                {
                    return NationalInstruments.NIScopeCapabilities.Internal.CapabilitiesProvider.GetCapabilities(modelName);
                };
                helper._createStaticCapabilitiesDelegate = (string capabilitiesString) =>
                {
                    return new StaticNIScopeDeviceCapabilities(capabilitiesString);
                };
                helper._getDefaultStaticCapabilitiesDelegate = () =>
                {
                    return StaticNIScopeDeviceCapabilities.DefaultCapabilities;
                };

                _scopeCapabilitiesHelper = helper;
            }

            return helper;
        }

        /// <summary>
        /// Same pattern, bound to the NI-DMM provider and StaticNIDmmDeviceCapabilities.
        /// </summary>
        public static DeviceCapabilitiesHelper GetNIDmmCapabilitiesHelper()
        {
            var helper = _dmmCapabilitiesHelper;
            if (helper == null)
            {
                helper = new DeviceCapabilitiesHelper();
                helper._getJsonCapabilitiesForModelNameDelegate = (string modelName) =>
                {
                    return NationalInstruments.NIDmmCapabilities.Internal.CapabilitiesProvider.GetCapabilities(modelName);
                };
                helper._createStaticCapabilitiesDelegate = (string capabilitiesString) =>
                {
                    return new StaticNIDmmDeviceCapabilities(capabilitiesString);
                };
                helper._getDefaultStaticCapabilitiesDelegate = () =>
                {
                    return StaticNIDmmDeviceCapabilities.DefaultCapabilities;
                };

                _dmmCapabilitiesHelper = helper;
            }

            return helper;
        }

        /// <summary>
        /// Same pattern, bound to the NIRmxPS provider and StaticNIRmxPSDeviceCapabilities.
        /// </summary>
        public static DeviceCapabilitiesHelper GetNIRmxPSCapabilitiesHelper()
        {
            var helper = _rmxpsCapabilitiesHelper;
            if (helper == null)
            {
                helper = new DeviceCapabilitiesHelper();
                helper._getJsonCapabilitiesForModelNameDelegate = (string modelName) =>
                {
                    return NationalInstruments.NIRmxPSCapabilities.Internal.CapabilitiesProvider.GetCapabilities(modelName);
                };
                helper._createStaticCapabilitiesDelegate = (string capabilitiesString) =>
                {
                    return new StaticNIRmxPSDeviceCapabilities(capabilitiesString);
                };
                helper._getDefaultStaticCapabilitiesDelegate = () =>
                {
                    return StaticNIRmxPSDeviceCapabilities.DefaultCapabilities;
                };

                _rmxpsCapabilitiesHelper = helper;
            }

            return helper;
        }

        /// <summary>
        /// Returns the provider's text for the model name exactly as the provider gives it. Any
        /// exception the provider throws reaches the caller, and StaticCapabilitiesFactory
        /// substitutes defaults when that happens.
        /// </summary>
        public string GetJsonCapabilitiesForModelName(string modelName)
        {
            return _getJsonCapabilitiesForModelNameDelegate(modelName);
        }

        /// <summary>
        /// Returns the family's shared DefaultCapabilities value; no new object is built per call.
        /// </summary>
        public IStaticDeviceCapabilities GetDefaultStaticCapabilities()
        {
            return _getDefaultStaticCapabilitiesDelegate();
        }

        /// <summary>
        /// Builds the family's static capabilities type from text obtained through
        /// GetJsonCapabilitiesForModelName; whatever that constructor throws propagates.
        /// </summary>
        public IStaticDeviceCapabilities CreateStaticCapabilities(string capabilitiesString)
        {
            return _createStaticCapabilitiesDelegate(capabilitiesString);
        }
    }
}
