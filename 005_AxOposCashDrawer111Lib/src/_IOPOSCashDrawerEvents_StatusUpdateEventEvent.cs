namespace AxOposCashDrawer_1_11_Lib
{
    /// <summary>
    /// Holds one status update's value as passed; no range check is made.
    /// </summary>
    public class _IOPOSCashDrawerEvents_StatusUpdateEventEvent
    {
        public int data;

        public _IOPOSCashDrawerEvents_StatusUpdateEventEvent(int data)
        {
            this.data = data;
        }
    }
}
