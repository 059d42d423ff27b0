/*
 * Handler signature taking the sender and an output-complete event's data object.
 */
namespace AxOposPOSPrinter_1_11_Lib
{
    public delegate void _IOPOSPOSPrinterEvents_OutputCompleteEventEventHandler(object sender, _IOPOSPOSPrinterEvents_OutputCompleteEventEvent e);
}
