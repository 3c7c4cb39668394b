/*
 * Exercises Form1's serial jobs end to end against external processes that serve a pseudo-terminal
 * at a link path inside a fresh temporary folder. Each test starts the module script or socat,
 * opens the port through Form1 in English, and captures the resulting message boxes and list texts
 * on the UI thread. Assertions run afterwards on the test thread. Dispose closes every form, so
 * each test gets a new Form1.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

// the serial jobs against the module stand-in (stubs/module.sh) on a pseudo-terminal in a temporary folder
public class ModuleTests : IDisposable
{
    readonly string Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    readonly List<Process> Processes = new List<Process>();

    string Port
    {
        get { return Path.Combine(Dir, "port"); }
    }

    public ModuleTests()
    {
        Directory.CreateDirectory(Dir);
    }

    public void Dispose()
    {
        Ui.Run(() =>
        {
            // The forms are copied to an array first, because closing a form removes it from
            // OpenForms while it is being enumerated.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                form.Close();
            }
        });
        foreach (Process process in Processes)
        {
            process.Kill();
        }
        Directory.Delete(Dir, true);
    }

    void Start(string program, string arguments, string link)
    {
        Processes.Add(Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false }));
        // The process makes the link once its terminal exists, and the test fails if that takes
        // longer than 10 s.
        Assert.True(SpinWait.SpinUntil(() => File.Exists(link), 10000));
    }

    void StartModule()
    {
        Start("sh", Path.Combine(Ui.Root, "stubs/module.sh") + " " + Port, Port);
    }

    Form1 Open()
    {
        Form1 form = WindowsApplication1.My.MyProject.Forms.Form1;
        form.Show();
        // English is chosen so that every caption and message can be compared with the English
        // strings.
        form.EnglishToolStripMenuItem.PerformClick();
        // The link is added by hand because the list is filled from SerialPort.GetPortNames, as
        // the first Form1 test checks.
        form.ComboBox1.Items.Add(Port);
        form.ComboBox1.SelectedItem = Port;
        form.Button1.PerformClick();
        return form;
    }

    static string[] Lists(Form1 form)
    {
        return new[] { form.ComboBox2.Text, form.ComboBox3.Text, form.ComboBox6.Text, form.ComboBox4.Text, form.ComboBox5.Text };
    }

    [Fact]
    public void Button1OpensAndClosesThePortAndSaysSoWhenItCannot()
    {
        object[] opened = null, closed = null, failed = null;
        Form1 form = null;
        Ui.Run(() =>
        {
            // No process has made the link yet, so opening fails and the form must stay in its
            // closed state.
            string box = Ui.Box(() => form = Open());
            failed = new object[] { box, form.SerialPort1.IsOpen, form.Button1.Text, form.ComboBox1.Enabled };
        });
        StartModule();
        Ui.Run(() =>
        {
            form.Button1.PerformClick();
            opened = new object[] { form.SerialPort1.IsOpen, form.Button1.Text, form.ComboBox1.Enabled };
            form.Button1.PerformClick();
            closed = new object[] { form.SerialPort1.IsOpen, form.Button1.Text, form.ComboBox1.Enabled };
        });
        Assert.Equal(new object[] { "Serial port not open|Operation failed", false, "Open Port", true }, failed);
        Assert.Equal(new object[] { true, "Close Port", false }, opened);
        Assert.Equal(new object[] { false, "Open Port", true }, closed);
    }

    [Fact]
    public void DefaultThenReadShowsTheDefaults()
    {
        StartModule();
        string[] boxes = null, lists = null;
        Ui.Run(() =>
        {
            Form1 form = Open();
            boxes = new[] { Ui.Box(form.Button4.PerformClick), Ui.Box(form.Button2.PerformClick) };
            lists = Lists(form);
        });
        Assert.Equal(new[] { "|Operation succeeded", "|Operation succeeded" }, boxes);
        Assert.Equal(new[] { "10.4K", "20dBm", "SF7", "9600", "8N1" }, lists);
    }

    [Fact]
    public void WriteThenReadGivesBackWhatWasChosen()
    {
        StartModule();
        string[] boxes = null, lists = null;
        Ui.Run(() =>
        {
            Form1 form = Open();
            // Indexes 7, 5, 0, 7 and 2 select "125K", "5dBm", "SF12", "115200" and "8E1", the
            // values asserted after the read.
            form.ComboBox2.SelectedIndex = 7;
            form.ComboBox3.SelectedIndex = 5;
            form.ComboBox6.SelectedIndex = 0;
            form.ComboBox4.SelectedIndex = 7;
            form.ComboBox5.SelectedIndex = 2;
            string written = Ui.Box(form.Button3.PerformClick);
            foreach (ComboBox list in new[] { form.ComboBox2, form.ComboBox3, form.ComboBox6, form.ComboBox4, form.ComboBox5 })
            {
                // Clearing every list ensures that the later values can only come from what the
                // read fills in.
                list.SelectedIndex = -1;
            }
            boxes = new[] { written, Ui.Box(form.Button2.PerformClick) };
            lists = Lists(form);
        });
        Assert.Equal(new[] { "|Operation succeeded", "|Operation succeeded" }, boxes);
        Assert.Equal(new[] { "125K", "5dBm", "SF12", "115200", "8E1" }, lists);
    }

    [Fact]
    public void ResetSucceedsAndWriteWithAListUnselectedIsAParameterError()
    {
        StartModule();
        string reset = null, write = null;
        Ui.Run(() =>
        {
            Form1 form = Open();
            reset = Ui.Box(form.Button5.PerformClick);
            // A new form has no list selected, so the write is refused with "Parameter error" as
            // both caption and text.
            write = Ui.Box(form.Button3.PerformClick);
        });
        Assert.Equal("|Operation succeeded", reset);
        Assert.Equal("Parameter error|Parameter error", write);
    }

    [Fact]
    public void Form2TakesThePortEchoesTextAndHandsThePortBack()
    {
        StartModule();
        bool taken = false, back = false;
        string shown = null;
        Ui.Run(() =>
        {
            Form1 form = Open();
            // Button6's click does not return while the dialog is open, so this timer, started
            // first, does the dialog's part from inside the dialog's message loop.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                timer.Stop();
                Form2 dialog = WindowsApplication1.My.MyProject.Forms.Form2;
                taken = dialog.SerialPort1.IsOpen && !form.SerialPort1.IsOpen;
                dialog.TextBox1.Text = "Hi";
                dialog.Button1.PerformClick();
                // "Hi" is the bytes 0x48 and 0x69; the module echoes them, and the dialog's timer
                // shows them in hex.
                Ui.Pump(() => dialog.TextBox2.Text.Trim() == "48 69");
                shown = dialog.TextBox2.Text.Trim();
                dialog.Close();
            };
            timer.Start();
            form.Button6.PerformClick();
            // After the dialog closes, the port must be back with Form1 and closed in Form2.
            back = form.SerialPort1.IsOpen && !WindowsApplication1.My.MyProject.Forms.Form2.SerialPort1.IsOpen;
        });
        Assert.True(taken);
        Assert.Equal("48 69", shown);
        Assert.True(back);
    }

    [Fact]
    public void NoReplyTimesOutAndAReplyWithAWrongSumFails()
    {
        string peerLink = Path.Combine(Dir, "peer");
        // socat joins two pseudo-terminals, one at Port for Form1 and one at peerLink held by the
        // test, so the test alone decides what Form1 receives.
        Start("socat", "PTY,link=" + Port + ",raw,echo=0 PTY,link=" + peerLink + ",raw,echo=0", peerLink);
        string timedOut = null, failed = null;
        using (SerialPort peer = new SerialPort(peerLink, 115200))
        {
            peer.Open();
            Ui.Run(() =>
            {
                Form1 form = Open();
                // Nothing is written to the peer here, so the read gets no reply and times out.
                timedOut = Ui.Box(form.Button2.PerformClick);
                failed = Ui.Box(() =>
                {
                    form.Button2.PerformClick();
                    // These three bytes arrive as the reply to the second read, and Form1 rejects
                    // them with "Operation failed".
                    peer.Write(new byte[] { 1, 2, 0xFF }, 0, 3);
                });
            });
        }
        Assert.Equal("|Operation timed out", timedOut);
        Assert.Equal("|Operation failed", failed);
    }
}
