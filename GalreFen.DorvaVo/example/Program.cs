using System;
using System.Windows.Forms;
using GalreFen.DorvaVo;

namespace GalreFen.DorvaVo.Example
{
    /// <summary>
    /// Shows a QMessageBox with the text, caption and button set given on the command line,
    /// and prints the button that was pressed.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("Usage: GalreFen.DorvaVo.Example.exe TEXT CAPTION OK|OKCancel|AbortRetryIgnore|YesNoCancel|YesNo|RetryCancel");
                return;
            }
            MessageBoxButtons buttons = (MessageBoxButtons)Enum.Parse(typeof(MessageBoxButtons), args[2], true);
            Console.WriteLine(QMessageBox.Show(args[0], args[1], buttons, MessageBoxIcon.None));
        }
    }
}
