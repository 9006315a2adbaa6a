/*
 * A Windows CE setup form for baud rate, data directory, UTC use and licensing. Its constructor
 * reads these values from static members of FormPocketCTL, and closing the form writes most of
 * them back. Licensing goes through FormPocketCTL.ck: Generate builds a request code from the
 * product code, MAC address and first-run value, and closing checks the typed key against the
 * product and request codes. While a text box has focus the soft keyboard is enabled. Its
 * EnabledChanged handler then resizes the form, and the focus handler scrolls the field into view.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.IO.Ports;
using CtlLib;
namespace PocketCTL
{
	public class FormSetup : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.MainMenu mainMenu1;
    private System.Windows.Forms.Label labelBaud;
		private System.Windows.Forms.ComboBox comboBoxBaud;
		private System.Windows.Forms.TextBox textBoxDDir;
		private System.Windows.Forms.Label labelDDir;
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
		private System.Windows.Forms.Label labelProductCode;
		private System.Windows.Forms.Label labelRequestCode;
		private System.Windows.Forms.Label labelKey;
		private System.Windows.Forms.TextBox textBoxProductCode;
		private System.Windows.Forms.Button buttonEnter;
		private System.Windows.Forms.TextBox textBoxRequestCode;
		private System.Windows.Forms.TextBox textBoxKey;
		private System.Windows.Forms.Label SWVersion;
        private System.Windows.Forms.Label labelLicence;
        private System.Windows.Forms.CheckBox checkBoxUseUTC;
		private System.Windows.Forms.Button buttonOffset;
		/// <summary>
		/// Form height from before InitializeComponent; inputPanel1_EnabledChanged returns to it
		/// whenever the keyboard is switched off.
		/// </summary>
		private int OriginalHeight;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            // The input panel is a managed object, so it is disposed only when disposing is true.
            if (disposing) inputPanel1.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.labelBaud = new System.Windows.Forms.Label();
			this.comboBoxBaud = new System.Windows.Forms.ComboBox();
			this.labelDDir = new System.Windows.Forms.Label();
			this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
			this.textBoxDDir = new System.Windows.Forms.TextBox();
			this.labelProductCode = new System.Windows.Forms.Label();
			this.labelRequestCode = new System.Windows.Forms.Label();
			this.labelKey = new System.Windows.Forms.Label();
			this.textBoxProductCode = new System.Windows.Forms.TextBox();
			this.buttonEnter = new System.Windows.Forms.Button();
			this.textBoxRequestCode = new System.Windows.Forms.TextBox();
			this.textBoxKey = new System.Windows.Forms.TextBox();
			this.SWVersion = new System.Windows.Forms.Label();
			this.labelLicence = new System.Windows.Forms.Label();
			this.checkBoxUseUTC = new System.Windows.Forms.CheckBox();
			this.buttonOffset = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelBaud
			// 
			this.labelBaud.Location = new System.Drawing.Point(2, 5);
			this.labelBaud.Name = "labelBaud";
			this.labelBaud.Size = new System.Drawing.Size(63, 20);
			this.labelBaud.Text = "Baud Rate";
			// 
			// comboBoxBaud
			// 
			this.comboBoxBaud.Items.Add("4800");
			this.comboBoxBaud.Items.Add("9600");
			this.comboBoxBaud.Location = new System.Drawing.Point(2, 21);
			this.comboBoxBaud.Name = "comboBoxBaud";
			this.comboBoxBaud.Size = new System.Drawing.Size(102, 22);
			this.comboBoxBaud.TabIndex = 2;
			// 
			// labelDDir
			// 
			this.labelDDir.Location = new System.Drawing.Point(2, 48);
			this.labelDDir.Name = "labelDDir";
			this.labelDDir.Size = new System.Drawing.Size(100, 20);
			this.labelDDir.Text = "Data Directory";
			// 
			// inputPanel1
			// 
			this.inputPanel1.EnabledChanged += new System.EventHandler(this.inputPanel1_EnabledChanged);
			// 
			// textBoxDDir
			// 
			this.textBoxDDir.Location = new System.Drawing.Point(2, 65);
			this.textBoxDDir.Name = "textBoxDDir";
			this.textBoxDDir.Size = new System.Drawing.Size(172, 21);
			this.textBoxDDir.TabIndex = 3;
			this.textBoxDDir.Text = "\\My Documents\\PocketCTL";
			this.textBoxDDir.GotFocus += new System.EventHandler(this.Control_GotFocus);
			this.textBoxDDir.LostFocus += new System.EventHandler(this.Control_LostFocus);
			this.textBoxDDir.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			// 
			// labelProductCode
			// 
			this.labelProductCode.Location = new System.Drawing.Point(2, 91);
			this.labelProductCode.Name = "labelProductCode";
			this.labelProductCode.Size = new System.Drawing.Size(83, 19);
			this.labelProductCode.Text = "Product Code";
			// 
			// labelRequestCode
			// 
			this.labelRequestCode.Location = new System.Drawing.Point(2, 132);
			this.labelRequestCode.Name = "labelRequestCode";
			this.labelRequestCode.Size = new System.Drawing.Size(102, 20);
			this.labelRequestCode.Text = "Request Code";
			// 
			// labelKey
			// 
			this.labelKey.Location = new System.Drawing.Point(2, 175);
			this.labelKey.Name = "labelKey";
			this.labelKey.Size = new System.Drawing.Size(156, 18);
			this.labelKey.Text = "Activation Key";
			// 
			// textBoxProductCode
			// 
			this.textBoxProductCode.Enabled = false;
			this.textBoxProductCode.Location = new System.Drawing.Point(2, 107);
			this.textBoxProductCode.Name = "textBoxProductCode";
			this.textBoxProductCode.Size = new System.Drawing.Size(126, 21);
			this.textBoxProductCode.TabIndex = 23;
			this.textBoxProductCode.GotFocus += new System.EventHandler(this.Control_GotFocus);
			this.textBoxProductCode.LostFocus += new System.EventHandler(this.Control_LostFocus);
			this.textBoxProductCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			// 
			// buttonEnter
			// 
			this.buttonEnter.Location = new System.Drawing.Point(153, 126);
			this.buttonEnter.Name = "buttonEnter";
			this.buttonEnter.Size = new System.Drawing.Size(68, 21);
			this.buttonEnter.TabIndex = 24;
			this.buttonEnter.Text = "Generate";
			this.buttonEnter.Click += new System.EventHandler(this.buttonEnter_Click);
			// 
			// textBoxRequestCode
			// 
			this.textBoxRequestCode.BackColor = System.Drawing.SystemColors.Info;
			this.textBoxRequestCode.Location = new System.Drawing.Point(2, 148);
			this.textBoxRequestCode.Name = "textBoxRequestCode";
			this.textBoxRequestCode.ReadOnly = true;
			this.textBoxRequestCode.Size = new System.Drawing.Size(219, 21);
			this.textBoxRequestCode.TabIndex = 30;
			// 
			// textBoxKey
			// 
			this.textBoxKey.Location = new System.Drawing.Point(2, 193);
			this.textBoxKey.Name = "textBoxKey";
			this.textBoxKey.Size = new System.Drawing.Size(219, 21);
			this.textBoxKey.TabIndex = 30;
			this.textBoxKey.GotFocus += new System.EventHandler(this.Control_GotFocus);
			this.textBoxKey.LostFocus += new System.EventHandler(this.Control_LostFocus);
			this.textBoxKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			// 
			// SWVersion
			// 
			this.SWVersion.Location = new System.Drawing.Point(2, 217);
			this.SWVersion.Name = "SWVersion";
			this.SWVersion.Size = new System.Drawing.Size(205, 18);
			this.SWVersion.Text = "PocketCTL Ver. 1.01.0008";
			// 
			// labelLicence
			// 
			this.labelLicence.Location = new System.Drawing.Point(2, 235);
			this.labelLicence.Name = "labelLicence";
			this.labelLicence.Size = new System.Drawing.Size(219, 18);
			this.labelLicence.Text = "Trial version (days remaining): ";
			// 
			// checkBoxUseUTC
			// 
			this.checkBoxUseUTC.Checked = true;
			this.checkBoxUseUTC.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxUseUTC.Location = new System.Drawing.Point(146, 7);
			this.checkBoxUseUTC.Name = "checkBoxUseUTC";
			this.checkBoxUseUTC.Size = new System.Drawing.Size(77, 20);
			this.checkBoxUseUTC.TabIndex = 36;
			this.checkBoxUseUTC.Text = "Use UTC";
			this.checkBoxUseUTC.CheckStateChanged += new System.EventHandler(this.checkBoxUseUTC_CheckStateChanged);
			// 
			// buttonOffset
			// 
			this.buttonOffset.Location = new System.Drawing.Point(149, 29);
			this.buttonOffset.Name = "buttonOffset";
			this.buttonOffset.Size = new System.Drawing.Size(72, 20);
			this.buttonOffset.TabIndex = 37;
			this.buttonOffset.Text = "Offset...";
			this.buttonOffset.Click += new System.EventHandler(this.buttonOffset_Click);
			// 
			// AutoScaleDimensions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			// 
			// AutoScroll
			// 
			this.AutoScroll = true;
			// 
			// ClientSize
			// 
			this.ClientSize = new System.Drawing.Size(240, 270);
			this.Controls.Add(this.buttonOffset);
			this.Controls.Add(this.checkBoxUseUTC);
			this.Controls.Add(this.labelLicence);
			this.Controls.Add(this.SWVersion);
			this.Controls.Add(this.textBoxKey);
			this.Controls.Add(this.textBoxRequestCode);
			this.Controls.Add(this.buttonEnter);
			this.Controls.Add(this.textBoxProductCode);
			this.Controls.Add(this.comboBoxBaud);
			this.Controls.Add(this.textBoxDDir);
			this.Controls.Add(this.labelRequestCode);
			this.Controls.Add(this.labelKey);
			this.Controls.Add(this.labelProductCode);
			this.Controls.Add(this.labelDDir);
			this.Controls.Add(this.labelBaud);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.Menu = this.mainMenu1;
			this.Name = "FormSetup";
			this.Text = "Pocket CTL";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormSetup_Closing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormSetup_KeyDown);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Shared by the data directory, product code and key boxes. Setting Enabled also raises
		/// inputPanel1_EnabledChanged, which applies the same visible-desktop height.
		/// </summary>
		private void Control_GotFocus(Object s, EventArgs e) {
			inputPanel1.Enabled = true;
			// Passes the event on so any GotFocus handlers on the form itself also run.
			this.OnGotFocus(e);
			// Shrinks the form to the area left above the soft keyboard.
			this.Height = inputPanel1.VisibleDesktop.Height;
			// Space below the focused field, with a 5-pixel margin. For example, height 188, field
			// Y 193 and height 21 give -31, so the form scrolls down 31 pixels.
			int deltaY = this.Height - ((Control)s).Location.Y - ((Control)s).Height - 5;
			// Fields that already end above the keyboard leave the scroll position unchanged.
			if (deltaY < 0) {
				this.AutoScrollPosition = new Point(0, -deltaY);
			}
		}

		/// <summary>
		/// Turning the panel off makes inputPanel1_EnabledChanged restore OriginalHeight.
		/// </summary>
		private void Control_LostFocus(Object s, EventArgs e) {
			inputPanel1.Enabled = false;
			this.OnLostFocus(e);
		}

		/// <summary>
		/// Other keys pass through untouched; the key press is also raised on the form.
		/// </summary>
		private void Control_KeyPress(Object s, KeyPressEventArgs e) {

			// Enter hides the soft keyboard.
			if (e.KeyChar == (char)Keys.Enter) {
				inputPanel1.Enabled = false;
			}
			
			this.OnKeyPress(e);
		}

        /// <summary>
        /// Settings are shown from FormPocketCTL's static members, so edits affect nothing until
        /// the form closes or a handler stores them.
        /// </summary>
        public FormSetup() {

			// Height is captured before layout, then restored after it; the panel handler returns
			// to this height when the keyboard hides.
			OriginalHeight = this.Height;
			InitializeComponent();
			this.Height = OriginalHeight;
            comboBoxBaud.Text = FormPocketCTL.BaudRate;
            textBoxDDir.Text = FormPocketCTL.DataDir;
            textBoxProductCode.Text = FormPocketCTL.ProductCode;
            checkBoxUseUTC.Checked = FormPocketCTL.UseUTC;
            try {
                textBoxRequestCode.Text = FormPocketCTL.ck.MakeRequestCode(FormPocketCTL.ProductCode, FormPocketCTL.MacAddr, FormPocketCTL.FirstRun);
            } catch {
                // A failed request-code build only shows a message; construction continues.
                MessageBox.Show("Invalid Product Code");
            }
            textBoxRequestCode.Text = FormPocketCTL.RequestCode;
            textBoxKey.Text = FormPocketCTL.ActivationKey;
            // With no key the licence is in trial mode, and DaysToExpiry is called with the empty
            // key and the first-run value to count the days left.
            if (textBoxKey.Text.Equals("")) {
                labelLicence.Text = "Trial version (days remaining): " + FormPocketCTL.ck.DaysToExpiry(FormPocketCTL.ActivationKey, FormPocketCTL.FirstRun).ToString();
            } else {
                int n = FormPocketCTL.ck.DaysToExpiry(FormPocketCTL.ActivationKey, FormPocketCTL.FirstRun);
                // 0 or less is expired. Below 30000 days is a time-limited key. Anything larger is
                // treated as a permanent activation.
                if (n <= 0) {
                    labelLicence.Text = "Licence Expired";
                } else if (n < 30000) {
                    labelLicence.Text = "Licence Expires in (days): " + n;
                } else {
                    labelLicence.Text = "Activated";
                }
            }
		}

		/// <summary>
		/// Settings are saved when the form closes. An invalid key cancels the close, so the user
		/// stays on the form.
		/// </summary>
		private void FormSetup_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            // These three are stored before the key check, so they are kept even when an invalid
            // key cancels the close.
            FormPocketCTL.BaudRate = comboBoxBaud.Text;
            FormPocketCTL.DataDir = textBoxDDir.Text;
            FormPocketCTL.ProductCode = textBoxProductCode.Text;
            if (textBoxKey.Text != null && textBoxKey.Text.Length > 0) {
                // The key is upper-cased both for matching and for storage.
                if (FormPocketCTL.ck.IsKeyMatch(FormPocketCTL.ProductCode, FormPocketCTL.RequestCode, textBoxKey.Text.ToUpper())) {
                    FormPocketCTL.ActivationKey = textBoxKey.Text.ToUpper();
                } else {
                        MessageBox.Show("Invalid Activation Key");
                        e.Cancel = true;
               }
            } else {
                // An empty box clears any stored activation.
                FormPocketCTL.ActivationKey = "";
            }
		}

        /// <summary>
        /// The product code box is disabled in InitializeComponent, so this normally reuses the
        /// code loaded by the constructor.
        /// </summary>
        private void buttonEnter_Click(object sender, EventArgs e) {
            // The upper-cased product code is saved before the request code is built from it.
            FormPocketCTL.ProductCode = textBoxProductCode.Text.ToUpper();
            try {
                textBoxRequestCode.Text = FormPocketCTL.ck.MakeRequestCode(FormPocketCTL.ProductCode, FormPocketCTL.MacAddr, FormPocketCTL.FirstRun);
            } catch {
                MessageBox.Show("Invalid Product Code");
            }
            // If MakeRequestCode throws, the box keeps its earlier text, and that earlier text is
            // what gets stored here.
            FormPocketCTL.RequestCode = textBoxRequestCode.Text;
        }


		/// <summary>
		/// VisibleDesktop is the screen area not covered by the soft keyboard, so the form fits
		/// above it while the keyboard is on.
		/// </summary>
		private void inputPanel1_EnabledChanged(object sender, EventArgs e) {
			if (inputPanel1.Enabled) {
				this.Height = inputPanel1.VisibleDesktop.Height;
			} else {
				this.Height = OriginalHeight;
			}
		}

		private void FormSetup_KeyDown(object sender, KeyEventArgs e) {

			switch (e.KeyCode) {

				case Keys.D0:
					break;
				case Keys.D1:
					break;
				case Keys.D2:
					break;
				case Keys.D3:
					break;
				case Keys.D4:
					break;
			}
		}

        /// <summary>
        /// Stored at once on each change rather than when the form closes.
        /// </summary>
        private void checkBoxUseUTC_CheckStateChanged(object sender, EventArgs e) {
            FormPocketCTL.UseUTC = checkBoxUseUTC.Checked;
		}

        private void buttonOffset_Click(object sender, EventArgs e) {
            // Shown modally; its result is not read here, and it is disposed as soon as it closes.
            InputDialog runOffsetdlg = new InputDialog();
            runOffsetdlg.ShowDialog();
            runOffsetdlg.Dispose();
        }
	}
}
