using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Runs every test's controls on one STA thread, as a program would, since QMessageBox keeps
/// its form in static fields.
/// </summary>
internal static class UiThread
{
    private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

    static UiThread()
    {
        Thread thread = new Thread(delegate()
        {
            foreach (Action action in work.GetConsumingEnumerable())
            {
                action();
            }
        });
        thread.IsBackground = true;
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    public static void Run(Action action)
    {
        Exception failure = null;
        using (ManualResetEventSlim done = new ManualResetEventSlim())
        {
            work.Add(delegate()
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                done.Set();
            });
            if (!done.Wait(20000))
            {
                throw new TimeoutException();
            }
        }
        if (failure != null)
        {
            throw new TargetInvocationException(failure);
        }
    }

    /// <summary>
    /// Calls onShown once with the first modal form that opens while show runs.
    /// </summary>
    public static T WhileShown<T>(Func<T> show, Action<Form> onShown)
    {
        EventHandler idle = null;
        idle = delegate(object sender, EventArgs e)
        {
            Form form = null;
            foreach (Form open in Application.OpenForms)
            {
                if (open.Modal && open.Visible)
                {
                    form = open;
                }
            }
            if (form == null)
            {
                return;
            }
            Application.Idle -= idle;
            onShown(form);
        };
        Application.Idle += idle;
        try
        {
            return show();
        }
        finally
        {
            Application.Idle -= idle;
        }
    }

    /// <summary>
    /// Hands a key to the control's dialog key handling, where Enter and Esc are answered.
    /// </summary>
    public static void Press(Control control, Keys key)
    {
        BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
        typeof(Control).GetMethod("ProcessDialogKey", flags).Invoke(control, new object[] { key });
    }
}
