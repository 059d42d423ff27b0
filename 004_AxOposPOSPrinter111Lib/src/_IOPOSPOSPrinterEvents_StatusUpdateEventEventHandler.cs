/*
 * Handler signature taking the sender and a status-update event's data object.
 */
namespace AxOposPOSPrinter_1_11_Lib
{
    public delegate void _IOPOSPOSPrinterEvents_StatusUpdateEventEventHandler(object sender, _IOPOSPOSPrinterEvents_StatusUpdateEventEvent e);
}
