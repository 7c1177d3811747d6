using System;
using System.Windows.Forms;

internal static class Program
{
	[STAThread]
	private static void Main(string[] A_0)
	{
		uint instance = (A_0.Length > 0) ? uint.Parse(A_0[0]) : 0U;
		Application.Run(new MainForm(instance, DateTime.Now));
	}
}
