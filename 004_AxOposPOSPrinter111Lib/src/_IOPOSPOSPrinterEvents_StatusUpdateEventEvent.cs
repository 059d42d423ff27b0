/*
 * Wraps a status-update event's single data value in a public, writable field set by the
 * constructor.
 */
namespace AxOposPOSPrinter_1_11_Lib
{
    public class _IOPOSPOSPrinterEvents_StatusUpdateEventEvent
    {
        public int data;

        public _IOPOSPOSPrinterEvents_StatusUpdateEventEvent(int data)
        {
            this.data = data;
        }
    }
}
