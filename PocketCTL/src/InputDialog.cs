using System;
using System.Drawing;
using System.Windows.Forms;

namespace PocketCTL
{
	/// <summary>
	/// Asks for the upload offset, in seconds, that SaveData adds to the times it writes.
	/// </summary>
	public class InputDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelOffset;
		private System.Windows.Forms.TextBox textBoxOffset;
		private System.Windows.Forms.Button buttonOK;

		public InputDialog() {
			InitializeComponent();
			textBoxOffset.Text = FormPocketCTL.UploadOffset.ToString();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent() {
			this.labelOffset = new System.Windows.Forms.Label();
			this.textBoxOffset = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelOffset
			// 
			this.labelOffset.Location = new System.Drawing.Point(2, 5);
			this.labelOffset.Name = "labelOffset";
			this.labelOffset.Size = new System.Drawing.Size(172, 20);
			this.labelOffset.Text = "Upload Offset (seconds)";
			// 
			// textBoxOffset
			// 
			this.textBoxOffset.Location = new System.Drawing.Point(2, 25);
			this.textBoxOffset.Name = "textBoxOffset";
			this.textBoxOffset.Size = new System.Drawing.Size(126, 21);
			this.textBoxOffset.TabIndex = 0;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(153, 25);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(68, 25);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			// 
			// InputDialog
			// 
			this.AcceptButton = this.buttonOK;
			this.ClientSize = new System.Drawing.Size(240, 60);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.textBoxOffset);
			this.Controls.Add(this.labelOffset);
			this.Name = "InputDialog";
			this.Text = "Offset";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.InputDialog_Closing);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// OK stores the offset; a value that is not a whole number keeps the dialog open. Closing
		/// it any other way leaves the offset as it was.
		/// </summary>
		private void InputDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			if (DialogResult != DialogResult.OK) return;
			int n;
			if (Int32.TryParse(textBoxOffset.Text, out n)) {
				FormPocketCTL.UploadOffset = n;
			} else {
				MessageBox.Show("Invalid Offset");
				e.Cancel = true;
			}
		}
	}
}
