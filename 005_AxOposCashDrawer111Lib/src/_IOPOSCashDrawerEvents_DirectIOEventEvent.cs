namespace AxOposCashDrawer_1_11_Lib
{
    /// <summary>
    /// Holds one direct I/O event's values as passed; pString is unchecked and may be null.
    /// </summary>
    public class _IOPOSCashDrawerEvents_DirectIOEventEvent
    {
        public int eventNumber;
        public int pData;
        public string pString;

        public _IOPOSCashDrawerEvents_DirectIOEventEvent(int eventNumber, int pData, string pString)
        {
            this.eventNumber = eventNumber;
            this.pData = pData;
            this.pString = pString;
        }
    }
}
