/*
 * Declares a Windows Forms user control that adds no members.
 */
using System.Windows.Forms;

namespace LanriTo.WindowsServerSolutions.HomeServerSMART2013.Components.UI.UserControls
{
    public class MainUiControl : UserControl
    {
    }
}
