/*
 * Handler signature taking the sender and an error event's data object.
 */
namespace AxOposPOSPrinter_1_11_Lib
{
    public delegate void _IOPOSPOSPrinterEvents_ErrorEventEventHandler(object sender, _IOPOSPOSPrinterEvents_ErrorEventEvent e);
}
