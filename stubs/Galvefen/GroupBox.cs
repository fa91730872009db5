// Stand-in for the device maker's SDK (namespace Galvefen), which can't be had: its group box
// hands on to the Windows Forms GroupBox.
namespace Galvefen.Control
{
    public class GroupBox : System.Windows.Forms.GroupBox
    {
    }
}
