/*
 * Reports fixed capabilities: one channel and the same three sweepable attributes for every
 * instance. The string constructor ignores its argument, so parsed and default instances cannot be
 * told apart.
 */
using System.Collections.Generic;
using NationalInstruments.InstrumentStudio.TestStandEditorSupport.StringResources;
using NationalInstruments.TestStand.IOConfigurationPlugin;

namespace NationalInstruments.InstrumentStudio.TestStandEditorSupport.Internal
{
    internal sealed class StaticNIDmmDeviceCapabilities : IStaticDeviceCapabilities
    {
        /// <summary>
        /// The first two calls leave out the channel-based flag and take its default, while number
        /// of averages passes false explicitly and is typed as AttributeDataType.I32.
        /// </summary>
        private static readonly IEnumerable<IAttribute> _supportedSweepableAttributes = new[]
        {
            AttributeInformation.CreateSweepableAttribute(Strings.Range, 1250002, "range", units: Strings.UnitsVolts),

            AttributeInformation.CreateSweepableAttribute(Strings.ApertureTime, 1250321, "aperture_time", units: Strings.UnitsApertureTime),

            AttributeInformation.CreateSweepableAttribute(Strings.NumberOfAverages, 1150032, "number_of_averages", false, AttributeDataType.I32, Strings.UnitsNone)
        };

        public static StaticNIDmmDeviceCapabilities DefaultCapabilities { get; } = new StaticNIDmmDeviceCapabilities();

        public int ChannelCount { get; } = 1;

        public StaticNIDmmDeviceCapabilities()
        {        }

        public StaticNIDmmDeviceCapabilities(string capabilities)
        {        }

        public IEnumerable<IAttribute> SweepableAttributes => _supportedSweepableAttributes;
    }
}
