/*
 * Receives cash drawer events through the _IOPOSCashDrawerEvents interface and passes each one to
 * the owning AxOPOSCashDrawer. It wraps the arguments in an event-args object and calls the
 * parent's matching Raise method, with the parent as sender.
 */
namespace AxOposCashDrawer_1_11_Lib
{

    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxOPOSCashDrawerEventMulticaster : OposCashDrawer_1_11_Lib._IOPOSCashDrawerEvents
    {
        
        private AxOPOSCashDrawer parent;
        
        public AxOPOSCashDrawerEventMulticaster(AxOPOSCashDrawer parent)
        {
            this.parent = parent;
        }
        
        public virtual void DirectIOEvent(int eventNumber, ref int pData, ref string pString)
        {
            _IOPOSCashDrawerEvents_DirectIOEventEvent e = new _IOPOSCashDrawerEvents_DirectIOEventEvent(eventNumber, pData, pString);
            this.parent.RaiseOnDirectIOEvent(this.parent, e);
            // Copying back after raising lets handler edits to pData and pString reach the event
            // source through the ref parameters.
            pData = e.pData;
            pString = e.pString;
        }
        
        public virtual void StatusUpdateEvent(int data)
        {
            _IOPOSCashDrawerEvents_StatusUpdateEventEvent e = new _IOPOSCashDrawerEvents_StatusUpdateEventEvent(data);
            this.parent.RaiseOnStatusUpdateEvent(this.parent, e);
        }
    }
}
