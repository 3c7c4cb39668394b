/*
 * Checks Form1's start-up and its language menu by driving the real form on the shared UI thread.
 * One test runs the whole application loop and inspects the form from a timer tick. The other
 * clicks the Chinese and English menu items and compares every labelled control and the
 * closed-port message against fixed strings.
 */
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

public class Form1Tests
{
    [Fact]
    public void StartsThroughMyApplicationWithThePortsInTheSystemLanguage()
    {
        object[] ports = null;
        string text = null;
        Ui.Run(() =>
        {
            // Run blocks in the message loop until the main form closes, so the checks are done by
            // this timer instead. It fires inside that loop after 300 ms and ends the loop by
            // closing Form1.
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (sender, e) =>
            {
                timer.Stop();
                Form1 form = WindowsApplication1.My.MyProject.Forms.Form1;
                ports = form.ComboBox1.Items.Cast<object>().ToArray();
                text = form.GroupBox3.Text;
                form.Close();
            };
            timer.Start();
            WindowsApplication1.My.MyProject.Application.Run(new string[0]);
        });
        Assert.Equal(SerialPort.GetPortNames(), ports);
        // The initial language follows the installed UI culture: zh-CN gives the Chinese text, and
        // any other culture gives English.
        Assert.Equal(CultureInfo.InstalledUICulture.IetfLanguageTag == "zh-CN" ? "模块参数" : "Module Parameters", text);
    }

    [Fact]
    public void MenuSwitchesTextsAndMessagesAndReadWithThePortClosedSaysSo()
    {
        string[] chinese = null, english = null;
        string chineseBox = null, englishBox = null;
        Ui.Run(() =>
        {
            Form1 form = WindowsApplication1.My.MyProject.Forms.Form1;
            form.Show();
            form.ChineseToolStripMenuItem.PerformClick();
            chinese = Texts(form);
            // With no port open, Button2 leads to a message box, which is read back as
            // caption|text.
            chineseBox = Ui.Box(form.Button2.PerformClick);
            form.EnglishToolStripMenuItem.PerformClick();
            english = Texts(form);
            englishBox = Ui.Box(form.Button2.PerformClick);
            form.Close();
        });
        Assert.Equal(new[] { "串口", "端口", "打开串口", "操作", "读取参数", "写入参数", "恢复默认", "复位模块", "模块参数",
            "无线参数", "带宽", "发射功率", "扩频因子", "串口参数", "波特率", "数据格式", "通信测试" }, chinese);
        Assert.Equal("串口未打开|打开串口再继续操作", chineseBox);
        Assert.Equal(new[] { "Serial Port", "Port", "Open Port", "Operation", "Read", "Write", "Default", "Reset", "Module Parameters",
            "Radio Parameters", "Bandwidth", "TX Power", "Spreading Factor", "UART Parameters", "Baud Rate", "Data Format", "Communication Test" }, english);
        Assert.Equal("Serial port not open|Open the serial port first", englishBox);
    }

    /// <summary>
    /// The control order here fixes the order of the expected arrays above, so both must change
    /// together.
    /// </summary>
    static string[] Texts(Form1 form)
    {
        Control[] controls = { form.GroupBox1, form.Label1, form.Button1, form.GroupBox2, form.Button2, form.Button3, form.Button4,
            form.Button5, form.GroupBox3, form.GroupBox4, form.Label2, form.Label3, form.Label6, form.GroupBox5, form.Label4, form.Label5, form.Button6 };
        return controls.Select(control => control.Text).ToArray();
    }
}
