/*
 * Shows a dialog that borrows the main form's serial port, writes the typed text through it and
 * lists every received byte in hex. When the dialog becomes visible, it closes the main form's
 * port and reopens the same port settings on its own SerialPort1. Button1 then writes, and Timer1
 * drains the input every 50 ms. If the main port was closed when the dialog was shown, the
 * dialog's port stays closed and Button1 only shows a message.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    // communication test: text typed here goes out through the module, the bytes that come in are shown as hex
    public class Form2 : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.TextBox TextBox1;
        internal System.Windows.Forms.TextBox TextBox2;
        internal System.Windows.Forms.Button Button1;
        internal System.IO.Ports.SerialPort SerialPort1;
        internal System.Windows.Forms.Timer Timer1;

        public Form2()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // SerialPort1 and Timer1 were created with components as their container, so disposing
            // it closes the port and stops the timer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TextBox1 = new System.Windows.Forms.TextBox();
            this.TextBox2 = new System.Windows.Forms.TextBox();
            this.Button1 = new System.Windows.Forms.Button();
            this.SerialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.TextBox1.Location = new System.Drawing.Point(12, 12);
            this.TextBox1.Size = new System.Drawing.Size(280, 21);
            this.Button1.Location = new System.Drawing.Point(300, 10);
            this.Button1.Size = new System.Drawing.Size(80, 25);
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.TextBox2.Location = new System.Drawing.Point(12, 44);
            this.TextBox2.Multiline = true;
            this.TextBox2.ReadOnly = true;
            this.TextBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextBox2.Size = new System.Drawing.Size(368, 160);
            this.Timer1.Enabled = true;
            this.Timer1.Interval = 50;
            this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            this.ClientSize = new System.Drawing.Size(392, 216);
            this.Controls.Add(this.TextBox1);
            this.Controls.Add(this.Button1);
            this.Controls.Add(this.TextBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.VisibleChanged += new System.EventHandler(this.Form2_VisibleChanged);
        }

        // take Form1's port while the dialog is shown; Form1.Button6_Click hands it back
        private void Form2_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
            {
                return;
            }
            Form1 main = My.MyProject.Forms.Form1;
            Text = main.Get_Local_String("通信测试");
            Button1.Text = main.Get_Local_String("发送");
            if (main.SerialPort1.IsOpen)
            {
                main.SerialPort1.Close();
                SerialPort1.PortName = main.SerialPort1.PortName;
                SerialPort1.BaudRate = main.SerialPort1.BaudRate;
                SerialPort1.RtsEnable = main.SerialPort1.RtsEnable;
                SerialPort1.DtrEnable = main.SerialPort1.DtrEnable;
                SerialPort1.Open();
            }
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Write(TextBox1.Text);
            }
            else
            {
                Form1 main = My.MyProject.Forms.Form1;
                MessageBox.Show(main.Get_Local_String("打开串口再继续操作"), main.Get_Local_String("串口未打开"));
            }
        }

        // Mono raises no DataReceived, so the bytes are read here
        private void Timer1_Tick(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen && SerialPort1.BytesToRead > 0)
            {
                // The array is sized from BytesToRead so that one tick reads everything queued.
                // For "Hi" echoed back, BitConverter gives "48-69", which is shown as "48 69 ",
                // and the trailing space separates it from the next batch.
                byte[] data = new byte[SerialPort1.BytesToRead];
                SerialPort1.Read(data, 0, data.Length);
                TextBox2.AppendText(BitConverter.ToString(data).Replace("-", " ") + " ");
            }
        }
    }
}
