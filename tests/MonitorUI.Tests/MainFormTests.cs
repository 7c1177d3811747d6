/*
 * Tests the monitor's main form and its window helpers. One test runs the assembly's entry point
 * on its own STA thread, where an Application.Idle handler records the menu texts of the first
 * open form and clicks the first item of the first menu, which must end the message loop. Another
 * test reads private fields by reflection to compare names and identifiers across instance numbers
 * 0, 1 and 2. The last test calls the window helpers on a process without a main window and
 * expects a null argument to be reported on the console, not thrown.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class MainFormTests
{
    /// <summary>
    /// GetField returns null for a name that is not a non-public instance field, so a renamed field
    /// makes GetValue throw NullReferenceException.
    /// </summary>
    private static object Field(MainForm form, string name)
    {
        return typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    [Fact]
    public void StartOpensTheMenuAndFileExitEndsIt()
    {
        string[] menus = null;
        Exception failure = null;
        // Application.Run blocks, so the program gets a thread of its own that the test can join
        // with a time limit.
        Thread ui = new Thread(delegate()
        {
            EventHandler idle = null;
            idle = delegate(object sender, EventArgs e)
            {
                // Idle can fire before the main form is open; returning waits for a later idle.
                if (Application.OpenForms.Count == 0)
                {
                    return;
                }
                // The handler is removed before the click, so it runs only once and the menu is
                // read just once.
                Application.Idle -= idle;
                MenuStrip menu = Application.OpenForms[0].MainMenuStrip;
                menus = new string[menu.Items.Count];
                for (int i = 0; i < menus.Length; i++)
                {
                    menus[i] = menu.Items[i].Text;
                }
                ((ToolStripMenuItem)menu.Items[0]).DropDownItems[0].PerformClick();
            };
            Application.Idle += idle;
            try
            {
                typeof(MainForm).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            catch (Exception ex)
            {
                // The exception is caught here because an exception left unhandled on this thread
                // would end the whole test process.
                failure = ex;
            }
        });
        ui.SetApartmentState(ApartmentState.STA);
        ui.Start();
        // If the click does not end the program, the test fails after 60 seconds instead of
        // hanging.
        Assert.True(ui.Join(60000));
        Assert.Null(failure);
        Assert.Equal(new[] { "&File", "&Settings", "&Help" }, menus);
    }

    [Fact]
    public void NamesAndIdentifiersPerInstance()
    {
        MainForm first = new MainForm(0, DateTime.Now);
        MainForm second = new MainForm(1, DateTime.Now);
        MainForm other = new MainForm(2, DateTime.Now);

        // Instance 0 uses the base text, instance 1 adds the session stamp, and instance 2 puts
        // "Instance" before the name of instance 1.
        Assert.Equal(WindowNative.baseText, Field(first, "interProcessName"));
        Assert.Equal(WindowNative.baseText + ResourceAccessor.GetSessionStamp(), Field(second, "interProcessName"));
        Assert.Equal("Instance" + Field(second, "interProcessName"), Field(other, "interProcessName"));
        // Two forms with instance 0 share one instanceGuid, but instance 1 gets a different one.
        Assert.Equal(Field(first, "instanceGuid"), Field(new MainForm(0, DateTime.Now), "instanceGuid"));
        Assert.NotEqual(Field(first, "instanceGuid"), Field(second, "instanceGuid"));
    }

    [Fact]
    public void WindowNativeMakesNoCallWithoutAMainWindow()
    {
        Process self = Process.GetCurrentProcess();
        WindowNative.SetDeskTopLocation(self, new Point(10, 10));
        WindowNative.SetDesktopOnTop(self);
        WindowNative.RemoveDesktopFromTopMost(self);
        WindowNative.ScaleMetroExtWindow(self, 0, 0, 300, 601);

        // The console is restored in finally, so later tests write to the real output even if the
        // call throws.
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            WindowNative.BringMetroPanelToForeground(null);
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains("Error: System.NullReferenceException", log.ToString());
    }
}
