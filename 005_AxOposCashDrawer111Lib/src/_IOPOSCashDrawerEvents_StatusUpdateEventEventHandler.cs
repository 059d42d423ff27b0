namespace AxOposCashDrawer_1_11_Lib
{
    /// <summary>
    /// Handlers receive the raising object as sender and the status value in e.
    /// </summary>
    public delegate void _IOPOSCashDrawerEvents_StatusUpdateEventEventHandler(object sender, _IOPOSCashDrawerEvents_StatusUpdateEventEvent e);
}
