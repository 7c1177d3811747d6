/*
 * Hides, moves, raises and resizes the main window of another process through user32 calls and
 * WinHandles.SetWindowPos. BringMetroPanelToForeground either raises the given process's window
 * directly or, on the Windows 7 shell, first pushes every other panel process it finds out of view
 * and then raises whatever GetMetroExtPanelProcess returns. The other methods act only when the
 * process has a main window handle.
 */
using System;
using LanriTo.WindowsServerSolutions.HomeServerSMART2013.Components;
using LanriTo.WindowsServerSolutions.HomeServerSMART2013.UI;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Gurock.SmartInspect;

internal static class WindowNative
{
    [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
    private static extern bool SetForegroundWindow(IntPtr hWnd);

    [DllImport("user32.dll", EntryPoint = "ShowWindow")]
    private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);


    /// <summary>
    /// MainForm passes this to LegacyOs.Concatenate as the base of its inter-process name.
    /// </summary>
    public static string baseText = "ExternalMetroPanel.exe";

    internal static void BringMetroPanelToForeground(Process process)
    {
        try
        {
            // The Windows 7 work runs on a new thread, so the caller returns before the wait ends,
            // and the outer catch never sees exceptions thrown inside it. A null process reaches
            // the other branch and is only logged.
            if (Program.CurrentShellVersion == Program.ShellVersion.Windows7)
            {
                (new System.Threading.Thread(delegate()
                {
                    // Gets rid of the Normal Desktop version of MetroAppPanel.exe if it is active.          
                    bool metroShellAppFound = true;
                    // The loop runs while GetMetroExtPanelProcess returns a process whose Id
                    // differs from the argument's. It stops once the lookup returns null or that
                    // same process. With a null argument, process?.Id is null, so any found
                    // process counts as different.
                    while(metroShellAppFound)
                    {
                        Process deskTopExtMetroPanel = ApplicationHelpers.GetMetroExtPanelProcess();
                        if ((deskTopExtMetroPanel != null) && (deskTopExtMetroPanel.Id != process?.Id))
                        {
                            if (deskTopExtMetroPanel.MainWindowHandle != IntPtr.Zero)
                            {
                                try
                                {
                                    // ShowWindow with 0 (SW_HIDE) hides the window before it is
                                    // moved.
                                    ShowWindow(deskTopExtMetroPanel.MainWindowHandle, 0);
                                    // X puts the window one panel width in from the right edge of
                                    // the primary screen. Y, for a height of 300, is (300/2)*-2 =
                                    // -300, which is above the screen. Integer division gives the
                                    // same -300 for a height of 301.
                                    Point location = new Point(Screen.PrimaryScreen.Bounds.Width - UIHandlers.MetroPanelWidth,
                                                               (UIHandlers.MetroPanelHeight/2)*- 2);
                                    SetDeskTopLocation(deskTopExtMetroPanel, location);
                                }
                                catch(Exception ex)
                                {
                                    SiAuto.Main.LogException(ex);
                                }
                            }
                            // Sleep(0) yields the rest of the time slice before the process is
                            // looked up again.
                            System.Threading.Thread.Sleep(0);
                        }
                        else
                        {
                            metroShellAppFound = false;
                        }
                    }
                    // After the wait, the lookup result replaces the captured argument, so the
                    // window raised can belong to a different process than the one passed in.
                    System.Threading.Thread.Sleep(1500);
                    process = ApplicationHelpers.GetMetroExtPanelProcess();
                    if ((process != null) && (process.MainWindowHandle != IntPtr.Zero))
                    {
                        // The window is brought to the foreground first, then ShowWindow with 1
                        // (SW_SHOWNORMAL) shows it at its normal size and position.
                        SetForegroundWindow(process.MainWindowHandle);
                        ShowWindow(process.MainWindowHandle, 1);
                    }                      
                })).Start();                                
            }
            else if (process.MainWindowHandle != IntPtr.Zero)
            {
                SetForegroundWindow(process.MainWindowHandle);
                ShowWindow(process.MainWindowHandle, 1);
            }
        }
        catch (Exception ex)
        {
            SiAuto.Main.LogException(ex);
        }
    }

    internal static void SetDeskTopLocation(Process process, Point location)
    {
        if (process.MainWindowHandle != (IntPtr)RegKeyValues.NULL)
        {
            // SWP_NOSIZE keeps the current size, so only location.X and location.Y are applied.
            WinHandles.SetWindowPos(process.MainWindowHandle, WinHandles.HWND_TOP, location.X, location.Y, 0, 0,
                                    (uint) WinHandles.SetWindowPosFlags.SWP_NOSIZE);
        }
    }

    internal static void SetDesktopOnTop(Process process)
    {
        if (process.MainWindowHandle != (IntPtr) RegKeyValues.NULL)
        {
            // SWP_NOSIZE keeps the size but still applies X and Y, so the window also moves to 0,0
            // as it becomes topmost.
            WinHandles.SetWindowPos(process.MainWindowHandle, WinHandles.HWND_TOPMOST, 0, 0, 0, 0,
                                    (uint) WinHandles.SetWindowPosFlags.SWP_NOSIZE);
        }
    }

    internal static void RemoveDesktopFromTopMost(Process process)
    {
        if (process.MainWindowHandle != (IntPtr) RegKeyValues.NULL)
        {
            // This mirrors SetDesktopOnTop, and it also places the window at 0,0 while clearing
            // the topmost state.
            WinHandles.SetWindowPos(process.MainWindowHandle, WinHandles.HWND_NOTOPMOST, 0, 0, 0, 0,
                                    (uint) WinHandles.SetWindowPosFlags.SWP_NOSIZE);
        }
    }

    internal static void ScaleMetroExtWindow(Process process, int x, int y, int width, int height)
    {
        if (process.MainWindowHandle != (IntPtr)RegKeyValues.NULL)
        {
            // Only SWP_DRAWFRAME is passed, so both the given position and the given size are
            // applied, and the window also leaves the topmost band.
            WinHandles.SetWindowPos(process.MainWindowHandle, WinHandles.HWND_NOTOPMOST, x, y, width, height,
                                    (uint)WinHandles.SetWindowPosFlags.SWP_DRAWFRAME);
        }
    }
}
