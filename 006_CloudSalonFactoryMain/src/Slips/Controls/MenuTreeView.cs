/*
 * A TreeView subclass that adds no behaviour of its own.
 */
namespace Cloud.SalonFactory.Main.Slips.Controls
{
    public class MenuTreeView : System.Windows.Forms.TreeView
    {
        public MenuTreeView():base()
        {
        }
    }

}
