/*
 * Reports fixed capabilities: one channel and two channel-based sweepable attributes, voltage set
 * point and current limit, for every instance; the string constructor ignores its argument.
 */
using System.Collections.Generic;
using NationalInstruments.TestStand.IOConfigurationPlugin;
using NationalInstruments.InstrumentStudio.TestStandEditorSupport.StringResources;

namespace NationalInstruments.InstrumentStudio.TestStandEditorSupport.Internal
{
    internal sealed class StaticNIRmxPSDeviceCapabilities : IStaticDeviceCapabilities
    {
        public static StaticNIRmxPSDeviceCapabilities DefaultCapabilities { get; } = new StaticNIRmxPSDeviceCapabilities();

        public int ChannelCount { get; } = 1;

        public StaticNIRmxPSDeviceCapabilities()
        {
        }

        public StaticNIRmxPSDeviceCapabilities(string capabilities)
        {
        }

        public IEnumerable<IAttribute> SweepableAttributes => SupportedSweepableAttributes;

        /// <summary>
        /// Public and static, so every instance's SweepableAttributes returns this same two-element
        /// array, and it can be read without an instance.
        /// </summary>
        public static readonly IEnumerable<IAttribute> SupportedSweepableAttributes = new[]
        {
            AttributeInformation.CreateSweepableAttribute(Strings.VoltageSetPoint, 1250001, "voltage_set_point", true, units: Strings.UnitsVolts),

            AttributeInformation.CreateSweepableAttribute(Strings.CurrentLimit, 1250005, "current_limit", true, units: Strings.UnitsAmperes)
        };
    }
}
