/*
 * Runs a Windows Forms window that reads and writes a device's settings over a serial port at
 * 115200 baud. Each button builds a command frame, and Send writes it with a one-byte sum checksum
 * in its last position. Send then sets the ComSelect state machine to waiting. The DataReceived
 * handler appends reply bytes to a shared buffer and keeps reloading a short quiet timeout. A 50
 * ms timer counts that timeout down, then verifies the checksum and, for a read, copies the
 * reply's 16-byte RF and serial blocks into the combo boxes. Captions and messages go through
 * Language, chosen by the Local tag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO.Ports;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// Holds both the UI and the protocol state, so every handler below reads and writes the same
    /// private fields.
    /// </summary>
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class Form1 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Container that owns SerialPort1 and Timer1, because both are constructed with it, so
        /// disposing it releases the port and stops the timer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public Form1()
        {
            // Form1_Load runs only after InitializeComponent has created the controls, so it can
            // fill ComboBox1 and translate captions.
            Load += new System.EventHandler(Form1_Load);
            // Sixteen bytes each, the size of the RF and serial blocks that the read reply and the
            // write frame carry at offsets 7 and 23.
            RF_CFG = new byte[16];
            Serial_CFG = new byte[16];
            // Maps a serial-config byte received from the device to a ComboBox5 index. Value 9
            // gives index 1, value 10 gives index 2, and value 4 or any other listed value gives
            // index 0. A received byte must be below 12 to index this table.
            Serial_Pri = new byte[] {
				0,
				0,
				0,
				0,
				0,
				0,
				0,
				0,
				0,
				1,
				2,
				0
			};
            // Reverse of Serial_Pri: ComboBox5 index 0, 1 or 2 becomes byte 4, 9 or 10 in the
            // write frame. Index 1 therefore round-trips as 1 → 9 → Serial_Pri[9] = 1.
            Serial_Pro = new byte[] {
				4,
				9,
				10,
				0,
				0,
				0,
				0,
				0,
				0,
				1,
				2,
				0
			};
            // The first timer tick moves Init straight to Close, where the timer idles until Send
            // switches the state to WaitForRX.
            ComSelect = ComState_Init;
            // The receive count is a byte and checked, so a reply must stay within 255 bytes in
            // total.
            Serial_Recive_Buffer = new byte[256];
            Serial_Recive_Count = 0;
            Serial_Recive_Start = false;
            Serial_Recive_TMOUT = 0;
            // Eight-byte read request whose final zero is only a slot: Send overwrites it with the
            // sum of the seven bytes before it.
            CMD_READ = new byte[] {
				0x1,
				0x8,
				0x8,
				0x0,
				0x0,
				0x0,
				0x20,
				0x0
			};
            // Forty bytes, the same length and the same seven-byte header as the frame
            // Button3_Click builds. Offsets 7–38 carry fixed configuration blocks and the last
            // byte is the checksum slot filled by Send.
            CMD_SET_DEFAULT = new byte[] {
				0x3,
				0x8,
				0x8,
				0x0,
				0x0,
				0x0,
				0x20,
				0x55,
				0xAA,
				0x0,
				0x14,
				0x0,
				0x1,
				0x0,
				0x7,
				0x1,
				0x14,
				0x0,
				0x1,
				0x0,
				0x7,
				0x1,
				0x5,
				0x3,
				0x4,
				0x0,
				0x0,
				0x0,
				0x0,
				0x0,
				0x0,
				0x3,
				0x4,
				0x0,
				0x0,
				0x0,
				0x0,
				0x0,
				0x0,
				0x0
			};
            // Six-byte frame whose last byte is likewise replaced by the checksum when sent.
            CMD_RESET = new byte[] {
				0x8,
				0x55,
				0xAA,
				0x12,
				0x34,
				0x0
			};
            // No operation is pending at start, so RX_Anlyze does nothing unless a button has set
            // this.
            Option_Select = Option_Null;
            // Each control is assigned through its property below, and those setters attach the
            // Click, Tick and DataReceived handlers. Handlers are therefore live only after this
            // call.
            InitializeComponent();
        }
        // 窗体重写 dispose 以清理组件列表。
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    // Releases the serial port and timer registered in the container, closing the
                    // port if it is open.
                    components.Dispose();
                }
            }
            finally
            {
                // In finally so the base form still disposes its handle even if a component's
                // Dispose throws.
                base.Dispose(disposing);
            }
        }

        // 注意: 以下过程是 Windows 窗体设计器所必需的
        // 可以使用 Windows 窗体设计器修改它。
        // 不要使用代码编辑器修改它。
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.Label1 = new System.Windows.Forms.Label();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.CheckBox2 = new System.Windows.Forms.CheckBox();
            this.CheckBox1 = new System.Windows.Forms.CheckBox();
            this.Button1 = new System.Windows.Forms.Button();
            this.ComboBox1 = new System.Windows.Forms.ComboBox();
            this.SerialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.Button5 = new System.Windows.Forms.Button();
            this.Button4 = new System.Windows.Forms.Button();
            this.Button3 = new System.Windows.Forms.Button();
            this.Button2 = new System.Windows.Forms.Button();
            this.GroupBox3 = new System.Windows.Forms.GroupBox();
            this.GroupBox5 = new System.Windows.Forms.GroupBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.ComboBox5 = new System.Windows.Forms.ComboBox();
            this.ComboBox4 = new System.Windows.Forms.ComboBox();
            this.GroupBox4 = new System.Windows.Forms.GroupBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.ComboBox3 = new System.Windows.Forms.ComboBox();
            this.ComboBox6 = new System.Windows.Forms.ComboBox();
            this.ComboBox2 = new System.Windows.Forms.ComboBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.Button6 = new System.Windows.Forms.Button();
            this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.EnglishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ChineseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GroupBox1.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            this.GroupBox5.SuspendLayout();
            this.GroupBox4.SuspendLayout();
            this.MenuStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            //Label1
            //
            resources.ApplyResources(this.Label1, "Label1");
            this.Label1.Name = "Label1";
            //
            //GroupBox1
            //
            this.GroupBox1.Controls.Add(this.CheckBox2);
            this.GroupBox1.Controls.Add(this.CheckBox1);
            this.GroupBox1.Controls.Add(this.Button1);
            this.GroupBox1.Controls.Add(this.ComboBox1);
            this.GroupBox1.Controls.Add(this.Label1);
            resources.ApplyResources(this.GroupBox1, "GroupBox1");
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.TabStop = false;
            //
            //CheckBox2
            //
            resources.ApplyResources(this.CheckBox2, "CheckBox2");
            this.CheckBox2.Name = "CheckBox2";
            this.CheckBox2.UseVisualStyleBackColor = true;
            //
            //CheckBox1
            //
            resources.ApplyResources(this.CheckBox1, "CheckBox1");
            this.CheckBox1.Name = "CheckBox1";
            this.CheckBox1.UseVisualStyleBackColor = true;
            //
            //Button1
            //
            resources.ApplyResources(this.Button1, "Button1");
            this.Button1.Name = "Button1";
            this.Button1.UseVisualStyleBackColor = true;
            //
            //ComboBox1
            //
            this.ComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox1.FormattingEnabled = true;
            resources.ApplyResources(this.ComboBox1, "ComboBox1");
            this.ComboBox1.Name = "ComboBox1";
            //
            //SerialPort1
            //
            this.SerialPort1.BaudRate = 115200;
            //
            //GroupBox2
            //
            this.GroupBox2.Controls.Add(this.Button5);
            this.GroupBox2.Controls.Add(this.Button4);
            this.GroupBox2.Controls.Add(this.Button3);
            this.GroupBox2.Controls.Add(this.Button2);
            resources.ApplyResources(this.GroupBox2, "GroupBox2");
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.TabStop = false;
            //
            //Button5
            //
            resources.ApplyResources(this.Button5, "Button5");
            this.Button5.Name = "Button5";
            this.Button5.UseVisualStyleBackColor = true;
            //
            //Button4
            //
            resources.ApplyResources(this.Button4, "Button4");
            this.Button4.Name = "Button4";
            this.Button4.UseVisualStyleBackColor = true;
            //
            //Button3
            //
            resources.ApplyResources(this.Button3, "Button3");
            this.Button3.Name = "Button3";
            this.Button3.UseVisualStyleBackColor = true;
            //
            //Button2
            //
            resources.ApplyResources(this.Button2, "Button2");
            this.Button2.Name = "Button2";
            this.Button2.UseVisualStyleBackColor = true;
            //
            //GroupBox3
            //
            this.GroupBox3.Controls.Add(this.GroupBox5);
            this.GroupBox3.Controls.Add(this.GroupBox4);
            resources.ApplyResources(this.GroupBox3, "GroupBox3");
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.TabStop = false;
            //
            //GroupBox5
            //
            this.GroupBox5.Controls.Add(this.Label5);
            this.GroupBox5.Controls.Add(this.Label4);
            this.GroupBox5.Controls.Add(this.ComboBox5);
            this.GroupBox5.Controls.Add(this.ComboBox4);
            resources.ApplyResources(this.GroupBox5, "GroupBox5");
            this.GroupBox5.Name = "GroupBox5";
            this.GroupBox5.TabStop = false;
            //
            //Label5
            //
            resources.ApplyResources(this.Label5, "Label5");
            this.Label5.Name = "Label5";
            //
            //Label4
            //
            resources.ApplyResources(this.Label4, "Label4");
            this.Label4.Name = "Label4";
            //
            //ComboBox5
            //
            this.ComboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox5.FormattingEnabled = true;
            this.ComboBox5.Items.AddRange(new object[] {
				resources.GetString("ComboBox5.Items"),
				resources.GetString("ComboBox5.Items1"),
				resources.GetString("ComboBox5.Items2")
			});
            resources.ApplyResources(this.ComboBox5, "ComboBox5");
            this.ComboBox5.Name = "ComboBox5";
            //
            //ComboBox4
            //
            this.ComboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox4.FormattingEnabled = true;
            this.ComboBox4.Items.AddRange(new object[] {
				resources.GetString("ComboBox4.Items"),
				resources.GetString("ComboBox4.Items1"),
				resources.GetString("ComboBox4.Items2"),
				resources.GetString("ComboBox4.Items3"),
				resources.GetString("ComboBox4.Items4"),
				resources.GetString("ComboBox4.Items5"),
				resources.GetString("ComboBox4.Items6"),
				resources.GetString("ComboBox4.Items7")
			});
            resources.ApplyResources(this.ComboBox4, "ComboBox4");
            this.ComboBox4.Name = "ComboBox4";
            //
            //GroupBox4
            //
            this.GroupBox4.Controls.Add(this.Label3);
            this.GroupBox4.Controls.Add(this.ComboBox3);
            this.GroupBox4.Controls.Add(this.ComboBox6);
            this.GroupBox4.Controls.Add(this.ComboBox2);
            this.GroupBox4.Controls.Add(this.Label6);
            this.GroupBox4.Controls.Add(this.Label2);
            resources.ApplyResources(this.GroupBox4, "GroupBox4");
            this.GroupBox4.Name = "GroupBox4";
            this.GroupBox4.TabStop = false;
            //
            //Label3
            //
            resources.ApplyResources(this.Label3, "Label3");
            this.Label3.Name = "Label3";
            //
            //ComboBox3
            //
            this.ComboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox3.FormattingEnabled = true;
            this.ComboBox3.Items.AddRange(new object[] {
				resources.GetString("ComboBox3.Items"),
				resources.GetString("ComboBox3.Items1"),
				resources.GetString("ComboBox3.Items2"),
				resources.GetString("ComboBox3.Items3"),
				resources.GetString("ComboBox3.Items4"),
				resources.GetString("ComboBox3.Items5"),
				resources.GetString("ComboBox3.Items6"),
				resources.GetString("ComboBox3.Items7"),
				resources.GetString("ComboBox3.Items8"),
				resources.GetString("ComboBox3.Items9"),
				resources.GetString("ComboBox3.Items10"),
				resources.GetString("ComboBox3.Items11"),
				resources.GetString("ComboBox3.Items12"),
				resources.GetString("ComboBox3.Items13"),
				resources.GetString("ComboBox3.Items14"),
				resources.GetString("ComboBox3.Items15"),
				resources.GetString("ComboBox3.Items16"),
				resources.GetString("ComboBox3.Items17"),
				resources.GetString("ComboBox3.Items18"),
				resources.GetString("ComboBox3.Items19"),
				resources.GetString("ComboBox3.Items20")
			});
            resources.ApplyResources(this.ComboBox3, "ComboBox3");
            this.ComboBox3.Name = "ComboBox3";
            //
            //ComboBox6
            //
            this.ComboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox6.FormattingEnabled = true;
            this.ComboBox6.Items.AddRange(new object[] {
				resources.GetString("ComboBox6.Items"),
				resources.GetString("ComboBox6.Items1"),
				resources.GetString("ComboBox6.Items2"),
				resources.GetString("ComboBox6.Items3"),
				resources.GetString("ComboBox6.Items4"),
				resources.GetString("ComboBox6.Items5")
			});
            resources.ApplyResources(this.ComboBox6, "ComboBox6");
            this.ComboBox6.Name = "ComboBox6";
            //
            //ComboBox2
            //
            this.ComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox2.FormattingEnabled = true;
            this.ComboBox2.Items.AddRange(new object[] {
				resources.GetString("ComboBox2.Items"),
				resources.GetString("ComboBox2.Items1"),
				resources.GetString("ComboBox2.Items2"),
				resources.GetString("ComboBox2.Items3"),
				resources.GetString("ComboBox2.Items4"),
				resources.GetString("ComboBox2.Items5"),
				resources.GetString("ComboBox2.Items6"),
				resources.GetString("ComboBox2.Items7")
			});
            resources.ApplyResources(this.ComboBox2, "ComboBox2");
            this.ComboBox2.Name = "ComboBox2";
            //
            //Label6
            //
            resources.ApplyResources(this.Label6, "Label6");
            this.Label6.Name = "Label6";
            //
            //Label2
            //
            resources.ApplyResources(this.Label2, "Label2");
            this.Label2.Name = "Label2";
            //
            //Timer1
            //
            this.Timer1.Enabled = true;
            this.Timer1.Interval = 50;
            //
            //Button6
            //
            resources.ApplyResources(this.Button6, "Button6");
            this.Button6.Name = "Button6";
            this.Button6.UseVisualStyleBackColor = true;
            //
            //MenuStrip1
            //
            this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripMenuItem1 });
            resources.ApplyResources(this.MenuStrip1, "MenuStrip1");
            this.MenuStrip1.Name = "MenuStrip1";
            //
            //ToolStripMenuItem1
            //
            this.ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.EnglishToolStripMenuItem,
				this.ChineseToolStripMenuItem
			});
            this.ToolStripMenuItem1.Name = "ToolStripMenuItem1";
            resources.ApplyResources(this.ToolStripMenuItem1, "ToolStripMenuItem1");
            //
            //EnglishToolStripMenuItem
            //
            this.EnglishToolStripMenuItem.Name = "EnglishToolStripMenuItem";
            resources.ApplyResources(this.EnglishToolStripMenuItem, "EnglishToolStripMenuItem");
            //
            //ChineseToolStripMenuItem
            //
            this.ChineseToolStripMenuItem.Name = "ChineseToolStripMenuItem";
            resources.ApplyResources(this.ChineseToolStripMenuItem, "ChineseToolStripMenuItem");
            //
            //Form1
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Button6);
            this.Controls.Add(this.GroupBox3);
            this.Controls.Add(this.GroupBox2);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.MenuStrip1);
            this.Name = "Form1";
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox3.ResumeLayout(false);
            this.GroupBox5.ResumeLayout(false);
            this.GroupBox5.PerformLayout();
            this.GroupBox4.ResumeLayout(false);
            this.GroupBox4.PerformLayout();
            this.MenuStrip1.ResumeLayout(false);
            this.MenuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.Label _Label1;

        internal virtual System.Windows.Forms.Label Label1
        {
            get { return _Label1; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _Label1 = value; }
        }

        private System.Windows.Forms.GroupBox _GroupBox1;

        internal virtual System.Windows.Forms.GroupBox GroupBox1
        {
            get { return _GroupBox1; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _GroupBox1 = value; }
        }

        private System.Windows.Forms.Button _Button1;

        internal virtual System.Windows.Forms.Button Button1
        {
            get { return _Button1; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // WithEvents-style setter: detaches the handler from the old button and attaches
                // it to the new one, so replacing the control never leaves two buttons raising
                // Button1_Click.
                System.EventHandler handler = Button1_Click;
                if (_Button1 != null)
                {
                    _Button1.Click -= handler;
                }

                _Button1 = value;
                if (_Button1 != null)
                {
                    _Button1.Click += handler;
                }
            }
        }

        private System.Windows.Forms.ComboBox _ComboBox1;

        internal virtual System.Windows.Forms.ComboBox ComboBox1
        {
            get { return _ComboBox1; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _ComboBox1 = value; }
        }

        private System.IO.Ports.SerialPort _SerialPort1;

        internal virtual System.IO.Ports.SerialPort SerialPort1
        {
            get { return _SerialPort1; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Assigning the port in InitializeComponent is what subscribes
                // SerialPort1_DataReceived. On .NET the event arrives on a thread-pool thread, not
                // the UI thread.
                SerialDataReceivedEventHandler handler = SerialPort1_DataReceived;
                if (_SerialPort1 != null)
                {
                    _SerialPort1.DataReceived -= handler;
                }

                _SerialPort1 = value;
                if (_SerialPort1 != null)
                {
                    _SerialPort1.DataReceived += handler;
                }
            }
        }

        private System.Windows.Forms.GroupBox _GroupBox2;

        internal virtual System.Windows.Forms.GroupBox GroupBox2
        {
            get { return _GroupBox2; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _GroupBox2 = value; }
        }

        private System.Windows.Forms.GroupBox _GroupBox3;

        internal virtual System.Windows.Forms.GroupBox GroupBox3
        {
            get { return _GroupBox3; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _GroupBox3 = value; }
        }

        private System.Windows.Forms.GroupBox _GroupBox5;

        internal virtual System.Windows.Forms.GroupBox GroupBox5
        {
            get { return _GroupBox5; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _GroupBox5 = value; }
        }

        private System.Windows.Forms.GroupBox _GroupBox4;

        internal virtual System.Windows.Forms.GroupBox GroupBox4
        {
            get { return _GroupBox4; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _GroupBox4 = value; }
        }

        private System.Windows.Forms.Label _Label3;

        internal virtual System.Windows.Forms.Label Label3
        {
            get { return _Label3; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _Label3 = value; }
        }

        private System.Windows.Forms.ComboBox _ComboBox3;

        internal virtual System.Windows.Forms.ComboBox ComboBox3
        {
            get { return _ComboBox3; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _ComboBox3 = value; }
        }

        private System.Windows.Forms.ComboBox _ComboBox2;

        internal virtual System.Windows.Forms.ComboBox ComboBox2
        {
            get { return _ComboBox2; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _ComboBox2 = value; }
        }

        private System.Windows.Forms.Label _Label2;

        internal virtual System.Windows.Forms.Label Label2
        {
            get { return _Label2; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _Label2 = value; }
        }

        private System.Windows.Forms.Label _Label5;

        internal virtual System.Windows.Forms.Label Label5
        {
            get { return _Label5; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _Label5 = value; }
        }

        private System.Windows.Forms.Label _Label4;

        internal virtual System.Windows.Forms.Label Label4
        {
            get { return _Label4; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _Label4 = value; }
        }

        private System.Windows.Forms.ComboBox _ComboBox5;

        internal virtual System.Windows.Forms.ComboBox ComboBox5
        {
            get { return _ComboBox5; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _ComboBox5 = value; }
        }

        private System.Windows.Forms.ComboBox _ComboBox4;

        internal virtual System.Windows.Forms.ComboBox ComboBox4
        {
            get { return _ComboBox4; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _ComboBox4 = value; }
        }

        private System.Windows.Forms.Button _Button4;

        internal virtual System.Windows.Forms.Button Button4
        {
            get { return _Button4; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler handler = Button4_Click;
                if (_Button4 != null)
                {
                    _Button4.Click -= handler;
                }

                _Button4 = value;
                if (_Button4 != null)
                {
                    _Button4.Click += handler;
                }
            }
        }

        private System.Windows.Forms.Button _Button3;

        internal virtual System.Windows.Forms.Button Button3
        {
            get { return _Button3; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler handler = Button3_Click;
                if (_Button3 != null)
                {
                    _Button3.Click -= handler;
                }

                _Button3 = value;
                if (_Button3 != null)
                {
                    _Button3.Click += handler;
                }
            }
        }

        private System.Windows.Forms.Button _Button2;

        internal virtual System.Windows.Forms.Button Button2
        {
            get { return _Button2; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler handler = Button2_Click;
                if (_Button2 != null)
                {
                    _Button2.Click -= handler;
                }

                _Button2 = value;
                if (_Button2 != null)
                {
                    _Button2.Click += handler;
                }
            }
        }

        private System.Windows.Forms.Button _Button5;

        internal virtual System.Windows.Forms.Button Button5
        {
            get { return _Button5; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler handler = Button5_Click;
                if (_Button5 != null)
                {
                    _Button5.Click -= handler;
                }

                _Button5 = value;
                if (_Button5 != null)
                {
                    _Button5.Click += handler;
                }
            }
        }

        private System.Windows.Forms.ComboBox _ComboBox6;

        internal virtual System.Windows.Forms.ComboBox ComboBox6
        {
            get { return _ComboBox6; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _ComboBox6 = value; }
        }

        private System.Windows.Forms.Label _Label6;

        internal virtual System.Windows.Forms.Label Label6
        {
            get { return _Label6; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _Label6 = value; }
        }

        private System.Windows.Forms.Timer _Timer1;

        internal virtual System.Windows.Forms.Timer Timer1
        {
            get { return _Timer1; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Hooks Timer1_Tick. Because InitializeComponent enables the timer with a 50 ms
                // interval, ticks start as soon as the form's message loop runs.
                EventHandler handler = Timer1_Tick;
                if (_Timer1 != null)
                {
                    _Timer1.Tick -= handler;
                }

                _Timer1 = value;
                if (_Timer1 != null)
                {
                    _Timer1.Tick += handler;
                }
            }
        }

        private System.Windows.Forms.Button _Button6;

        internal virtual System.Windows.Forms.Button Button6
        {
            get { return _Button6; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler handler = Button6_Click;
                if (_Button6 != null)
                {
                    _Button6.Click -= handler;
                }

                _Button6 = value;
                if (_Button6 != null)
                {
                    _Button6.Click += handler;
                }
            }
        }

        private System.Windows.Forms.CheckBox _CheckBox2;

        internal virtual System.Windows.Forms.CheckBox CheckBox2
        {
            get { return _CheckBox2; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _CheckBox2 = value; }
        }

        private System.Windows.Forms.CheckBox _CheckBox1;

        internal virtual System.Windows.Forms.CheckBox CheckBox1
        {
            get { return _CheckBox1; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _CheckBox1 = value; }
        }

        private System.Windows.Forms.MenuStrip _MenuStrip1;

        internal virtual System.Windows.Forms.MenuStrip MenuStrip1
        {
            get { return _MenuStrip1; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _MenuStrip1 = value; }
        }

        private System.Windows.Forms.ToolStripMenuItem _ToolStripMenuItem1;

        internal virtual System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem1
        {
            get { return _ToolStripMenuItem1; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _ToolStripMenuItem1 = value; }
        }

        private System.Windows.Forms.ToolStripMenuItem _EnglishToolStripMenuItem;

        internal virtual System.Windows.Forms.ToolStripMenuItem EnglishToolStripMenuItem
        {
            get { return _EnglishToolStripMenuItem; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler handler = EnglishToolStripMenuItem_Click;
                if (_EnglishToolStripMenuItem != null)
                {
                    _EnglishToolStripMenuItem.Click -= handler;
                }

                _EnglishToolStripMenuItem = value;
                if (_EnglishToolStripMenuItem != null)
                {
                    _EnglishToolStripMenuItem.Click += handler;
                }
            }
        }

        private System.Windows.Forms.ToolStripMenuItem _ChineseToolStripMenuItem;

        internal virtual System.Windows.Forms.ToolStripMenuItem ChineseToolStripMenuItem
        {
            get { return _ChineseToolStripMenuItem; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler handler = ChineseToolStripMenuItem_Click;
                if (_ChineseToolStripMenuItem != null)
                {
                    _ChineseToolStripMenuItem.Click -= handler;
                }

                _ChineseToolStripMenuItem = value;
                if (_ChineseToolStripMenuItem != null)
                {
                    _ChineseToolStripMenuItem.Click += handler;
                }
            }
        }

        /// <summary>
        /// Language tag that decides which Language lookup Get_Local_String uses. It is set at load
        /// from the OS culture and by the two menu items.
        /// </summary>
        private string Local;
        /// <summary>
        /// Last RF settings read from or sent to the device. Indices 3, 5 and 7 are tied to
        /// ComboBox3, ComboBox2 and ComboBox6.
        /// </summary>
        private byte[] RF_CFG;
        /// <summary>
        /// Serial settings block. Index 0 is tied to ComboBox4, and index 1 holds the byte that
        /// Serial_Pro and Serial_Pri translate.
        /// </summary>
        private byte[] Serial_CFG;
        private byte[] Serial_Pri;
        private byte[] Serial_Pro;
        /// <summary>
        /// Current receive state, written by Send and the timer and read only by Timer1_Tick.
        /// </summary>
        private byte ComSelect;

        /// <summary>
        /// Close and Ready make the timer idle, WaitForRX counts the timeout, and RX processes one
        /// finished reply and returns to Close.
        /// </summary>
        private const byte ComState_Close = 255;
        private const byte ComState_Init = 0;
        private const byte ComState_Ready = 1;
        private const byte ComState_WaitForRX = 2;
        private const byte ComState_RX = 3;
        /// <summary>
        /// Filled by DataReceived from index 0 after each Send. Count marks the end of the valid
        /// bytes, Start records that at least one chunk arrived, and TMOUT is the remaining tick
        /// budget.
        /// </summary>
        private byte[] Serial_Recive_Buffer;
        private byte Serial_Recive_Count;
        private bool Serial_Recive_Start;
        private ushort Serial_Recive_TMOUT;
        private byte[] CMD_READ;
        private byte[] CMD_SET_DEFAULT;
        private byte[] CMD_RESET;
        /// <summary>
        /// Which command is awaiting its reply. Only Option_Read changes any controls when the
        /// reply is analysed.
        /// </summary>
        private byte Option_Select;

        private const byte Option_Null = 0;
        private const byte Option_Read = 1;
        private const byte Option_Default = 2;
        private const byte Option_Write = 3;
        private const byte Option_Reset = 4;
        /// <summary>
        /// Adds the first Len bytes into a 32-bit total and keeps the low byte. For example, bytes
        /// 0x03, 0x08, 0x08 sum to 0x13. For Len 0 the loop's upper bound is −1, so nothing is
        /// added and 0 is returned.
        /// </summary>
        public byte GetSUM(byte[] data, byte Len)
        {
            ushort i;
            uint temp = 0;
            checked
            {
                for (i = 0; i <= Len - 1; i++)
                {
                    temp += data[i];
                }

                // The modulo keeps the result in 0–255, so Convert.ToByte cannot overflow even
                // under checked.
                return Convert.ToByte(temp % 256);
            }
        }

        private void Form1_Load(object sender, System.EventArgs e)
        {
            // IetfLanguageTag yields tags such as zh-CN or en-US. Only an exact zh-CN selects the
            // Chinese branch in Apply_Language; zh-TW, for example, takes the other branch.
            Local = CultureInfo.InstalledUICulture.IetfLanguageTag;
            Apply_Language(Local);

            // Lists the port names present when the form loads. Ports attached later do not appear
            // until the program restarts.
            foreach (string i in SerialPort.GetPortNames())
            {
                ComboBox1.Items.Add(i);
            }

            // Preselects the first port so Button1 has a name to open. With no ports,
            // ComboBox1.Text stays empty and opening fails into the error message.
            if (ComboBox1.Items.Count > 0)
            {
                ComboBox1.SelectedIndex = 0;
            }
        }

        private void Button1_Click(object sender, System.EventArgs e)
        {
            // Toggles the port. Closing re-enables port selection, and a successful open disables
            // it so the name cannot change while the port is in use.
            if (SerialPort1.IsOpen)
            {
                SerialPort1.Close();
                Button1.Text = Get_Local_String("打开串口");
                ComboBox1.Enabled = true;
            }
            else
            {
                try
                {
                    SerialPort1.PortName = ComboBox1.Text;
                    // RTS and DTR follow the checkboxes and are set before Open, so the lines take
                    // these levels when the port opens.
                    if (CheckBox1.Checked)
                    {
                        SerialPort1.RtsEnable = true;
                    }
                    else
                    {
                        SerialPort1.RtsEnable = false;
                    }

                    if (CheckBox2.Checked)
                    {
                        SerialPort1.DtrEnable = true;
                    }
                    else
                    {
                        SerialPort1.DtrEnable = false;
                    }

                    // Throws if the name is empty or invalid, the port is busy, or it is missing.
                    // Every such case ends in the catch below with the button caption unchanged.
                    SerialPort1.Open();
                }
                catch (System.Exception ex)
                {
                    // Visual Basic runtime error bookkeeping around the message; ClearProjectError
                    // resets it before returning.
                    Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);

                    System.Windows.Forms.MessageBox.Show(Get_Local_String("操作失败"), Get_Local_String("串口未打开"));

                    Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                    return;
                }

                // Reached only after Open succeeded, so the caption and the locked selector always
                // match the port's real state.
                Button1.Text = Get_Local_String("关闭串口");
                ComboBox1.Enabled = false;
            }
        }

        private void Button2_Click(object sender, System.EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                // Send switches the timer to WaitForRX. Option_Select is set right after, which is
                // still before any tick can move to RX and call RX_Anlyze.
                Send(ref CMD_READ);
                Option_Select = Option_Read;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(Get_Local_String("打开串口再继续操作"), Get_Local_String("串口未打开"));
            }
        }

        private void Button4_Click(object sender, System.EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                // Sends the fixed 40-byte configuration frame. Its reply is only checksum-checked
                // and changes no controls.
                Send(ref CMD_SET_DEFAULT);
                Option_Select = Option_Default;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(Get_Local_String("打开串口再继续操作"), Get_Local_String("串口未打开"));
            }
        }

        private void Button5_Click(object sender, System.EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                // Sends the short frame. Success or failure is likewise reported only through the
                // checksum result.
                Send(ref CMD_RESET);
                Option_Select = Option_Reset;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(Get_Local_String("打开串口再继续操作"), Get_Local_String("串口未打开"));
            }
        }

        private void Button3_Click(object sender, System.EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                checked
                {
                    // Forty-byte frame: seven header bytes, RF_CFG at offsets 7–22, Serial_CFG at
                    // 23–38, and the checksum slot at 39. This layout matches what RX_Anlyze reads
                    // back.
                    byte[] buff = new byte[40] {
						0x3,
						0x8,
						0x8,
						0x0,
						0x0,
						0x0,
						0x20,
						0x55,
						0xAA,
						0x0,
						0x0,
						0x0,
						0x0,
						0x0,
						0x0,
						0x1,
						0x0,
						0x0,
						0x0,
						0x0,
						0x0,
						0x0,
						0x0,
						0x0,
						0x0,
						0x0,
						0x0,
						0x0,
						0x0,
						0x0,
						0x0,
						0x0,
						0x0,
						0x0,
						0x0,
						0x0,
						0x0,
						0x0,
						0x0,
						0x0
					};

                    try
                    {
                        // With nothing selected, SelectedIndex is −1. Convert.ToByte then throws
                        // OverflowException and the catch shows the parameter message without
                        // sending.
                        RF_CFG[5] = System.Convert.ToByte(ComboBox2.SelectedIndex);
                        RF_CFG[3] = System.Convert.ToByte(ComboBox3.SelectedIndex);
                        // ComboBox6 has six entries, so index 0–5 becomes 12–7. For example, index
                        // 2 stores 10, and RX_Anlyze reverses it with 12 − 10 = 2.
                        RF_CFG[7] = System.Convert.ToByte(12 - ComboBox6.SelectedIndex);

                        Serial_CFG[0] = System.Convert.ToByte(ComboBox4.SelectedIndex);
                        // Translates the ComboBox5 index into the device's byte through
                        // Serial_Pro. An index of −1 throws here and lands in the catch.
                        Serial_CFG[1] = Serial_Pro[ComboBox5.SelectedIndex];

                        // Copies both 16-byte blocks. The largest target index is 15 + 23 = 38,
                        // leaving index 39 for the checksum.
                        for (int i = 0; i <= 15; i++)
                        {
                            buff[i + 7] = RF_CFG[i];
                            buff[i + 7 + 16] = Serial_CFG[i];
                        }

                        // Reached only if every conversion succeeded, so a partly built frame is
                        // never sent.
                        Send(ref buff);
                        Option_Select = Option_Write;
                    }
                    catch (System.Exception ex)
                    {
                        Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);

                        System.Windows.Forms.MessageBox.Show(Get_Local_String("参数错误"), Get_Local_String("参数错误"));

                        Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(Get_Local_String("打开串口再继续操作"), Get_Local_String("串口未打开"));
            }
        }

        private void Timer1_Tick(System.Object sender, System.EventArgs e)
        {
            checked
            {
                // Runs on the UI thread every 50 ms, so the receive timeout is counted in ticks:
                // 20 ticks is about one second and 2 ticks about 100 ms.
                switch (ComSelect)
                {
                    case ComState_Close:
                        break;
                    case ComState_Init:
                        ComSelect = ComState_Close;
                        break;
                    case ComState_Ready:
                        break;
                    // While waiting, the timeout set by Send (20 ticks) covers the first byte.
                    // After data starts, each chunk reloads it to 2.
                    case ComState_WaitForRX:
                        // Mono raises no DataReceived: hand it the waiting bytes here
                        if (Type.GetType("Mono.Runtime") != null && SerialPort1.IsOpen && SerialPort1.BytesToRead > 0)
                        {
                            SerialPort1_DataReceived(SerialPort1, null);
                        }

                        // Data has begun arriving, so reaching zero here means the line has been
                        // quiet for two ticks and the reply is taken as complete.
                        if (Serial_Recive_Start)
                        {
                            if (Serial_Recive_TMOUT > 0)
                            {
                                Serial_Recive_TMOUT -= 1;
                            }

                            if (Serial_Recive_TMOUT == 0)
                            {
                                ComSelect = ComState_RX;
                            }
                        }
                        else
                        {
                            // No byte has arrived since Send. If the full 20 ticks pass, the
                            // request is abandoned.
                            if (Serial_Recive_TMOUT > 0)
                            {
                                Serial_Recive_TMOUT -= 1;
                            }

                            if (Serial_Recive_TMOUT == 0)
                            {
                                // The state leaves WaitForRX before the modal message box appears.
                                // Timer ticks keep being dispatched while the box is open, and
                                // this stops the timeout from being reported again.
                                ComSelect = ComState_Ready;

                                System.Windows.Forms.MessageBox.Show(Get_Local_String("操作超时"));
                            }
                        }

                        break;
                    case ComState_RX:
                        // Set before checking and showing a message box, so ticks dispatched
                        // during the modal box find Close and do not analyse the same reply twice.
                        ComSelect = ComState_Close;
                        // The last received byte must equal the sum of all bytes before it. For a
                        // reply of 0x01, 0x02, 0x03 the expected last byte is 0x03.
                        if (CheckSUM(Serial_Recive_Buffer, Serial_Recive_Count))
                        {
                            RX_Anlyze();
                            System.Windows.Forms.MessageBox.Show(Get_Local_String("操作成功"));
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(Get_Local_String("操作失败"));
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Appends whatever is waiting to the receive buffer. Successive chunks land back to back
        /// because the read offset is the old count.
        /// </summary>
        private void SerialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            checked
            {
                // Every chunk restarts the two-tick quiet window, so a reply split across several
                // events is still collected as one.
                Serial_Recive_TMOUT = 2;
                // Checked conversion: more than 255 waiting bytes throws OverflowException.
                byte ReadLength = System.Convert.ToByte(SerialPort1.BytesToRead);
                // Worked example: a first chunk of 5 bytes makes the count 5 and fills 0–4; a next
                // chunk of 3 makes it 8 and is read at offset 8 − 3 = 5.
                Serial_Recive_Count += ReadLength;
                // Read may return fewer bytes than requested, but the count has already been
                // advanced by the full ReadLength.
                SerialPort1.Read(Serial_Recive_Buffer, Serial_Recive_Count - ReadLength, ReadLength);
                // Marks that the reply has started, switching the timer from the 20-tick wait to
                // the quiet-line rule.
                Serial_Recive_Start = true;
            }
        }

        /// <summary>
        /// Common path for every command. It fills the checksum, resets the receive state and
        /// writes the frame. The caller's array is changed in place, so the CMD_ arrays hold their
        /// checksum after the first send.
        /// </summary>
        private void Send(ref byte[] data)
        {
            checked
            {
                // Allows 20 ticks, about one second at the 50 ms interval, for the first reply
                // byte.
                Serial_Recive_TMOUT = 20;
                // Sums every byte except the last and stores the result there. For CMD_READ that
                // is the sum of its first seven bytes.
                data[data.Length - 1] = GetSUM(data, System.Convert.ToByte(data.Length - 1));
                // The counters are cleared before Write, so a reply arriving immediately is stored
                // from index 0 rather than after a previous reply.
                Serial_Recive_Count = 0;
                Serial_Recive_Start = false;
                SerialPort1.Write(data, 0, data.Length);
                // Set only after Write returns. If Write throws, the state machine stays where it
                // was.
                ComSelect = ComState_WaitForRX;
            }
        }

        /// <summary>
        /// Verifies a received frame of len bytes whose last byte is the sum of the rest; len must
        /// be at least 1.
        /// </summary>
        private bool CheckSUM(byte[] buff, byte len)
        {
            checked
            {
                // For len = 8 this compares buff[7] with the sum of buff[0] through buff[6].
                if (buff[len - 1] == GetSUM(buff, System.Convert.ToByte(len - 1)))
                {
                    return true;
                }

                return false;
            }

        }

        /// <summary>
        /// Applies a verified reply to the UI. Only a read reply is interpreted; the other
        /// operations fall through with no change.
        /// </summary>
        private void RX_Anlyze()
        {
            checked
            {
                switch (Option_Select)
                {
                    case Option_Read:
                        // Uses the same offsets as the write frame: RF block from 7 and serial
                        // block from 23.
                        for (int i = 0; i <= 15; i++)
                        {
                            RF_CFG[i] = Serial_Recive_Buffer[i + 7];
                            Serial_CFG[i] = Serial_Recive_Buffer[i + 7 + 16];
                        }

                        // The device's bytes are used directly as list indices, so each must be
                        // within its combo box's item count or the assignment throws.
                        ComboBox2.SelectedIndex = RF_CFG[5];
                        ComboBox3.SelectedIndex = RF_CFG[3];
                        // Only values 7–12 map to ComboBox6's six entries, for example 9 → index
                        // 3. Any other value leaves the current selection unchanged.
                        if (12 - RF_CFG[7] >= 0 && 12 - RF_CFG[7] <= 5)
                        {
                            ComboBox6.SelectedIndex = 12 - RF_CFG[7];
                        }

                        ComboBox4.SelectedIndex = Serial_CFG[0];
                        // Goes through Serial_Pri, so a received 9 selects index 1.
                        ComboBox5.SelectedIndex = Serial_Pri[Serial_CFG[1]];
                        break;
                }
            }
        }

        /// <summary>
        /// Shows Form2 modally. If Form2's port is still open after the dialog closes, the code
        /// closes it and opens this form's SerialPort1 with its current settings.
        /// </summary>
        private void Button6_Click(System.Object sender, System.EventArgs e)
        {
            WindowsApplication1.My.MyProject.Forms.Form2.ShowDialog();
            if (WindowsApplication1.My.MyProject.Forms.Form2.SerialPort1.IsOpen)
            {
                WindowsApplication1.My.MyProject.Forms.Form2.SerialPort1.Close();
                SerialPort1.Open();
            }
        }

        private void EnglishToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Records the choice before applying it, so later Get_Local_String messages use the
            // same language as the captions.
            Local = "en-US";
            Apply_Language(Local);
        }

        private void ChineseToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Local = "zh-CN";
            // Same as the English item but with zh-CN, the one tag that selects the EN-to-CN
            // branch.
            Apply_Language("zh-CN");
        }

        // apply language to all texts
        public void Apply_Language(string DSC_Language)
        {
            // Ordinal comparison, so only the exact text zh-CN takes this branch. Each control's
            // current text is passed through the Language lookup and written back.
            if (string.CompareOrdinal(DSC_Language, "zh-CN") == 0)
            {
                GroupBox1.Text = Language.GetString_From_EN(GroupBox1.Text);
                GroupBox2.Text = Language.GetString_From_EN(GroupBox2.Text);
                GroupBox3.Text = Language.GetString_From_EN(GroupBox3.Text);
                GroupBox4.Text = Language.GetString_From_EN(GroupBox4.Text);
                GroupBox5.Text = Language.GetString_From_EN(GroupBox5.Text);
                Label1.Text = Language.GetString_From_EN(Label1.Text);
                Label2.Text = Language.GetString_From_EN(Label2.Text);
                Label3.Text = Language.GetString_From_EN(Label3.Text);
                Label4.Text = Language.GetString_From_EN(Label4.Text);
                Label5.Text = Language.GetString_From_EN(Label5.Text);
                Label6.Text = Language.GetString_From_EN(Label6.Text);
                Button1.Text = Language.GetString_From_EN(Button1.Text);
                Button2.Text = Language.GetString_From_EN(Button2.Text);
                Button3.Text = Language.GetString_From_EN(Button3.Text);
                Button4.Text = Language.GetString_From_EN(Button4.Text);
                Button5.Text = Language.GetString_From_EN(Button5.Text);
                Button6.Text = Language.GetString_From_EN(Button6.Text);
            }
            else
            {
                GroupBox1.Text = Language.GetString_From_CN(GroupBox1.Text);
                GroupBox2.Text = Language.GetString_From_CN(GroupBox2.Text);
                GroupBox3.Text = Language.GetString_From_CN(GroupBox3.Text);
                GroupBox4.Text = Language.GetString_From_CN(GroupBox4.Text);
                GroupBox5.Text = Language.GetString_From_CN(GroupBox5.Text);
                Label1.Text = Language.GetString_From_CN(Label1.Text);
                Label2.Text = Language.GetString_From_CN(Label2.Text);
                Label3.Text = Language.GetString_From_CN(Label3.Text);
                Label4.Text = Language.GetString_From_CN(Label4.Text);
                Label5.Text = Language.GetString_From_CN(Label5.Text);
                Label6.Text = Language.GetString_From_CN(Label6.Text);
                Button1.Text = Language.GetString_From_CN(Button1.Text);
                Button2.Text = Language.GetString_From_CN(Button2.Text);
                Button3.Text = Language.GetString_From_CN(Button3.Text);
                Button4.Text = Language.GetString_From_CN(Button4.Text);
                Button5.Text = Language.GetString_From_CN(Button5.Text);
                Button6.Text = Language.GetString_From_CN(Button6.Text);
            }

        }

        // get string after  translation
        public string Get_Local_String(string ISRString)
        {
            // Chooses the lookup from Local: exactly zh-CN uses GetString_From_EN, and any other
            // tag uses GetString_From_CN.
            if (string.CompareOrdinal(Local, "zh-CN") == 0)
            {
                return Language.GetString_From_EN(ISRString);
            }
            else
            {
                return Language.GetString_From_CN(ISRString);
            }
        }
    }
}
