/*
 * Holds an error event's result code, extended result code, error locus and error response as
 * public, writable fields; the constructor copies each argument unchanged, with no checks.
 */
namespace AxOposPOSPrinter_1_11_Lib
{
    public class _IOPOSPOSPrinterEvents_ErrorEventEvent
    {
        public int resultCode;
        public int resultCodeExtended;
        public int errorLocus;
        public int pErrorResponse;

        public _IOPOSPOSPrinterEvents_ErrorEventEvent(int resultCode, int resultCodeExtended, int errorLocus, int pErrorResponse)
        {
            this.resultCode = resultCode;
            this.resultCodeExtended = resultCodeExtended;
            this.errorLocus = errorLocus;
            this.pErrorResponse = pErrorResponse;
        }
    }
}
