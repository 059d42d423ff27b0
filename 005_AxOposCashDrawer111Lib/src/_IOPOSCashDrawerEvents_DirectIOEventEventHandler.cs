namespace AxOposCashDrawer_1_11_Lib
{
    /// <summary>
    /// Handlers receive the raising object as sender and the direct I/O values in e.
    /// </summary>
    public delegate void _IOPOSCashDrawerEvents_DirectIOEventEventHandler(object sender, _IOPOSCashDrawerEvents_DirectIOEventEvent e);
}
