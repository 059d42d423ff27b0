/*
 * Receives the printer's COM event callbacks and turns each into an event-args object passed to
 * the parent control's matching Raise method, with the parent as sender. For the two callbacks
 * with ref parameters, values that handlers store in the args object are copied back to the caller
 * once the raise returns.
 */
using System.Runtime.InteropServices;
using Microsoft.Win32;
using OposPOSPrinter_1_11_Lib;

namespace AxOposPOSPrinter_1_11_Lib
{
	/// <summary>
    /// Helper object forwarding events to the parent control.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)] 
	public class AxOPOSPOSPrinterEventMulticaster : _IOPOSPOSPrinterEvents 
	{
	    /// <summary>
	    /// Set once by the constructor and used by every callback.
	    /// </summary>
	    private AxOPOSPOSPrinter parent;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">The parent control</param>
	    public AxOPOSPOSPrinterEventMulticaster(AxOPOSPOSPrinter parent) 
        {
		    this.parent = parent;
		}

        public virtual void DirectIOEvent(int eventNumber, ref int pData, ref string pString)
        {
            _IOPOSPOSPrinterEvents_DirectIOEventEvent e = new _IOPOSPOSPrinterEvents_DirectIOEventEvent(eventNumber, pData, pString);
            parent.RaiseOnDirectIOEvent(parent, e);
            // Copied back only after the raise returns, so the caller receives whatever value
            // handlers last stored.
            pData = (int) e.pData;
            pString = (string) e.pString;
        }

        public virtual void ErrorEvent(int resultCode, int resultCodeExtended, int errorLocus, ref int pErrorResponse)
        {
            _IOPOSPOSPrinterEvents_ErrorEventEvent e = new _IOPOSPOSPrinterEvents_ErrorEventEvent(resultCode, resultCodeExtended, errorLocus, pErrorResponse);
            parent.RaiseOnErrorEvent(parent, e);
            // The error response a handler chose is returned to the caller through this ref
            // parameter.
            pErrorResponse = (int) e.pErrorResponse;
        }

        public virtual void OutputCompleteEvent(int outputID)
        {
            // The argument is passed by value, so nothing is copied back.
            _IOPOSPOSPrinterEvents_OutputCompleteEventEvent e = new _IOPOSPOSPrinterEvents_OutputCompleteEventEvent(outputID);
            parent.RaiseOnOutputCompleteEvent(parent, e);
        }

        public virtual void StatusUpdateEvent(int data)
        {
            _IOPOSPOSPrinterEvents_StatusUpdateEventEvent e = new _IOPOSPOSPrinterEvents_StatusUpdateEventEvent(data);
            parent.RaiseOnStatusUpdateEvent(parent, e);
        }
    }
}
