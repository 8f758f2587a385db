/*
 * Describes a device model's fixed capabilities: how many channels it has and which of its
 * attributes can be swept.
 */
using System.Collections.Generic;
using NationalInstruments.TestStand.IOConfigurationPlugin;

namespace NationalInstruments.InstrumentStudio.TestStandEditorSupport.Internal
{
    internal interface IStaticDeviceCapabilities
    {
        int ChannelCount { get; }

        IEnumerable<IAttribute> SweepableAttributes { get; }
    }
}
