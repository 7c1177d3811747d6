using System.Windows.Forms;

namespace GalreFen.DorvaVo
{
    /// <summary>
    /// The console themed dialog form that QMessageBox shows
    /// </summary>
    public class ConsoleSubForm : Form
    {
    }
}
