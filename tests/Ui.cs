/*
 * Runs every test action on one background STA thread that consumes a queue. It also offers
 * helpers that let that thread process messages and that read and dismiss the message box a click
 * raises. Tests run one at a time, so only one action owns the forms at once.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// runs every test's forms on one UI thread, as Mono's Windows Forms wants
static class Ui
{
    static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

    public static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);

    static Ui()
    {
        // This thread is the only consumer of Work, so actions run strictly in the order they were
        // queued and never two at once.
        Thread thread = new Thread(() => { foreach (Action action in Work.GetConsumingEnumerable()) action(); });
        thread.IsBackground = true;
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    static string FindRoot(string dir)
    {
        // Walks up from the output folder until it finds a folder that holds "stubs". Trimming the
        // trailing slash makes GetDirectoryName return the parent rather than the same folder.
        return Directory.Exists(Path.Combine(dir, "stubs")) ? dir : FindRoot(Path.GetDirectoryName(dir.TrimEnd('/')));
    }

    public static void Run(Action action)
    {
        Exception error = null;
        ManualResetEventSlim done = new ManualResetEventSlim();
        Work.Add(() =>
        {
            try { action(); }
            catch (Exception e) { error = e; }
            done.Set();
        });
        // The caller blocks until the action finishes, and then its exception is rethrown with the
        // original stack trace.
        done.Wait();
        if (error != null)
        {
            ExceptionDispatchInfo.Capture(error).Throw();
        }
    }

    // lets the forms work until the condition holds or 5 s have passed
    public static void Pump(Func<bool> until)
    {
        DateTime end = DateTime.Now.AddSeconds(5);
        while (!until() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    // does the click, then closes the message box that it leads to and returns "caption|text"
    public static string Box(Action click)
    {
        string seen = null;
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            foreach (Form form in Application.OpenForms)
            {
                // The box is polled every 50 ms because its Show call blocks inside the click. Its
                // caption and the private msgbox_text field are read by reflection.
                if (form.GetType().Name == "MessageBoxForm")
                {
                    timer.Stop();
                    seen = form.Text + "|" + form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    form.Close();
                    return;
                }
            }
        };
        timer.Start();
        click();
        Pump(() => seen != null);
        timer.Dispose();
        // Returns null when no box appeared within the 5 s allowed by Pump.
        return seen;
    }
}
