/*
 * Wraps an output-complete event's output ID in a public, writable field that the constructor
 * sets.
 */
namespace AxOposPOSPrinter_1_11_Lib
{
    public class _IOPOSPOSPrinterEvents_OutputCompleteEventEvent
    {
        public int outputID;

        public _IOPOSPOSPrinterEvents_OutputCompleteEventEvent(int outputID)
        {
            this.outputID = outputID;
        }
    }
}
