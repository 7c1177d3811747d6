/*
 * Starts the tray form on an STA thread, with the instance from the first argument or 0.
 */
using System;
using System.Windows.Forms;

internal static class Program
{
	[STAThread]
	private static void Main(string[] args)
	{
		uint instance = (args.Length > 0) ? uint.Parse(args[0]) : 0U;
		Application.Run(new MainForm(instance, DateTime.Now));
	}
}
