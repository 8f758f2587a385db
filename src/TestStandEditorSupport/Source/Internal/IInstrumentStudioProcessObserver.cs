/*
 * Callback that receives the parent window handle when a monitored process terminates.
 */
namespace NationalInstruments.InstrumentStudio.TestStandEditorSupport.Internal
{
    internal interface IInstrumentStudioProcessObserver
    {
        void OnProcessTerminated(long parentWindowHandle);
    }
}
