/*
 * Main form of the program. It opens a per-user registry key and exposes the stored settings as
 * static properties, each falling back to a default when no value is stored. It also owns the COM1
 * serial port and feeds every received byte to the shared logger. The constructor must create the
 * registry key before any setting is read. It then writes each setting back, so defaults become
 * stored values, and only then opens the port at the stored baud rate. The buttons open the logger
 * dialog when the expiry check passes, start an external program, or open the setup dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Diagnostics;
using Microsoft.Win32;
using OpenNETCF.Net;
using CtlLib;


namespace PocketCTL {
	public class FormPocketCTL : System.Windows.Forms.Form {

        public static ClassKey ck;

        public static logger m_Logger;
        /// <summary>
        /// Opened in the constructor; every setting property reads and writes through it, so no
        /// setting can be used before a form has been created.
        /// </summary>
        private static Microsoft.Win32.RegistryKey RegSettings;
        /// <summary>
        /// Static so the BaudRate setter can retune it; stays null until the constructor creates it
        /// after the settings are stored.
        /// </summary>
        private static System.IO.Ports.SerialPort m_port;

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnLogger;
        private System.Windows.Forms.Button btnData;
        private System.Windows.Forms.Button btnSetup;

        private static System.Drawing.Rectangle m_workingRectangle;

        public static System.Drawing.Rectangle WorkingRectangle {
            get { return m_workingRectangle; }
            set { m_workingRectangle = value; }
    }

		public FormPocketCTL() {

            // Captured before the picture box is sized, because its size comes from
            // WorkingRectangle.
            m_workingRectangle = Screen.PrimaryScreen.WorkingArea;
            InitializeComponent();
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.Size = WorkingRectangle.Size;
			MinimizeBox = true;

            // Creates the key if absent and opens it for writing, so the setters below can store
            // values.
            RegSettings = Registry.CurrentUser.CreateSubKey("SOFTWARE\\vallazo\\PocketCTL\\1.0");

            ck = new ClassKey();

            // Each self-assignment reads the stored value, or its default when absent, and stores
            // it back. This persists defaults such as the first-run time and MAC, and creates the
            // data directory. The port is still null here, so BaudRate only writes the registry.
            BaudRate = BaudRate;
            DataDir = DataDir;
            RequestCode = RequestCode;
            ProductCode = ProductCode;
            FirstRun = FirstRun;
            MacAddr = MacAddr;
            ActivationKey = ActivationKey;
            UseUTC = UseUTC;
            UploadOffset = UploadOffset;
            
            // Opened with the baud rate just stored, 8 data bits, no parity and one stop bit.
            m_port = new SerialPort("COM1", Convert.ToInt32(BaudRate), System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);
            m_port.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(m_port_DataReceived);
            // The logger gets the same port that the DataReceived handler reads from.
            m_Logger = new logger(ref m_port);
		}

		protected override void Dispose(bool disposing) {
 			base.Dispose (disposing);
		}

        public static string DataDir {
            get {
                return (string)RegSettings.GetValue("CTLData", "\\My Documents\\ctldata");
            }
            set {
                RegSettings.SetValue("CTLData",value);
                // Setting the directory also creates it if missing, so callers can write files
                // there afterwards.
                if (!Directory.Exists(value)) {
                    Directory.CreateDirectory(value);
                }
            }
        }

        public static string BaudRate {
            get {
                // Stored as an integer but exposed as a string; for example, an absent value
                // yields "4800".
                return ((int)RegSettings.GetValue("BaudRate", 4800)).ToString();
            }
            set {
                RegSettings.SetValue("BaudRate",Convert.ToInt32(value));
                // Null only during the constructor's first write, before the port exists; after
                // that the live port is retuned as well.
                if (m_port != null) {
                    m_port.BaudRate = Convert.ToInt32(value);
                }
            }
        }

        public static string ProductCode {
            get {
                return (string)RegSettings.GetValue("ProductCode", "A00101");
            }
            set {
                RegSettings.SetValue("ProductCode", value);
            }
        }

        public static string RequestCode {
            get {
                return (string)RegSettings.GetValue("RequestCode", "");
            }
            set {
                RegSettings.SetValue("RequestCode", value);
            }
        }

        // Number of seconds since 1-1-1970
        public static int FirstRun {
            get {
                // The default is the current UTC time in seconds since the epoch, so until a value
                // is stored each read returns a later time. The constructor's write-back fixes it
                // at the first run.
                TimeSpan span = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0);
                return (int)RegSettings.GetValue("FT", Convert.ToInt32(span.TotalSeconds));
            }
            set {
                RegSettings.SetValue("FT", value);
            }
        }

        public static string ActivationKey {
            get {
                return (string)RegSettings.GetValue("ActivationKey", "");
            }
            set {
                RegSettings.SetValue("ActivationKey", value);
            }
        }

        public static bool UseUTC {
            get {
                // Stored as 1 or 0 because the registry value is an integer; an absent value means
                // true.
                return Convert.ToBoolean((int)RegSettings.GetValue("UseUTC", 1));
            }
            set {
                RegSettings.SetValue("UseUTC", Convert.ToInt32(value));
            }
        }

        public static int UploadOffset {
            get {
                return (int)RegSettings.GetValue("UploadOffset", 0);
            }
            set {
                RegSettings.SetValue("UploadOffset", value);
            }
        }

        public static string MacAddr {
            get {
                AdapterCollection Ads = Networking.GetAdapters();                

                string macad = "";

                if (Ads.Count > 0) {
                    // Each byte of the first adapter's address becomes two uppercase hex digits,
                    // so bytes 0x00, 0x1A give "001A". With no adapters the default is empty.
                    foreach (byte b in Ads[0].MacAddress) {
                        macad += b.ToString("X2");
                    }
                }
                
                // A stored value takes precedence over the adapter's current address.
                return (string)RegSettings.GetValue("MAC", macad);
            }
            set {
                RegSettings.SetValue("MAC", value);
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPocketCTL));
            this.btnLogger = new System.Windows.Forms.Button();
            this.btnData = new System.Windows.Forms.Button();
            this.btnSetup = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.SuspendLayout();
            // 
            // btnLogger
            // 
            this.btnLogger.Location = new System.Drawing.Point(152, 98);
            this.btnLogger.Name = "btnLogger";
            this.btnLogger.Size = new System.Drawing.Size(73, 25);
            this.btnLogger.TabIndex = 2;
            this.btnLogger.Text = "Logger";
            this.btnLogger.Click += new System.EventHandler(this.btnLogger_Click);
            // 
            // btnData
            // 
            this.btnData.Location = new System.Drawing.Point(152, 153);
            this.btnData.Name = "btnData";
            this.btnData.Size = new System.Drawing.Size(73, 25);
            this.btnData.TabIndex = 1;
            this.btnData.Text = "Data";
            this.btnData.Click += new System.EventHandler(this.btnData_Click);
            // 
            // btnSetup
            // 
            this.btnSetup.Location = new System.Drawing.Point(152, 208);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(73, 25);
            this.btnSetup.TabIndex = 0;
            this.btnSetup.Text = "Setup";
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(240, 293);
            // 
            // AutoScaleDimensions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            // 
            // ClientSize
            // 
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.btnSetup);
            this.Controls.Add(this.btnData);
            this.Controls.Add(this.btnLogger);
            this.Controls.Add(this.pictureBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mainMenu1;
            this.Name = "FormPocketCTL";
            this.Text = "Pocket CTL";
            this.ResumeLayout(false);
        }
        #endregion

        #region "method handlers"

        private void btnLogger_Click(object sender, EventArgs e) {
            // The dialog opens only when ck.DaysToExpiry, given the stored activation key and
            // first-run time, returns more than zero.
            if (ck.DaysToExpiry(ActivationKey, FirstRun) > 0) {
                Cursor.Current = Cursors.WaitCursor;
                FormLogger ctlLogger = new FormLogger();
                try {
                    ctlLogger.ShowDialog();
                } catch {
                    MessageBox.Show("Logger Disconnected", "PocketCTL");
                }
                ctlLogger.Dispose();
                Cursor.Current = Cursors.Default;
            } else {
                MessageBox.Show("Licence Has Expired");
            }
        }

        private void btnData_Click(object sender, EventArgs e) {
            // Starts the external program with no arguments and does not wait for it to exit.
            Process.Start("pxl.exe", "");
        }

        private void btnSetup_Click(object sender, EventArgs e) {
            FormSetup ctlSettings = new FormSetup();
            // Blocks until the setup dialog closes, then releases it.
            ctlSettings.ShowDialog();
            ctlSettings.Dispose();
        }
        #endregion

        private void m_port_DataReceived(object sender, SerialDataReceivedEventArgs e) {
            // Reads only the count available when the loop starts and hands each byte to the
            // logger in arrival order; bytes arriving later are handled by a later event.
            for (int cnt = m_port.BytesToRead; cnt > 0; cnt--) {
                m_Logger.OnRxChar(Convert.ToByte(m_port.ReadByte()));
            }
        }
    }
}
