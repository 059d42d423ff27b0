// Stand-in for the OPOS receipt printer control's host (no printer is attached); the events reach it through AxOPOSPOSPrinterEventMulticaster.
namespace AxOposPOSPrinter_1_11_Lib
{
    /// <summary>
    /// Receipt printer control: the printer members come from the stand-in device, and the
    /// events the device reports to its sink are raised here with this control as sender.
    /// </summary>
    public class AxOPOSPOSPrinter : Opos.OposPrinter
    {
        public event _IOPOSPOSPrinterEvents_DirectIOEventEventHandler DirectIOEvent;
        public event _IOPOSPOSPrinterEvents_ErrorEventEventHandler ErrorEvent;
        public event _IOPOSPOSPrinterEvents_OutputCompleteEventEventHandler OutputCompleteEvent;
        public event _IOPOSPOSPrinterEvents_StatusUpdateEventEventHandler StatusUpdateEvent;

        public AxOPOSPOSPrinter()
        {
            EventSink = new AxOPOSPOSPrinterEventMulticaster(this);
        }

        internal void RaiseOnDirectIOEvent(object sender, _IOPOSPOSPrinterEvents_DirectIOEventEvent e)
        {
            if (DirectIOEvent != null)
            {
                DirectIOEvent(sender, e);
            }
        }

        internal void RaiseOnErrorEvent(object sender, _IOPOSPOSPrinterEvents_ErrorEventEvent e)
        {
            if (ErrorEvent != null)
            {
                ErrorEvent(sender, e);
            }
        }

        internal void RaiseOnOutputCompleteEvent(object sender, _IOPOSPOSPrinterEvents_OutputCompleteEventEvent e)
        {
            if (OutputCompleteEvent != null)
            {
                OutputCompleteEvent(sender, e);
            }
        }

        internal void RaiseOnStatusUpdateEvent(object sender, _IOPOSPOSPrinterEvents_StatusUpdateEventEvent e)
        {
            if (StatusUpdateEvent != null)
            {
                StatusUpdateEvent(sender, e);
            }
        }
    }
}
