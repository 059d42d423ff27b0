// Stand-in for the OPOS cash drawer control's host (no drawer is attached); the events reach it through AxOPOSCashDrawerEventMulticaster.
namespace AxOposCashDrawer_1_11_Lib
{
    /// <summary>
    /// Cash drawer control: the drawer members come from the stand-in device, and the events the
    /// device reports to its sink are raised here with this control as sender.
    /// </summary>
    public class AxOPOSCashDrawer : Opos.OposCashDrawer
    {
        public event _IOPOSCashDrawerEvents_DirectIOEventEventHandler DirectIOEvent;
        public event _IOPOSCashDrawerEvents_StatusUpdateEventEventHandler StatusUpdateEvent;

        public AxOPOSCashDrawer()
        {
            EventSink = new AxOPOSCashDrawerEventMulticaster(this);
        }

        internal void RaiseOnDirectIOEvent(object sender, _IOPOSCashDrawerEvents_DirectIOEventEvent e)
        {
            if (DirectIOEvent != null)
            {
                DirectIOEvent(sender, e);
            }
        }

        internal void RaiseOnStatusUpdateEvent(object sender, _IOPOSCashDrawerEvents_StatusUpdateEventEvent e)
        {
            if (StatusUpdateEvent != null)
            {
                StatusUpdateEvent(sender, e);
            }
        }
    }
}
