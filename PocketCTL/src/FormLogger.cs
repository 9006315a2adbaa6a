/*
 * Runs the device-side screen for one data logger, reached through the logger object L that it
 * takes from FormPocketCTL. On creation it lays out fifteen phase-entry rows and tries to connect
 * at once. After that, the Status tab is refreshed by a one-second timer, the Params and Setup
 * tabs read and write the logger's phase plan and calibration, and the Upload menu pulls all
 * readings into a two-sheet workbook saved with FlexCel. tabControl1_SelectedIndexChanged is the
 * shared refresh routine: connect, disconnect, restore and the setup buttons all call it to reload
 * fields and set which menus and buttons are enabled. Shared state is the logger L, the layout
 * factor ScreenScale and the pending mode string m_Mode, which Prime copies into the logger.
 */
using System;
using System.Drawing;
using CtlLib;
using System.Windows.Forms;
using System.IO;
using FlexCel.Core;
using FlexCel.XlsAdapter;
using Microsoft.WindowsCE.Forms;
namespace PocketCTL
{
	/// <summary>
	/// Dispose(bool) is overridden and IDisposable.Dispose is also implemented explicitly, so
	/// disposing the form by either route goes through the override that disconnects the logger.
	/// </summary>
	public class FormLogger : System.Windows.Forms.Form, System.IDisposable
	{
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPageStatus;
		private System.Windows.Forms.TabPage tabPageParams;
		
		private System.Windows.Forms.TabPage tabPageSetup;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItemLogger;
		private System.Windows.Forms.MenuItem menuItemStop;
		private System.Windows.Forms.MenuItem menuItemClear;
		private System.Windows.Forms.MenuItem menuItemDisconnect;
		private System.Windows.Forms.MenuItem menuItemConnect;
		private System.Windows.Forms.MenuItem menuItemSyncTime;
		private System.Windows.Forms.MenuItem menuItemUpload;
		private System.Windows.Forms.Timer timer1;
		protected System.Windows.Forms.TextBox textBoxSetupLoggerIDdata;
		private System.Windows.Forms.Button buttonSetupSave;
		private System.Windows.Forms.Label labelSetupID;
		private System.Windows.Forms.ProgressBar progressBarStore;
		private System.Windows.Forms.TabPage tabPageTest;
		private System.Windows.Forms.ComboBox comboBoxSetupInputType;
		private System.Windows.Forms.ComboBox comboBoxSetupScaleFactor;
		private System.Windows.Forms.TextBox textBoxSetupSensitivity;
		private System.Windows.Forms.TextBox textBoxReferenceLevel;
		private System.Windows.Forms.ComboBox comboBoxSetupUnits;
		private System.Windows.Forms.Label labelStatusUnitsData;
		private System.Windows.Forms.Label labelStatusIDData;
		private System.Windows.Forms.Label labelStatusID;
		private System.Windows.Forms.Label labelStatusMemoryData;
		private System.Windows.Forms.Label labelStatusMemory;
		private System.Windows.Forms.Label labelStatusFuncData;
		private System.Windows.Forms.Label labelStatusFunc;
		private System.Windows.Forms.Label labelStatusStartTimeData;
		private System.Windows.Forms.Label labelStatusStartTime;
		private System.Windows.Forms.Label labelStatusBatteryData;
		private System.Windows.Forms.Label labelStatusBattery;
		private System.Windows.Forms.Label labelStatusLoggerTimeData;
		private System.Windows.Forms.Label labelStatusLoggerTime;
		private System.Windows.Forms.Label labelStatusState;
		private System.Windows.Forms.Label labelStatusStateData;
		private System.Windows.Forms.Label labelStatusLevel;
		private System.Windows.Forms.Label labelStatusLevelData;
		private System.Windows.Forms.Label labelStatusNoReadingData;
		private System.Windows.Forms.Label labelStatusNoReading;
		private System.Windows.Forms.Label labelSetupNumReads;
		private System.Windows.Forms.Label labelParamsNumPhases;
		private System.Windows.Forms.NumericUpDown numericUpDownParamsNoPhases;
		private System.Windows.Forms.Label labelSetupInterval;
		/// <summary>
		/// The three arrays below hold one control per phase row and are always indexed 0 to 14
		/// together, so row i is label i, interval picker i and count box i.
		/// </summary>
		private System.Windows.Forms.Label[] labelParamsPhaseNo;
		private System.Windows.Forms.DateTimePicker[] dateTimePickerParamsInterval;
		private System.Windows.Forms.TextBox[] textBoxParamsNoReads;
		private System.Windows.Forms.Button buttonParamsBS6316;
		private System.Windows.Forms.Button buttonParamsRestore;
		private System.Windows.Forms.Button buttonParamsSave;
		private System.Windows.Forms.Label labelSetupUnits;
		private System.Windows.Forms.Label labelSetupSensitivity;
		private System.Windows.Forms.Label labelSetupInputType;
		private System.Windows.Forms.Label labelSetupScaleFactor;
		private System.Windows.Forms.Label labelsetupRefLevel;
		private System.Windows.Forms.Button buttonSetupUpdateRef;
		private System.Windows.Forms.Label labelTest2;
		private System.Windows.Forms.TextBox textBoxTest;
		private System.Windows.Forms.Label labelTest1;
		private System.Windows.Forms.Label labelStatusNudger;
		/// <summary>
		/// Set and cleared only inside the constructor around the first automatic connect attempt.
		/// </summary>
		private bool trytoconnect;
		private string[] Intervals;
		private System.Windows.Forms.Button buttonTest;
		private System.Windows.Forms.Button buttonParamsASAP;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Shared with FormPocketCTL, so connection state, phase data and readings outside this
		/// form see the same object.
		/// </summary>
		private logger L;
		/// <summary>
		/// The soft keyboard, shown while an entry control has focus and hidden on lost focus or
		/// Enter.
		/// </summary>
		private InputPanel inputPanel1;
		private DateTimePicker dateTimePickerParamsStartTime;
		private Label labelParamsStartTime;
		/// <summary>
		/// 2 when the working area is 240 wide, otherwise 1; pixel coordinates in the draw handler
		/// and focus handlers are divided by it.
		/// </summary>
		private int ScreenScale;
		private int OriginalHeight;
		/// <summary>
		/// Mode string handed to the logger by Prime. It is set by the phase-count handler and by
		/// the BS6316 preset.
		/// </summary>
		private string m_Mode;

		/// <summary>
		/// Shared GotFocus handler for every text and picker control: sizes panel1 and raises the
		/// soft keyboard. With ScreenScale 2 the width is 360 / 2 = 180, the same as the designer
		/// width of panel1.
		/// </summary>
		private void Control_GotFocus(object s, EventArgs e)
		{
			// adjust panel to size of remaining area...
				panel1.Size= new System.Drawing.Size(360 / ScreenScale ,190);
			inputPanel1.Enabled = true;
			// Forwards to the form's own OnGotFocus with the control's event args.
			base.OnGotFocus (e);
		}
		/// <summary>
		/// Both focus handlers set the same panel size, so only the keyboard state differs between
		/// them.
		/// </summary>
		private void Control_LostFocus(object s, EventArgs e)
		{
			panel1.Size= new System.Drawing.Size(360 / ScreenScale ,190);
			inputPanel1.Enabled = false;
			base.OnLostFocus (e);
		}
		/// <summary>
		/// Enter closes the soft keyboard but leaves focus where it is; other keys only pass
		/// through to the form's OnKeyPress.
		/// </summary>
		private void Control_KeyPress(object s, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				inputPanel1.Enabled = false;
			}
			base.OnKeyPress(e);
		}

		/// <summary>
		/// Builds the designer layout, adds the fifteen phase rows in one of two sizes, wires
		/// keyboard handling, and finally attempts a connection.
		/// </summary>
		public FormLogger()
		{
			// ctlxlib22 - small screen hack
			ScreenScale = FormPocketCTL.WorkingRectangle.Width != 240 ? 1: 2;

			// The height is saved before InitializeComponent and restored afterwards, so the
			// designer's ClientSize does not replace it.
			OriginalHeight = this.Height;

			//other stuff
			InitializeComponent();

			this.Height = OriginalHeight;

			// L must be assigned before menuItemConnect_Click runs at the end of the constructor,
			// because that handler uses it directly.
			L = FormPocketCTL.m_Logger;
			// Fifteen slots match the Maximum of numericUpDownParamsNoPhases, and every later loop
			// over phases runs to 15.
			labelParamsPhaseNo = new System.Windows.Forms.Label[15];
			dateTimePickerParamsInterval = new System.Windows.Forms.DateTimePicker[15];
			textBoxParamsNoReads = new System.Windows.Forms.TextBox[15];
			// Layout is suspended while up to 45 controls are added to panel1, and resumed before
			// the connect attempt.
			this.SuspendLayout();

			//Re Paramter Inteval
			Intervals = new string[]{"00:00:00" , "00:00:10" ,"00:00:30", "00:01:00" , "00:05:00" ,"00:10:00" ,"00:15:00" ,"00:30:00" ,"01:00:00" ,"02:00:00","04:00:00","06:00:00" ,"08:00:00" ,"10:00:00" ,"12:00:00" ,"18:00:00" ,"24:00:00" };
			// There are always fifteen phase rows, matching the maximum phase count. They start
			// hidden and are shown by numericUpDownParamsNoPhases_ValueChanged.
			for (int i=0; i < 15; i++)
			{ 
				// ctlxlib22 - small screen hack
				if (ScreenScale == 1)
				{
					//labelParamsPhaseNo
					labelParamsPhaseNo[i] = new System.Windows.Forms.Label();
					// Rows are spaced 38 pixels apart in this layout, so row 2 starts at y = 3 + 2
					// * 38 = 79. panel1 is AutoScroll, so rows below its height are reached by
					// scrolling.
					labelParamsPhaseNo[i].Location = new System.Drawing.Point(0, 3 + i * 38);
					labelParamsPhaseNo[i].Size = new System.Drawing.Size(32, 38 );
					labelParamsPhaseNo[i].Text = (i + 1).ToString() + ':';
					labelParamsPhaseNo[i].Visible = false;
					
					//Re Paramter Inteval
					dateTimePickerParamsInterval[i] = new System.Windows.Forms.DateTimePicker();
					dateTimePickerParamsInterval[i].Format = System.Windows.Forms.DateTimePickerFormat.Time;
					dateTimePickerParamsInterval[i].Location = new System.Drawing.Point(36, 3 + i * 38);
					dateTimePickerParamsInterval[i].Name = "dateTimePickerParamsInterval" + i.ToString();
					dateTimePickerParamsInterval[i].ShowUpDown = true;
					dateTimePickerParamsInterval[i].Size = new System.Drawing.Size(164, 38 );
					// Every interval starts at 10 seconds, stored as a time of day on the
					// 2000-01-01 base date that the save path subtracts.
					dateTimePickerParamsInterval[i].Value = new System.DateTime(2000, 1, 1, 0, 0, 10, 0);
					// ctlxlib22 - small screen hack
					dateTimePickerParamsInterval[i].LostFocus += new System.EventHandler(this.Control_LostFocus);
					dateTimePickerParamsInterval[i].GotFocus += new System.EventHandler(this.Control_GotFocus);
					dateTimePickerParamsInterval[i].KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
					//Re Param No Readings
					textBoxParamsNoReads[i] = new System.Windows.Forms.TextBox();
					textBoxParamsNoReads[i].Location = new System.Drawing.Point(210, 3 + i * 38);
					textBoxParamsNoReads[i].MaxLength = 5;
					textBoxParamsNoReads[i].Size = new System.Drawing.Size(82, 38 );
					// MaxLength 5 limits a count to five digits, at most 99999.
					textBoxParamsNoReads[i].Text = "00000";
					textBoxParamsNoReads[i].Visible= false;
					// ctlxlib22 - small screen hack
					textBoxParamsNoReads[i].LostFocus += new System.EventHandler(this.Control_LostFocus);
					textBoxParamsNoReads[i].GotFocus += new System.EventHandler(this.Control_GotFocus);
					textBoxParamsNoReads[i].KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
					// ctlxlib22 - small screen hack
					panel1.Controls.Add(this.dateTimePickerParamsInterval[i]);
					panel1.Controls.Add(this.labelParamsPhaseNo[i]);
					panel1.Controls.Add(this.textBoxParamsNoReads[i]);
				}
				else
				{
					//labelParamsPhaseNo
					labelParamsPhaseNo[i] = new System.Windows.Forms.Label();
					// In this layout rows are 22 pixels apart, so the last row, index 14, starts
					// at y = 3 + 14 * 22 = 311, well below panel1's height.
					labelParamsPhaseNo[i].Location = new System.Drawing.Point(0, 3 + i * 22);
					labelParamsPhaseNo[i].Size = new System.Drawing.Size(16, 22 );
					labelParamsPhaseNo[i].Text = (i + 1).ToString() + ':';
					labelParamsPhaseNo[i].Visible = false;
					
					//Re Paramter Inteval
					dateTimePickerParamsInterval[i] = new System.Windows.Forms.DateTimePicker();
					dateTimePickerParamsInterval[i].Format = System.Windows.Forms.DateTimePickerFormat.Time;
					dateTimePickerParamsInterval[i].Location = new System.Drawing.Point(18, 3 + i * 22);
					dateTimePickerParamsInterval[i].Name = "dateTimePickerParamsInterval" + i.ToString();
					dateTimePickerParamsInterval[i].ShowUpDown = true;
					dateTimePickerParamsInterval[i].Size = new System.Drawing.Size(82, 22 );
					dateTimePickerParamsInterval[i].Value = new System.DateTime(2000, 1, 1, 0, 0, 10, 0);
					// ctlxlib22 - small screen hack
					dateTimePickerParamsInterval[i].LostFocus += new System.EventHandler(this.Control_LostFocus);
					dateTimePickerParamsInterval[i].GotFocus += new System.EventHandler(this.Control_GotFocus);
					dateTimePickerParamsInterval[i].KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
					//Re Param No Readings
					
					textBoxParamsNoReads[i] = new System.Windows.Forms.TextBox();
					textBoxParamsNoReads[i].Location = new System.Drawing.Point(105, 3 + i * 22);
					textBoxParamsNoReads[i].MaxLength = 5;
					textBoxParamsNoReads[i].Size = new System.Drawing.Size(41, 22 );
					textBoxParamsNoReads[i].Text = "00000";
					textBoxParamsNoReads[i].Visible= false;
					// ctlxlib22 - small screen hack
					textBoxParamsNoReads[i].LostFocus += new System.EventHandler(this.Control_LostFocus);
					textBoxParamsNoReads[i].GotFocus += new System.EventHandler(this.Control_GotFocus);
					textBoxParamsNoReads[i].KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);

					//add to (setuptab)page
					
					panel1.Controls.Add(this.labelParamsPhaseNo[i]);
					panel1.Controls.Add(this.dateTimePickerParamsInterval[i]);
					panel1.Controls.Add(this.textBoxParamsNoReads[i]);
				}
			}
			// ctlxlib22 - small screen hack
			textBoxReferenceLevel.LostFocus += new System.EventHandler(this.Control_LostFocus);
			textBoxReferenceLevel.GotFocus += new System.EventHandler(this.Control_GotFocus);
			textBoxReferenceLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);

			// ctlxlib22 - small screen hack
			textBoxSetupSensitivity.LostFocus += new System.EventHandler(this.Control_LostFocus);
			textBoxSetupSensitivity.GotFocus += new System.EventHandler(this.Control_GotFocus);
			textBoxSetupSensitivity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);

			// ctlxlib22 - small screen hack
			textBoxSetupLoggerIDdata.LostFocus += new System.EventHandler(this.Control_LostFocus);
			textBoxSetupLoggerIDdata.GotFocus += new System.EventHandler(this.Control_GotFocus);
			textBoxSetupLoggerIDdata.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);


			// Starts on the Status tab, so the first refresh after connecting fills the status
			// labels.
			tabControl1.SelectedIndex = 0;
			this.ResumeLayout(false);
			

			// The form tries to connect once as soon as it is built. DoEvents lets it paint before
			// the call, which may block.
			trytoconnect = true;

			if(trytoconnect){
				Application.DoEvents();
				menuItemConnect_Click(this, new System.EventArgs());
				trytoconnect = false;
			}

		}
		protected override void  Dispose(bool disposing)
		{
			// The timer is stopped before disconnecting so that a tick cannot talk to a closed
			// link.
			timer1.Enabled =false;
			// Because L belongs to FormPocketCTL, closing this form ends the link for the whole
			// program, not just for this screen.
			L.Disconnect();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLogger));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPageStatus = new System.Windows.Forms.TabPage();
			this.progressBarStore = new System.Windows.Forms.ProgressBar();
			this.labelStatusUnitsData = new System.Windows.Forms.Label();
			this.labelStatusIDData = new System.Windows.Forms.Label();
			this.labelStatusID = new System.Windows.Forms.Label();
			this.labelStatusMemoryData = new System.Windows.Forms.Label();
			this.labelStatusMemory = new System.Windows.Forms.Label();
			this.labelStatusFuncData = new System.Windows.Forms.Label();
			this.labelStatusFunc = new System.Windows.Forms.Label();
			this.labelStatusStartTimeData = new System.Windows.Forms.Label();
			this.labelStatusStartTime = new System.Windows.Forms.Label();
			this.labelStatusBatteryData = new System.Windows.Forms.Label();
			this.labelStatusBattery = new System.Windows.Forms.Label();
			this.labelStatusLoggerTimeData = new System.Windows.Forms.Label();
			this.labelStatusLoggerTime = new System.Windows.Forms.Label();
			this.labelStatusState = new System.Windows.Forms.Label();
			this.labelStatusStateData = new System.Windows.Forms.Label();
			this.labelStatusLevel = new System.Windows.Forms.Label();
			this.labelStatusLevelData = new System.Windows.Forms.Label();
			this.labelStatusNoReadingData = new System.Windows.Forms.Label();
			this.labelStatusNoReading = new System.Windows.Forms.Label();
			this.labelStatusNudger = new System.Windows.Forms.Label();
			this.tabPageParams = new System.Windows.Forms.TabPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.numericUpDownParamsNoPhases = new System.Windows.Forms.NumericUpDown();
			this.dateTimePickerParamsStartTime = new System.Windows.Forms.DateTimePicker();
			this.buttonParamsASAP = new System.Windows.Forms.Button();
			this.buttonParamsBS6316 = new System.Windows.Forms.Button();
			this.buttonParamsRestore = new System.Windows.Forms.Button();
			this.buttonParamsSave = new System.Windows.Forms.Button();
			this.labelSetupNumReads = new System.Windows.Forms.Label();
			this.labelSetupInterval = new System.Windows.Forms.Label();
			this.labelParamsStartTime = new System.Windows.Forms.Label();
			this.labelParamsNumPhases = new System.Windows.Forms.Label();
			this.tabPageSetup = new System.Windows.Forms.TabPage();
			this.comboBoxSetupScaleFactor = new System.Windows.Forms.ComboBox();
			this.comboBoxSetupInputType = new System.Windows.Forms.ComboBox();
			this.buttonSetupSave = new System.Windows.Forms.Button();
			this.comboBoxSetupUnits = new System.Windows.Forms.ComboBox();
			this.textBoxReferenceLevel = new System.Windows.Forms.TextBox();
			this.textBoxSetupSensitivity = new System.Windows.Forms.TextBox();
			this.textBoxSetupLoggerIDdata = new System.Windows.Forms.TextBox();
			this.labelSetupID = new System.Windows.Forms.Label();
			this.labelSetupUnits = new System.Windows.Forms.Label();
			this.labelSetupSensitivity = new System.Windows.Forms.Label();
			this.labelSetupInputType = new System.Windows.Forms.Label();
			this.labelSetupScaleFactor = new System.Windows.Forms.Label();
			this.labelsetupRefLevel = new System.Windows.Forms.Label();
			this.buttonSetupUpdateRef = new System.Windows.Forms.Button();
			this.tabPageTest = new System.Windows.Forms.TabPage();
			this.buttonTest = new System.Windows.Forms.Button();
			this.labelTest2 = new System.Windows.Forms.Label();
			this.textBoxTest = new System.Windows.Forms.TextBox();
			this.labelTest1 = new System.Windows.Forms.Label();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItemLogger = new System.Windows.Forms.MenuItem();
			this.menuItemDisconnect = new System.Windows.Forms.MenuItem();
			this.menuItemConnect = new System.Windows.Forms.MenuItem();
			this.menuItemSyncTime = new System.Windows.Forms.MenuItem();
			this.menuItemStop = new System.Windows.Forms.MenuItem();
			this.menuItemClear = new System.Windows.Forms.MenuItem();
			this.menuItemUpload = new System.Windows.Forms.MenuItem();
			this.timer1 = new System.Windows.Forms.Timer();
			this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
			this.tabControl1.SuspendLayout();
			this.tabPageStatus.SuspendLayout();
			this.tabPageParams.SuspendLayout();
			this.tabPageSetup.SuspendLayout();
			this.tabPageTest.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPageStatus);
			this.tabControl1.Controls.Add(this.tabPageParams);
			this.tabControl1.Controls.Add(this.tabPageSetup);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(240, 268);
			this.tabControl1.TabIndex = 0;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabPageStatus
			// 
			this.tabPageStatus.Controls.Add(this.progressBarStore);
			this.tabPageStatus.Controls.Add(this.labelStatusUnitsData);
			this.tabPageStatus.Controls.Add(this.labelStatusIDData);
			this.tabPageStatus.Controls.Add(this.labelStatusID);
			this.tabPageStatus.Controls.Add(this.labelStatusMemoryData);
			this.tabPageStatus.Controls.Add(this.labelStatusMemory);
			this.tabPageStatus.Controls.Add(this.labelStatusFuncData);
			this.tabPageStatus.Controls.Add(this.labelStatusFunc);
			this.tabPageStatus.Controls.Add(this.labelStatusStartTimeData);
			this.tabPageStatus.Controls.Add(this.labelStatusStartTime);
			this.tabPageStatus.Controls.Add(this.labelStatusBatteryData);
			this.tabPageStatus.Controls.Add(this.labelStatusBattery);
			this.tabPageStatus.Controls.Add(this.labelStatusLoggerTimeData);
			this.tabPageStatus.Controls.Add(this.labelStatusLoggerTime);
			this.tabPageStatus.Controls.Add(this.labelStatusState);
			this.tabPageStatus.Controls.Add(this.labelStatusStateData);
			this.tabPageStatus.Controls.Add(this.labelStatusLevel);
			this.tabPageStatus.Controls.Add(this.labelStatusLevelData);
			this.tabPageStatus.Controls.Add(this.labelStatusNoReadingData);
			this.tabPageStatus.Controls.Add(this.labelStatusNoReading);
			this.tabPageStatus.Controls.Add(this.labelStatusNudger);
			this.tabPageStatus.Location = new System.Drawing.Point(0, 0);
			this.tabPageStatus.Name = "tabPageStatus";
			this.tabPageStatus.Size = new System.Drawing.Size(240, 245);
			this.tabPageStatus.Text = "Status";
			this.tabPageStatus.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPageStatus_Draw);
			// 
			// progressBarStore
			// 
			this.progressBarStore.Location = new System.Drawing.Point(2, 234);
			this.progressBarStore.Maximum = 20000;
			this.progressBarStore.Name = "progressBarStore";
			this.progressBarStore.Size = new System.Drawing.Size(236, 8);
			// 
			// labelStatusUnitsData
			// 
			this.labelStatusUnitsData.Location = new System.Drawing.Point(180, 174);
			this.labelStatusUnitsData.Name = "labelStatusUnitsData";
			this.labelStatusUnitsData.Size = new System.Drawing.Size(53, 18);
			this.labelStatusUnitsData.Text = "-";
			// 
			// labelStatusIDData
			// 
			this.labelStatusIDData.Location = new System.Drawing.Point(104, 6);
			this.labelStatusIDData.Name = "labelStatusIDData";
			this.labelStatusIDData.Size = new System.Drawing.Size(129, 18);
			this.labelStatusIDData.Text = "-";
			// 
			// labelStatusID
			// 
			this.labelStatusID.Location = new System.Drawing.Point(16, 6);
			this.labelStatusID.Name = "labelStatusID";
			this.labelStatusID.Size = new System.Drawing.Size(82, 18);
			this.labelStatusID.Text = "LoggerID:";
			this.labelStatusID.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelStatusMemoryData
			// 
			this.labelStatusMemoryData.Location = new System.Drawing.Point(104, 30);
			this.labelStatusMemoryData.Name = "labelStatusMemoryData";
			this.labelStatusMemoryData.Size = new System.Drawing.Size(91, 18);
			this.labelStatusMemoryData.Text = "-";
			// 
			// labelStatusMemory
			// 
			this.labelStatusMemory.Location = new System.Drawing.Point(16, 30);
			this.labelStatusMemory.Name = "labelStatusMemory";
			this.labelStatusMemory.Size = new System.Drawing.Size(82, 18);
			this.labelStatusMemory.Text = "Memory:";
			this.labelStatusMemory.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelStatusFuncData
			// 
			this.labelStatusFuncData.Location = new System.Drawing.Point(104, 54);
			this.labelStatusFuncData.Name = "labelStatusFuncData";
			this.labelStatusFuncData.Size = new System.Drawing.Size(96, 18);
			this.labelStatusFuncData.Text = "-";
			// 
			// labelStatusFunc
			// 
			this.labelStatusFunc.Location = new System.Drawing.Point(16, 54);
			this.labelStatusFunc.Name = "labelStatusFunc";
			this.labelStatusFunc.Size = new System.Drawing.Size(82, 18);
			this.labelStatusFunc.Text = "f(x) :-->";
			this.labelStatusFunc.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelStatusStartTimeData
			// 
			this.labelStatusStartTimeData.Location = new System.Drawing.Point(104, 78);
			this.labelStatusStartTimeData.Name = "labelStatusStartTimeData";
			this.labelStatusStartTimeData.Size = new System.Drawing.Size(129, 18);
			this.labelStatusStartTimeData.Text = "-";
			// 
			// labelStatusStartTime
			// 
			this.labelStatusStartTime.Location = new System.Drawing.Point(16, 78);
			this.labelStatusStartTime.Name = "labelStatusStartTime";
			this.labelStatusStartTime.Size = new System.Drawing.Size(82, 18);
			this.labelStatusStartTime.Text = "Start Time:";
			this.labelStatusStartTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelStatusBatteryData
			// 
			this.labelStatusBatteryData.Location = new System.Drawing.Point(104, 102);
			this.labelStatusBatteryData.Name = "labelStatusBatteryData";
			this.labelStatusBatteryData.Size = new System.Drawing.Size(106, 18);
			this.labelStatusBatteryData.Text = "-";
			// 
			// labelStatusBattery
			// 
			this.labelStatusBattery.Location = new System.Drawing.Point(16, 102);
			this.labelStatusBattery.Name = "labelStatusBattery";
			this.labelStatusBattery.Size = new System.Drawing.Size(82, 18);
			this.labelStatusBattery.Text = "Battery:";
			this.labelStatusBattery.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelStatusLoggerTimeData
			// 
			this.labelStatusLoggerTimeData.Location = new System.Drawing.Point(104, 126);
			this.labelStatusLoggerTimeData.Name = "labelStatusLoggerTimeData";
			this.labelStatusLoggerTimeData.Size = new System.Drawing.Size(129, 18);
			this.labelStatusLoggerTimeData.Text = "-";
			// 
			// labelStatusLoggerTime
			// 
			this.labelStatusLoggerTime.Location = new System.Drawing.Point(16, 126);
			this.labelStatusLoggerTime.Name = "labelStatusLoggerTime";
			this.labelStatusLoggerTime.Size = new System.Drawing.Size(82, 18);
			this.labelStatusLoggerTime.Text = "Logger Time:";
			this.labelStatusLoggerTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelStatusState
			// 
			this.labelStatusState.Location = new System.Drawing.Point(16, 150);
			this.labelStatusState.Name = "labelStatusState";
			this.labelStatusState.Size = new System.Drawing.Size(82, 18);
			this.labelStatusState.Text = "State:";
			this.labelStatusState.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelStatusStateData
			// 
			this.labelStatusStateData.Location = new System.Drawing.Point(104, 150);
			this.labelStatusStateData.Name = "labelStatusStateData";
			this.labelStatusStateData.Size = new System.Drawing.Size(129, 18);
			this.labelStatusStateData.Text = "-";
			// 
			// labelStatusLevel
			// 
			this.labelStatusLevel.Location = new System.Drawing.Point(16, 174);
			this.labelStatusLevel.Name = "labelStatusLevel";
			this.labelStatusLevel.Size = new System.Drawing.Size(82, 18);
			this.labelStatusLevel.Text = "Level:";
			this.labelStatusLevel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelStatusLevelData
			// 
			this.labelStatusLevelData.Location = new System.Drawing.Point(104, 174);
			this.labelStatusLevelData.Name = "labelStatusLevelData";
			this.labelStatusLevelData.Size = new System.Drawing.Size(57, 18);
			this.labelStatusLevelData.Text = "-";
			// 
			// labelStatusNoReadingData
			// 
			this.labelStatusNoReadingData.Location = new System.Drawing.Point(104, 198);
			this.labelStatusNoReadingData.Name = "labelStatusNoReadingData";
			this.labelStatusNoReadingData.Size = new System.Drawing.Size(81, 18);
			this.labelStatusNoReadingData.Text = "-";
			// 
			// labelStatusNoReading
			// 
			this.labelStatusNoReading.Location = new System.Drawing.Point(16, 198);
			this.labelStatusNoReading.Name = "labelStatusNoReading";
			this.labelStatusNoReading.Size = new System.Drawing.Size(82, 18);
			this.labelStatusNoReading.Text = "No Readings:";
			this.labelStatusNoReading.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelStatusNudger
			// 
			this.labelStatusNudger.Location = new System.Drawing.Point(3, 215);
			this.labelStatusNudger.Name = "labelStatusNudger";
			this.labelStatusNudger.Size = new System.Drawing.Size(95, 16);
			this.labelStatusNudger.Text = "?";
			// 
			// tabPageParams
			// 
			this.tabPageParams.Controls.Add(this.panel1);
			this.tabPageParams.Controls.Add(this.numericUpDownParamsNoPhases);
			this.tabPageParams.Controls.Add(this.dateTimePickerParamsStartTime);
			this.tabPageParams.Controls.Add(this.buttonParamsASAP);
			this.tabPageParams.Controls.Add(this.buttonParamsBS6316);
			this.tabPageParams.Controls.Add(this.buttonParamsRestore);
			this.tabPageParams.Controls.Add(this.buttonParamsSave);
			this.tabPageParams.Controls.Add(this.labelSetupNumReads);
			this.tabPageParams.Controls.Add(this.labelSetupInterval);
			this.tabPageParams.Controls.Add(this.labelParamsStartTime);
			this.tabPageParams.Controls.Add(this.labelParamsNumPhases);
			this.tabPageParams.Location = new System.Drawing.Point(0, 0);
			this.tabPageParams.Name = "tabPageParams";
			this.tabPageParams.Size = new System.Drawing.Size(232, 242);
			this.tabPageParams.Text = "Params";
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.Location = new System.Drawing.Point(0, 56);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(180, 186);
			// 
			// numericUpDownParamsNoPhases
			// 
			this.numericUpDownParamsNoPhases.Location = new System.Drawing.Point(149, 18);
			this.numericUpDownParamsNoPhases.Maximum = new decimal(new int[] {
																				 15,
																				 0,
																				 0,
																				 0});
			this.numericUpDownParamsNoPhases.Minimum = new decimal(new int[] {
																				 1,
																				 0,
																				 0,
																				 0});
			this.numericUpDownParamsNoPhases.Name = "numericUpDownParamsNoPhases";
			this.numericUpDownParamsNoPhases.Size = new System.Drawing.Size(49, 22);
			this.numericUpDownParamsNoPhases.TabIndex = 6;
			this.numericUpDownParamsNoPhases.Value = new decimal(new int[] {
																			   1,
																			   0,
																			   0,
																			   0});
			this.numericUpDownParamsNoPhases.ValueChanged += new System.EventHandler(this.numericUpDownParamsNoPhases_ValueChanged);
			// 
			// dateTimePickerParamsStartTime
			// 
			this.dateTimePickerParamsStartTime.CustomFormat = "dd/MM/yy HH:mm:ss";
			this.dateTimePickerParamsStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerParamsStartTime.Location = new System.Drawing.Point(2, 18);
			this.dateTimePickerParamsStartTime.Name = "dateTimePickerParamsStartTime";
			this.dateTimePickerParamsStartTime.Size = new System.Drawing.Size(124, 22);
			this.dateTimePickerParamsStartTime.TabIndex = 16;
			this.dateTimePickerParamsStartTime.GotFocus += new System.EventHandler(this.Control_GotFocus);
			this.dateTimePickerParamsStartTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
			this.dateTimePickerParamsStartTime.LostFocus += new System.EventHandler(this.Control_LostFocus);
			// 
			// buttonParamsASAP
			// 
			this.buttonParamsASAP.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.buttonParamsASAP.Location = new System.Drawing.Point(183, 52);
			this.buttonParamsASAP.Name = "buttonParamsASAP";
			this.buttonParamsASAP.Size = new System.Drawing.Size(54, 20);
			this.buttonParamsASAP.TabIndex = 0;
			this.buttonParamsASAP.Text = "ASAP";
			this.buttonParamsASAP.Click += new System.EventHandler(this.buttonParamsASAP_Click);
			// 
			// buttonParamsBS6316
			// 
			this.buttonParamsBS6316.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.buttonParamsBS6316.Location = new System.Drawing.Point(183, 78);
			this.buttonParamsBS6316.Name = "buttonParamsBS6316";
			this.buttonParamsBS6316.Size = new System.Drawing.Size(54, 20);
			this.buttonParamsBS6316.TabIndex = 0;
			this.buttonParamsBS6316.Text = "BS6316";
			this.buttonParamsBS6316.Click += new System.EventHandler(this.buttonParamsBS6316_Click);
			// 
			// buttonParamsRestore
			// 
			this.buttonParamsRestore.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.buttonParamsRestore.Location = new System.Drawing.Point(183, 104);
			this.buttonParamsRestore.Name = "buttonParamsRestore";
			this.buttonParamsRestore.Size = new System.Drawing.Size(54, 20);
			this.buttonParamsRestore.TabIndex = 1;
			this.buttonParamsRestore.Text = "Restore";
			this.buttonParamsRestore.Click += new System.EventHandler(this.buttonParamsRestore_Click);
			// 
			// buttonParamsSave
			// 
			this.buttonParamsSave.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.buttonParamsSave.Location = new System.Drawing.Point(183, 130);
			this.buttonParamsSave.Name = "buttonParamsSave";
			this.buttonParamsSave.Size = new System.Drawing.Size(54, 20);
			this.buttonParamsSave.TabIndex = 2;
			this.buttonParamsSave.Text = "Prime";
			this.buttonParamsSave.Click += new System.EventHandler(this.buttonParamsSave_Click);
			// 
			// labelSetupNumReads
			// 
			this.labelSetupNumReads.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.labelSetupNumReads.Location = new System.Drawing.Point(105, 43);
			this.labelSetupNumReads.Name = "labelSetupNumReads";
			this.labelSetupNumReads.Size = new System.Drawing.Size(76, 16);
			this.labelSetupNumReads.Text = "No. Readings";
			// 
			// labelSetupInterval
			// 
			this.labelSetupInterval.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.labelSetupInterval.Location = new System.Drawing.Point(18, 43);
			this.labelSetupInterval.Name = "labelSetupInterval";
			this.labelSetupInterval.Size = new System.Drawing.Size(43, 16);
			this.labelSetupInterval.Text = "Interval";
			// 
			// labelParamsStartTime
			// 
			this.labelParamsStartTime.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.labelParamsStartTime.Location = new System.Drawing.Point(2, 0);
			this.labelParamsStartTime.Name = "labelParamsStartTime";
			this.labelParamsStartTime.Size = new System.Drawing.Size(58, 17);
			this.labelParamsStartTime.Text = "Start Time";
			// 
			// labelParamsNumPhases
			// 
			this.labelParamsNumPhases.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.labelParamsNumPhases.Location = new System.Drawing.Point(149, 0);
			this.labelParamsNumPhases.Name = "labelParamsNumPhases";
			this.labelParamsNumPhases.Size = new System.Drawing.Size(69, 17);
			this.labelParamsNumPhases.Text = "No. Phases";
			// 
			// tabPageSetup
			// 
			this.tabPageSetup.AutoScroll = true;
			this.tabPageSetup.Controls.Add(this.comboBoxSetupScaleFactor);
			this.tabPageSetup.Controls.Add(this.comboBoxSetupInputType);
			this.tabPageSetup.Controls.Add(this.buttonSetupSave);
			this.tabPageSetup.Controls.Add(this.comboBoxSetupUnits);
			this.tabPageSetup.Controls.Add(this.textBoxReferenceLevel);
			this.tabPageSetup.Controls.Add(this.textBoxSetupSensitivity);
			this.tabPageSetup.Controls.Add(this.textBoxSetupLoggerIDdata);
			this.tabPageSetup.Controls.Add(this.labelSetupID);
			this.tabPageSetup.Controls.Add(this.labelSetupUnits);
			this.tabPageSetup.Controls.Add(this.labelSetupSensitivity);
			this.tabPageSetup.Controls.Add(this.labelSetupInputType);
			this.tabPageSetup.Controls.Add(this.labelSetupScaleFactor);
			this.tabPageSetup.Controls.Add(this.labelsetupRefLevel);
			this.tabPageSetup.Controls.Add(this.buttonSetupUpdateRef);
			this.tabPageSetup.Location = new System.Drawing.Point(0, 0);
			this.tabPageSetup.Name = "tabPageSetup";
			this.tabPageSetup.Size = new System.Drawing.Size(232, 242);
			this.tabPageSetup.Text = "Setup";
			// 
			// comboBoxSetupScaleFactor
			// 
			this.comboBoxSetupScaleFactor.Items.Add("1");
			this.comboBoxSetupScaleFactor.Items.Add("2");
			this.comboBoxSetupScaleFactor.Items.Add("4");
			this.comboBoxSetupScaleFactor.Location = new System.Drawing.Point(89, 173);
			this.comboBoxSetupScaleFactor.Name = "comboBoxSetupScaleFactor";
			this.comboBoxSetupScaleFactor.Size = new System.Drawing.Size(36, 22);
			this.comboBoxSetupScaleFactor.TabIndex = 0;
			// 
			// comboBoxSetupInputType
			// 
			this.comboBoxSetupInputType.Items.Add("1");
			this.comboBoxSetupInputType.Items.Add("2");
			this.comboBoxSetupInputType.Items.Add("3");
			this.comboBoxSetupInputType.Items.Add("4");
			this.comboBoxSetupInputType.Items.Add("5");
			this.comboBoxSetupInputType.Location = new System.Drawing.Point(89, 148);
			this.comboBoxSetupInputType.Name = "comboBoxSetupInputType";
			this.comboBoxSetupInputType.Size = new System.Drawing.Size(36, 22);
			this.comboBoxSetupInputType.TabIndex = 1;
			// 
			// buttonSetupSave
			// 
			this.buttonSetupSave.Enabled = false;
			this.buttonSetupSave.Location = new System.Drawing.Point(89, 30);
			this.buttonSetupSave.Name = "buttonSetupSave";
			this.buttonSetupSave.Size = new System.Drawing.Size(80, 21);
			this.buttonSetupSave.TabIndex = 2;
			this.buttonSetupSave.Text = "Change";
			this.buttonSetupSave.Click += new System.EventHandler(this.buttonSetupSave_Click);
			// 
			// comboBoxSetupUnits
			// 
			this.comboBoxSetupUnits.Items.Add("mBGL");
			this.comboBoxSetupUnits.Items.Add("mAOD");
			this.comboBoxSetupUnits.Items.Add("V");
			this.comboBoxSetupUnits.Location = new System.Drawing.Point(89, 65);
			this.comboBoxSetupUnits.Name = "comboBoxSetupUnits";
			this.comboBoxSetupUnits.Size = new System.Drawing.Size(127, 22);
			this.comboBoxSetupUnits.TabIndex = 3;
			// 
			// textBoxReferenceLevel
			// 
			this.textBoxReferenceLevel.Location = new System.Drawing.Point(89, 122);
			this.textBoxReferenceLevel.Name = "textBoxReferenceLevel";
			this.textBoxReferenceLevel.Size = new System.Drawing.Size(120, 21);
			this.textBoxReferenceLevel.TabIndex = 4;
			this.textBoxReferenceLevel.Text = "5.230";
			// 
			// textBoxSetupSensitivity
			// 
			this.textBoxSetupSensitivity.Location = new System.Drawing.Point(89, 95);
			this.textBoxSetupSensitivity.Name = "textBoxSetupSensitivity";
			this.textBoxSetupSensitivity.Size = new System.Drawing.Size(120, 21);
			this.textBoxSetupSensitivity.TabIndex = 5;
			this.textBoxSetupSensitivity.Text = "10.197";
			// 
			// textBoxSetupLoggerIDdata
			// 
			this.textBoxSetupLoggerIDdata.Enabled = false;
			this.textBoxSetupLoggerIDdata.Location = new System.Drawing.Point(89, 3);
			this.textBoxSetupLoggerIDdata.MaxLength = 13;
			this.textBoxSetupLoggerIDdata.Name = "textBoxSetupLoggerIDdata";
			this.textBoxSetupLoggerIDdata.Size = new System.Drawing.Size(142, 21);
			this.textBoxSetupLoggerIDdata.TabIndex = 6;
			this.textBoxSetupLoggerIDdata.Text = "PocketLOGGER";
			// 
			// labelSetupID
			// 
			this.labelSetupID.Enabled = false;
			this.labelSetupID.Location = new System.Drawing.Point(20, 4);
			this.labelSetupID.Name = "labelSetupID";
			this.labelSetupID.Size = new System.Drawing.Size(63, 20);
			this.labelSetupID.Text = "LoggerID:";
			this.labelSetupID.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelSetupUnits
			// 
			this.labelSetupUnits.Location = new System.Drawing.Point(38, 65);
			this.labelSetupUnits.Name = "labelSetupUnits";
			this.labelSetupUnits.Size = new System.Drawing.Size(45, 20);
			this.labelSetupUnits.Text = "Units:";
			this.labelSetupUnits.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelSetupSensitivity
			// 
			this.labelSetupSensitivity.Location = new System.Drawing.Point(11, 96);
			this.labelSetupSensitivity.Name = "labelSetupSensitivity";
			this.labelSetupSensitivity.Size = new System.Drawing.Size(72, 20);
			this.labelSetupSensitivity.Text = "Sensitivity:";
			this.labelSetupSensitivity.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelSetupInputType
			// 
			this.labelSetupInputType.Location = new System.Drawing.Point(11, 148);
			this.labelSetupInputType.Name = "labelSetupInputType";
			this.labelSetupInputType.Size = new System.Drawing.Size(72, 20);
			this.labelSetupInputType.Text = "Input Type:";
			this.labelSetupInputType.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelSetupScaleFactor
			// 
			this.labelSetupScaleFactor.Location = new System.Drawing.Point(7, 173);
			this.labelSetupScaleFactor.Name = "labelSetupScaleFactor";
			this.labelSetupScaleFactor.Size = new System.Drawing.Size(76, 20);
			this.labelSetupScaleFactor.Text = "Scale Factor:";
			this.labelSetupScaleFactor.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelsetupRefLevel
			// 
			this.labelsetupRefLevel.Location = new System.Drawing.Point(12, 122);
			this.labelsetupRefLevel.Name = "labelsetupRefLevel";
			this.labelsetupRefLevel.Size = new System.Drawing.Size(71, 20);
			this.labelsetupRefLevel.Text = "Ref Level:";
			this.labelsetupRefLevel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// buttonSetupUpdateRef
			// 
			this.buttonSetupUpdateRef.Enabled = false;
			this.buttonSetupUpdateRef.Location = new System.Drawing.Point(89, 200);
			this.buttonSetupUpdateRef.Name = "buttonSetupUpdateRef";
			this.buttonSetupUpdateRef.Size = new System.Drawing.Size(80, 20);
			this.buttonSetupUpdateRef.TabIndex = 13;
			this.buttonSetupUpdateRef.Text = "Update Ref";
			this.buttonSetupUpdateRef.Click += new System.EventHandler(this.buttonUpdateRef_Click);
			// 
			// tabPageTest
			// 
			this.tabPageTest.Controls.Add(this.buttonTest);
			this.tabPageTest.Controls.Add(this.labelTest2);
			this.tabPageTest.Controls.Add(this.textBoxTest);
			this.tabPageTest.Controls.Add(this.labelTest1);
			this.tabPageTest.Location = new System.Drawing.Point(0, 0);
			this.tabPageTest.Name = "tabPageTest";
			this.tabPageTest.Size = new System.Drawing.Size(232, 246);
			this.tabPageTest.Text = "Test";
			// 
			// buttonTest
			// 
			this.buttonTest.Location = new System.Drawing.Point(186, 9);
			this.buttonTest.Name = "buttonTest";
			this.buttonTest.Size = new System.Drawing.Size(38, 23);
			this.buttonTest.TabIndex = 3;
			this.buttonTest.Text = "test";
			this.buttonTest.Click += new System.EventHandler(this.buttonTest_Click);
			// 
			// labelTest2
			// 
			this.labelTest2.Location = new System.Drawing.Point(8, 40);
			this.labelTest2.Name = "labelTest2";
			this.labelTest2.Size = new System.Drawing.Size(192, 24);
			this.labelTest2.Text = "Data";
			// 
			// textBoxTest
			// 
			this.textBoxTest.Location = new System.Drawing.Point(8, 72);
			this.textBoxTest.Multiline = true;
			this.textBoxTest.Name = "textBoxTest";
			this.textBoxTest.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxTest.Size = new System.Drawing.Size(216, 160);
			this.textBoxTest.TabIndex = 1;
			this.textBoxTest.Text = "7/7/05";
			// 
			// labelTest1
			// 
			this.labelTest1.Location = new System.Drawing.Point(8, 8);
			this.labelTest1.Name = "labelTest1";
			this.labelTest1.Size = new System.Drawing.Size(192, 24);
			this.labelTest1.Text = "Logger Diagnosics Page";
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItemLogger);
			// 
			// menuItemLogger
			// 
			this.menuItemLogger.MenuItems.Add(this.menuItemDisconnect);
			this.menuItemLogger.MenuItems.Add(this.menuItemConnect);
			this.menuItemLogger.MenuItems.Add(this.menuItemSyncTime);
			this.menuItemLogger.MenuItems.Add(this.menuItemStop);
			this.menuItemLogger.MenuItems.Add(this.menuItemClear);
			this.menuItemLogger.MenuItems.Add(this.menuItemUpload);
			this.menuItemLogger.Text = "Logger";
			// 
			// menuItemDisconnect
			// 
			this.menuItemDisconnect.Text = "Disconnect";
			this.menuItemDisconnect.Click += new System.EventHandler(this.menuItemDisconnect_Click);
			// 
			// menuItemConnect
			// 
			this.menuItemConnect.Text = "Connect";
			this.menuItemConnect.Click += new System.EventHandler(this.menuItemConnect_Click);
			// 
			// menuItemSyncTime
			// 
			this.menuItemSyncTime.Enabled = false;
			this.menuItemSyncTime.Text = "Sync Time";
			this.menuItemSyncTime.Click += new System.EventHandler(this.menuItemSyncTime_Click);
			// 
			// menuItemStop
			// 
			this.menuItemStop.Enabled = false;
			this.menuItemStop.Text = "Stop";
			this.menuItemStop.Click += new System.EventHandler(this.menuItemStop_Click);
			// 
			// menuItemClear
			// 
			this.menuItemClear.Enabled = false;
			this.menuItemClear.Text = "Clear";
			this.menuItemClear.Click += new System.EventHandler(this.menuItemClear_Click);
			// 
			// menuItemUpload
			// 
			this.menuItemUpload.Enabled = false;
			this.menuItemUpload.Text = "Upload";
			this.menuItemUpload.Click += new System.EventHandler(this.menuItemUpload_Click);
			// 
			// timer1
			// 
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// FormLogger
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Menu = this.mainMenu1;
			this.Name = "FormLogger";
			this.Text = "Pocket CTL";
			this.tabControl1.ResumeLayout(false);
			this.tabPageStatus.ResumeLayout(false);
			this.tabPageParams.ResumeLayout(false);
			this.tabPageSetup.ResumeLayout(false);
			this.tabPageTest.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Central refresh. Tab indexes follow the order the pages were added: 0 Status, 1 Params,
		/// 2 Setup. The method first sets menu and button enabling from the logger state, then
		/// fills only the selected tab and returns.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// While an upload runs, the view is forced back to the Status tab so the progress
			// stays visible.
			if ( L.UploadInProgress && tabControl1.SelectedIndex != 0 )
			{
				tabControl1.SelectedIndex = 0;
			}

			// Enabling is recomputed from L on every call, so a button switched off by Prime comes
			// back only if the logger reads as clear again.
			if(L.Connected)
			{
				// Sync time, params and setup edits are enabled only when the logger is clear.
				// Stop needs a running logger and Clear needs a non-clear one.
				menuItemSyncTime.Enabled = L.Clear;
				menuItemStop.Enabled = !L.Stopped;
				menuItemClear.Enabled = !L.Clear;
				buttonParamsBS6316.Enabled= buttonParamsRestore.Enabled = buttonParamsSave.Enabled = buttonSetupSave.Enabled = buttonSetupUpdateRef.Enabled =  L.Clear ;
			}
			else
			{
				// With no connection, every action that talks to the logger is switched off in a
				// single chained assignment.
				buttonParamsBS6316.Enabled= buttonParamsRestore.Enabled = buttonParamsSave.Enabled = buttonSetupSave.Enabled = buttonSetupUpdateRef.Enabled =  menuItemClear.Enabled = menuItemStop.Enabled= menuItemSyncTime.Enabled = false;
			}

			// Status tab: Upload is enabled and the timer started only here, so leaving this tab
			// does not stop polling but connecting from another tab does not start it.
			if (tabControl1.SelectedIndex ==0)
			{
				if(L.Connected)
				{
					menuItemUpload.Enabled = true;
					
					labelStatusIDData.Text = L.ID;
					labelStatusBatteryData.Text = L.getBatLife();
					labelStatusMemoryData.Text = L.RamSize;
					labelStatusNoReadingData.Text = L.NoReadings.ToString();
					// Outside uploads the bar's Maximum is 20000, so the reading count is shown
					// against that scale.
					this.progressBarStore.Value = L.NoReadings;
					// Shown in the device's short date and long time formats, without the
					// UploadOffset shift that SaveData applies.
					labelStatusStartTimeData.Text = L.TimeStart.ToShortDateString() + ' ' + L.TimeStart.ToLongTimeString();
					labelStatusStateData.Text = L.getStrStatus();
					labelStatusLevelData.Text = L.readLevel().ToString("0.0000");
					labelStatusUnitsData.Text = L.Units;
					labelStatusFuncData.Text = L.Func;
					timer1.Enabled = true;
					return;
				}
				else
				{
					// Disconnected: the timer is stopped and every status field is reset to "-"
					// and the bar to 0.
					timer1.Enabled = false;
					//Status Tab
					labelStatusIDData.Text = "-";
					labelStatusBatteryData.Text = "-";
					labelStatusLoggerTimeData.Text = "-";
					labelStatusLevelData.Text = "-";
					labelStatusMemoryData.Text = "-";
					labelStatusNoReadingData.Text = "-";
					this.progressBarStore.Value = 0;
					labelStatusStartTimeData.Text = "-";
					labelStatusStateData.Text = "-";
					labelStatusLevelData.Text = "-";
					labelStatusUnitsData.Text = "-";
					labelStatusFuncData.Text = "-";
					return;
				}
			}
			
			if(tabControl1.SelectedIndex ==1)
			{
				//Params Tab
				numericUpDownParamsNoPhases.Value= L.NumPhases;
				for (int i = 0; i < 15; i++)
				{ 
					// Intervals are held in pickers as a time of day on a fixed base date. The
					// TimeSpan is added to midnight of 2000-01-01, and the same base is subtracted
					// again in buttonParamsSave_Click; both places must use the same date.
					dateTimePickerParamsInterval[i].Value = new System.DateTime(2000,1,1,0,0,0).Add(L.PhaseInterval[i]);
					// All fifteen counts are loaded, including hidden rows beyond NumPhases.
					textBoxParamsNoReads[i].Text = L.PhaseCount[i].ToString();
				}
				// Called directly so that only the rows for the current phase count are shown and
				// m_Mode matches the value loaded from the logger.
				numericUpDownParamsNoPhases_ValueChanged(null,null);
				dateTimePickerParamsStartTime.Value = L.TimeStart;
				return;
			}

			// Setup fields are loaded only when connected; otherwise the boxes keep their previous
			// or designer text.
			if(tabControl1.SelectedIndex ==2 && L.Connected)
			{
				//SetUp Tab
				labelSetupID.Enabled= true;
				textBoxSetupLoggerIDdata.Enabled= true;
				textBoxSetupLoggerIDdata.Text = L.ID;


				comboBoxSetupUnits.Text = L.Units;
				textBoxSetupSensitivity.Text =L.Sensitivity;
				textBoxReferenceLevel.Text = L.ReferenceLevel;
				comboBoxSetupInputType.Text = L.InputType;
				comboBoxSetupScaleFactor.Text =L.ScaleFactor;
			}
			return;
		}

		/// <summary>
		/// Tries to connect, offers to reset battery use after power loss, adds the edit tabs, then
		/// refreshes the current tab.
		/// </summary>
		private void menuItemConnect_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			// Lets the wait cursor paint before the possibly slow connect call.
			Application.DoEvents();
			try
			{
				// Any exception from Connect is swallowed after the message box; success is judged
				// only from L.Connected afterwards.
				L.Connect(); // NB Range Check allowed every where here.
			}
			catch
			{
				MessageBox.Show("Logger Not Connected","Timeout",MessageBoxButtons.OK,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
			}
			if (L.Connected)
			{
				// After power loss the user may reset the battery-used counter to zero.
				if(L.LostPower)
				{
					if (MessageBox.Show("Reset Battery Life?","Logger Has Lost Power",MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1) == DialogResult.Yes)
					{
						L.setBatUsed(0);
					}
				}
				// The Params and Setup pages are added only after a successful connection.
				tabControl1.Controls.Add(tabPageParams);
				tabControl1.Controls.Add(tabPageSetup);
			}
			// Runs whether or not the connect succeeded, so menus and labels always match the new
			// state.
			tabControl1_SelectedIndexChanged(this,e);
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// After confirmation the stop command is sent. The menus are updated on the next timer
		/// tick, not here.
		/// </summary>
		private void menuItemStop_Click(object sender, System.EventArgs e)
		{
			DialogResult ret = MessageBox.Show("Are you sure?","Stop Logging?",MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
			if (ret == DialogResult.Yes)
			{
				L.writeStop();
			}
		}

		/// <summary>
		/// After clearing, state and reading count are re-read at once, so the Status tab does not
		/// wait a timer tick to show the cleared logger.
		/// </summary>
		private void menuItemClear_Click(object sender, System.EventArgs e)
		{
			DialogResult ret = MessageBox.Show("Are you sure?","Clear Logger?",MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
			if (ret == DialogResult.Yes)
			{
				L.writeClear();
				labelStatusStateData.Text = L.getStrStatus();
				L.readNumReadings();
				labelStatusNoReadingData.Text =L.NoReadings.ToString();
			}
		}

		/// <summary>
		/// The timer is paused so its per-second polling cannot interleave with the time sync. It
		/// is re-enabled on every path at the end, even when not connected.
		/// </summary>
		private void menuItemSyncTime_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			Application.DoEvents();
			if(L.Connected)
			{
				if (L.Clear)
				{
					L.syncLoggerTime();
				}
				else
				{
					MessageBox.Show("Clear Logger First","Sync Logger Time",MessageBoxButtons.OK,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
				}
			}
			else
			{
				MessageBox.Show("Logger Not Connected","Sync Logger Time",MessageBoxButtons.OK,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
			}
			timer1.Enabled = true;
		}

		/// <summary>
		/// Blocks the UI thread reading every reading from the logger, updating the progress bar as
		/// it goes, then writes the workbook through SaveData.
		/// </summary>
		private void menuItemUpload_Click(object sender, System.EventArgs e)
		{
			
			// Upload runs only when the logger reports at least one reading; with zero readings
			// nothing is read and no file is written.
			if (L.NoReadings>0)
			{
				// Starting from zero matters because Value may still hold the last status count,
				// which can exceed the new Maximum set next.
				progressBarStore.Value = 0;
				// The bar maximum is widened to the reading count plus one for the upload, then
				// set back to 20000 afterwards for the status display.
				progressBarStore.Maximum = L.NoReadings + 1 ;
				// Progress is redrawn about fifty times per upload. With 1000 readings the maximum
				// is 1001, so the step is 1001/50 + 1 = 21.
				int ProgressStep = (progressBarStore.Maximum / 50) + 1;
				//UPLOAD!
				L.startUpload();
				// Polls until the logger reports the upload complete; progress is taken from
				// L.NoReadingsUploaded, not from a local counter.
				while (!L.uploadReadingComplete())
				{
				
					// Messages are pumped every tenth reading so the form and the one-second timer
					// keep running while the blocking loop reads data.
					if  (L.NoReadingsUploaded % 10 == 0)
					{
						Application.DoEvents();
					}
					// The upper bound keeps Value within Maximum; setting a ProgressBar value past
					// its Maximum throws.
					if  ((L.NoReadingsUploaded % ProgressStep == 0) &&  (L.NoReadingsUploaded <= progressBarStore.Maximum))
					{
						progressBarStore.Value = L.NoReadingsUploaded;
					}

				}

				// Restoring the status scale before SaveData means the next timer tick can set
				// Value to the reading count again.
				progressBarStore.Maximum = 20000;
				progressBarStore.Refresh();
				//Save Data
				Cursor.Current = Cursors.WaitCursor;
				// The workbook is built from L's uploaded data, so SaveData must run after the
				// loop has finished.
				SaveData();
				Cursor.Current = Cursors.Default;
			}
		}


		/// <summary>
		/// Upload is disabled here explicitly because the shared refresh only ever enables it.
		/// </summary>
		private void menuItemDisconnect_Click(object sender, System.EventArgs e)
		{
			L.Disconnect();
			menuItemSyncTime.Enabled = false;
			menuItemStop.Enabled = false;
			menuItemClear.Enabled = false;
			menuItemUpload.Enabled = false;
			tabControl1_SelectedIndexChanged(this,e);
		}

		/// <summary>
		/// Draws a horizontal rule under each of the nine status rows. i takes 53, 101, and so on
		/// up to 437; with ScreenScale 2 the y values become 26, 50 and onward to 218, and the
		/// lines run from x 102 to 220.
		/// </summary>
		private void tabPageStatus_Draw(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// ctlxlib22 - small screen hack 
			using (Pen BlackPen = new Pen(Color.Black))
			for (int i = 53; i < 485; i += 48)
			{
				e.Graphics.DrawLine(BlackPen, 204 / ScreenScale, i / ScreenScale, 440 / ScreenScale, i /ScreenScale);
			}
		}

		/// <summary>
		/// Every second while connected it updates the activity marker and sends a nudge, even
		/// during upload, then polls status only when no upload runs and the Status tab is showing.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			if (L.Connected)
			{
				if(! L.UploadInProgress)
				{
					// While idle the nudger flips between "+" and "o" each second, showing that
					// the link is alive. During upload it shows the count uploaded so far.
					labelStatusNudger.Text = (labelStatusNudger.Text == "+") ? "o" : "+" ;
				}
				else
				{
					labelStatusNudger.Text = L.NoReadingsUploaded.ToString();
				}
				// Sent on every tick while connected, including during upload, unlike the status
				// polling below.
				L.writeNudge();
			}
			else
			{
				labelStatusNudger.Text = "?";
			}
			// Status polling is skipped during upload so the timer does not interleave its
			// requests with the upload traffic.
			if (L.UploadInProgress == false)
			{
				if (tabControl1.SelectedIndex==0)
				{
					// Logger time is read on every tick, so the clock on the Status tab advances
					// once per second.
					DateTime TimeTick = L.getLoggerTime();
					labelStatusLoggerTimeData.Text = TimeTick.ToString()  ;
					labelStatusStateData.Text = L.getStrStatus();
					// Menu enabling mirrors the rules in tabControl1_SelectedIndexChanged, so Stop
					// and Clear follow state changes made on the logger itself.
					menuItemSyncTime.Enabled = L.Clear;
					menuItemStop.Enabled = !L.Stopped;
					menuItemClear.Enabled = !L.Clear;

					// Readings and level are not polled while the logger reports warm-up.
					if (! L.WarmUp)
					{
						L.readNumReadings();
						
						labelStatusNoReadingData.Text = L.NoReadings.ToString();
						this.progressBarStore.Value =L.NoReadings;
						labelStatusLevelData.Text = L.readLevel().ToString("0.0000");
					}
				}
			}
		}

		/// <summary>
		/// Prime: gathers the start time, visible phase counts and intervals into arrays and writes
		/// them with the mode to the logger, then locks editing.
		/// </summary>
		private void buttonParamsSave_Click(object sender, System.EventArgs e)
		{
			int[] NoReads = new int[15];
			System.TimeSpan[] Timebase = new System.TimeSpan[15];
			// A start time that is not in the future is replaced by now plus 30 seconds. The
			// comparison uses UTC or local time according to FormPocketCTL.UseUTC.
			if ((FormPocketCTL.UseUTC ? dateTimePickerParamsStartTime.Value.CompareTo(System.DateTime.UtcNow) : dateTimePickerParamsStartTime.Value.CompareTo(System.DateTime.Now)) > 0) L.TimeStart = dateTimePickerParamsStartTime.Value;
			else L.TimeStart = FormPocketCTL.UseUTC ? System.DateTime.UtcNow.AddSeconds(30) : System.DateTime.Now.AddSeconds(30);
			// Only the visible phases are read. The rest of the arrays stay zero, and
			// Convert.ToInt32 throws on a blank or non-numeric count.
			for (int i = 0; i < numericUpDownParamsNoPhases.Value; i++)
			{
				NoReads[i] = System.Convert.ToInt32(textBoxParamsNoReads[i].Text);
				// Subtracting the base date turns the picker back into a duration: 2000-01-01
				// 00:05:00 gives 5 minutes.
				Timebase[i] = dateTimePickerParamsInterval[i].Value - new System.DateTime(2000,1,1,0,0,0);
			}
			// The phase count goes as the decimal's text, for example "3", with both arrays always
			// fifteen long.
			L.setParams(numericUpDownParamsNoPhases.Value.ToString(),NoReads, Timebase);
			// m_Mode comes from the last phase-count change or the BS6316 button, so it must be
			// set before Prime is pressed.
			L.Mode = m_Mode;

			// After priming, editing stays disabled until the tab is re-entered while the logger
			// is clear again.
			buttonParamsBS6316.Enabled= buttonParamsRestore.Enabled = buttonParamsSave.Enabled = buttonSetupSave.Enabled = buttonSetupUpdateRef.Enabled =   false;
		}

		/// <summary>
		/// Re-runs the refresh, which reloads the selected tab from L and drops any unsaved edits
		/// on it.
		/// </summary>
		private void buttonParamsRestore_Click(object sender, System.EventArgs e)
		{
			tabControl1_SelectedIndexChanged(this,e);
		}

		/// <summary>
		/// Only the logger ID is written by this button; the other Setup fields are written by
		/// Update Ref.
		/// </summary>
		private void buttonSetupSave_Click(object sender, System.EventArgs e)
		{
			DialogResult ret = MessageBox.Show("Are you sure?","Change Logger Setup",MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
			if (ret == DialogResult.Yes)
			{
				L.ID = textBoxSetupLoggerIDdata.Text;
			}
		
			// Runs even when the user answers No, which reloads the ID box from L.
			tabControl1_SelectedIndexChanged(this,e);
		}

		/// <summary>
		/// Writes input type, scale factor and units, then sets the calibration according to the
		/// units chosen.
		/// </summary>
		private void buttonUpdateRef_Click(object sender, System.EventArgs e)
		{
			DialogResult ret = MessageBox.Show("Are you sure?","Change Logger Setup",MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
			if (ret == DialogResult.Yes)
			{

				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				Application.DoEvents();
				L.InputType= comboBoxSetupInputType.Text;
				L.ScaleFactor =comboBoxSetupScaleFactor.Text;
				// Units are written before the switch, and the default case overwrites them with
				// "V".
				L.Units = comboBoxSetupUnits.Text;
				// Units index 0 and 1 compute calibration from sensitivity and reference level.
				// Volts, and anything unrecognised, use gradient 1 and intercept 0.
				switch (comboBoxSetupUnits.SelectedIndex)
				{
					case 0 :
						L.setMBGL(textBoxSetupSensitivity.Text,textBoxReferenceLevel.Text);
						break;
					case 1 :
						L.setMAD(textBoxSetupSensitivity.Text,textBoxReferenceLevel.Text);
						break;
					case 2 :
						L.Gradient = 1;
						L.Intercept = 0;
						break;
					default :
						L.Units = "V";
						L.Gradient = 1;
						L.Intercept = 0;
						break;
				}

				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
			tabControl1_SelectedIndexChanged(this,e);
		}

		/// <summary>
		/// Only sets the text box on the diagnostics page; it never talks to the logger.
		/// </summary>
		private void buttonTest_Click(object sender, System.EventArgs e)
		{
			textBoxTest.Text = "CLICK";
		}

		/// <summary>
		/// Shows or hides the phase rows to match the count and resets m_Mode from it. It is also
		/// called directly with null arguments by the refresh and preset code.
		/// </summary>
		private void numericUpDownParamsNoPhases_ValueChanged(object sender, System.EventArgs e)
		{
			for (int i = 0; i<15;i++)
			{
				// Row i is visible only when i is below the phase count. With a count of 3, rows 0
				// to 2 show.
				labelParamsPhaseNo[i].Visible =dateTimePickerParamsInterval[i].Visible= textBoxParamsNoReads[i].Visible =((numericUpDownParamsNoPhases.Value - 1) >= i);
				
			}
			// One phase means "LINEAR" and any larger count means "MULTIPHASE", replacing any
			// preset mode set earlier.
			if (numericUpDownParamsNoPhases.Value == 1)
			{
				m_Mode = "LINEAR";
			}
			else
			{
				m_Mode = "MULTIPHASE";
			}

		}

		void IDisposable.Dispose()
		{
			// Component.Dispose() calls Dispose(true), so this route also reaches the override
			// that stops the timer and disconnects.
			base.Dispose ();
		}

		/// <summary>
		/// Fills a fixed nine-phase plan into the visible rows. Nothing is sent to the logger until
		/// Prime.
		/// </summary>
		private void buttonParamsBS6316_Click(object sender, System.EventArgs e)
		{
			// Nine phases with preset intervals and counts, from 30 seconds up to 12 hours.
			numericUpDownParamsNoPhases.Value = 9;
			dateTimePickerParamsInterval[0].Value = new System.DateTime(2000, 1, 1, 0, 0, 30, 0);
			dateTimePickerParamsInterval[1].Value = new System.DateTime(2000, 1, 1, 0, 5, 0, 0);
			dateTimePickerParamsInterval[2].Value = new System.DateTime(2000, 1, 1, 0, 15, 0, 0);
			dateTimePickerParamsInterval[3].Value = new System.DateTime(2000, 1, 1, 0, 30, 0, 0);
			dateTimePickerParamsInterval[4].Value = new System.DateTime(2000, 1, 1, 1, 0, 0, 0);
			dateTimePickerParamsInterval[5].Value = new System.DateTime(2000, 1, 1, 2, 0, 0, 0);
			dateTimePickerParamsInterval[6].Value = new System.DateTime(2000, 1, 1, 4, 0, 0, 0);
			dateTimePickerParamsInterval[7].Value = new System.DateTime(2000, 1, 1, 8, 0, 0, 0);
			dateTimePickerParamsInterval[8].Value = new System.DateTime(2000, 1, 1, 12, 0, 0, 0);
			
			textBoxParamsNoReads[0].Text = "21";
			textBoxParamsNoReads[1].Text = "10";
			textBoxParamsNoReads[2].Text = "12";
			textBoxParamsNoReads[3].Text = "8";
			textBoxParamsNoReads[4].Text = "10";
			textBoxParamsNoReads[5].Text = "15";
			textBoxParamsNoReads[6].Text = "12";
			textBoxParamsNoReads[7].Text = "9";
			// The last phase takes 100 readings at 12 hours. The preset has 197 readings in total.
			textBoxParamsNoReads[8].Text = "100";
			numericUpDownParamsNoPhases_ValueChanged(sender,e);
			// This is set after the ValueChanged call, because that call would otherwise overwrite
			// the mode with "MULTIPHASE".
			m_Mode = "BS6136";
		}

		/// <summary>
		/// Builds a workbook with a Params sheet of name-value pairs and a Data sheet with one row
		/// per uploaded reading, then saves it under a unique name in FormPocketCTL.DataDir.
		/// </summary>
		public void SaveData()
		{
			// Create New Excel File
			ExcelFile CtlFile = new XlsFile();
			// Two sheets are created up front; SheetName applies to whichever sheet ActiveSheet
			// selects, so each name is set right after selecting it.
			CtlFile.NewFile(2, TExcelFileFormat.v2007);
			//Sheet 1
			CtlFile.ActiveSheet = 1;
			CtlFile.SheetName = "Params";
			//Sheet 2
			CtlFile.ActiveSheet = 2;
			CtlFile.SheetName = "Data";
		
			
			//General
			int Row = 1;
			CtlFile.ActiveSheet = 1;
			// Font 0 is the workbook's default font, so shrinking it changes all cells that have
			// no other font.
			TFlxFont fnt = CtlFile.GetFont(0);  //Normal 10pt
			// Size20 is in twentieths of a point, so 160 gives 8 pt.
			fnt.Size20 = 160;
			CtlFile.SetFont(0, fnt );
			
			TFlxFormat Df = CtlFile.GetDefaultFormat;
			Df.HAlignment = THFlxAlignment.left; 
			Df.Font.Size20  = 160;
			
			// fmtT is the left-aligned 8 pt format. fmtDateTime is the same format with a
			// date-time pattern, and fmtHd starts again from the default with bold text.
			int fmtT = CtlFile.AddFormat(Df);
			Df.Format = "dd/mm/yy hh:mm:ss";
			int fmtDateTime = CtlFile.AddFormat(Df);
			Df = CtlFile.GetDefaultFormat;
			Df.HAlignment = THFlxAlignment.left;
			Df.Font.Style  = TFlxFontStyles.Bold;
			int fmtHd = CtlFile.AddFormat(Df);
			CtlFile.SetColFormat(1,fmtT,true);
			CtlFile.SetColFormat(2,fmtT,true);

			CtlFile.SetColWidth(2,5000);


			// Row++ inside the second call moves down one row per pair, so label and value share a
			// row.
			CtlFile.SetCellValue(Row,1,"Logger ID");      CtlFile.SetCellValue(Row++,2,L.ID);
			CtlFile.SetCellValue(Row,1,"No.Readings");  CtlFile.SetCellValue(Row++,2,L.NoReadings);
			CtlFile.SetCellValue(Row,1,"Status");   CtlFile.SetCellValue(Row++,2,L.getStrStatus());			
			
			// The start time written to the file is shifted by FormPocketCTL.UploadOffset seconds.
			// The Status tab shows it without this shift.
			CtlFile.SetCellValue(Row,1,"StartTime");   CtlFile.SetCellValue(Row++,2,L.TimeStart.AddSeconds(FormPocketCTL.UploadOffset).ToShortDateString() +" "+ L.TimeStart.AddSeconds(FormPocketCTL.UploadOffset).ToLongTimeString()) ;   
			

			CtlFile.SetCellValue(Row,1,"No.Phases"); CtlFile.SetCellValue(Row++,2,L.NumPhases);
			// Two rows per phase follow No.Phases. With 3 phases, rows 6 to 11 hold the phases and
			// Gradient lands on row 12.
			for (int i = 0; i <L.NumPhases ;i++)
			{
				// Intervals are written as seconds, so a 5-minute phase appears as 300.
				CtlFile.SetCellValue(Row,1,"Interval[" + i + ']');  CtlFile.SetCellValue(Row++,2,L.PhaseInterval[i].TotalSeconds);
				CtlFile.SetCellValue(Row,1,"Count[" + i + ']');  CtlFile.SetCellValue(Row++,2,L.PhaseCount[i]);
			}
			
			CtlFile.SetCellValue(Row,1,"Gradient");    CtlFile.SetCellValue(Row++,2,L.Gradient);
			CtlFile.SetCellValue(Row,1,"Intercept");   CtlFile.SetCellValue(Row++,2,L.Intercept);
			CtlFile.SetCellValue(Row,1,"Units");       CtlFile.SetCellValue(Row++,2,L.Units); 
			
			CtlFile.SetCellValue(Row,1,"Timebase");  CtlFile.SetCellValue(Row++,2,L.Mode);
			CtlFile.SetCellValue(Row,1, "RefDatum"); CtlFile.SetCellValue(Row++,2,L.ReferenceLevel); 
			CtlFile.SetCellValue(Row,1, "Sensitivity"); CtlFile.SetCellValue(Row++,2,L.Sensitivity); 
			CtlFile.SetCellValue(Row,1, "Function"); CtlFile.SetCellValue(Row++,2,L.Func); 
			CtlFile.SetCellValue(Row,1,"Format"); CtlFile.SetCellValue(Row++,2,L.Format);
			CtlFile.SetCellValue(Row,1,"FSD");   CtlFile.SetCellValue(Row++,2,L.FSD);

			// Upload time is written without the UploadOffset shift applied to the start time
			// above.
			CtlFile.SetCellValue(Row,1,"UploadTime");   CtlFile.SetCellValue(Row++,2,L.TimeUpload.ToShortDateString() +" "+ L.TimeUpload.ToLongTimeString()) ;   
			Row++;



			//DataSheet
			CtlFile.ActiveSheet = 2;
			// Row is reset for the second sheet; the Params sheet row count has no effect on it.
			Row = 1;
			CtlFile.SetColFormat(1,fmtT,true);
			CtlFile.SetColFormat(2,fmtT,true);
			CtlFile.SetColFormat(3,fmtT,true);
			CtlFile.SetColWidth(1,1000);
			CtlFile.SetColWidth(2,4000);
			CtlFile.SetColWidth(3,3000);


			// Data rows start below the header row, so reading i goes in sheet row i + 2.
			CtlFile.SetCellValue(Row,1,"No",fmtHd);  CtlFile.SetCellValue(Row,2,"Time",fmtHd); CtlFile.SetCellValue(Row++,3,"Level",fmtHd);
			
			//Re Warning Excel Files accept only 65535 max Lines
			for (int i = 0;i<L.NoReadingsUploaded;i++)
			{
				CtlFile.SetCellValue(Row,1, i+1);
				// The time is written as a date value and then given fmtDateTime, so it displays
				// as a date and time rather than a serial number.
				CtlFile.SetCellValue(Row,2,L.getTimeOfReading(i)); 
				CtlFile.SetCellFormat(Row,2,fmtDateTime); 
				CtlFile.SetCellValue(Row++,3,L.getDoubleReading(i)); 
			}

			//Save file
			CtlFile.ActiveSheet = 1;
			int LoggerNo = 1;
			// Characters not allowed in Windows file names are replaced with '-' so the logger ID
			// can be used as the file name.
			string SaveAs = L.ID.Replace('\\','-');
			SaveAs = SaveAs.Replace('/','-');
			SaveAs = SaveAs.Replace(':','-');
			SaveAs = SaveAs.Replace('*','-');
			SaveAs = SaveAs.Replace('?','-');
			SaveAs = SaveAs.Replace('"','-');
			SaveAs = SaveAs.Replace('<','-');
			SaveAs = SaveAs.Replace('>','-');
			SaveAs = SaveAs.Replace('|','-');
			// For ID "A/B:1" the first candidate is DataDir\A-B-1-01.xls.
			String DataFileName = FormPocketCTL.DataDir + '\\' + SaveAs +'-'+ LoggerNo.ToString().PadLeft(2,'0')+".xls";
			// The two-digit suffix is increased until an unused name is found, so earlier uploads
			// are never overwritten: ID-01.xls, then ID-02.xls.
			while (File.Exists(DataFileName))
			{
				// PadLeft(2) keeps two digits up to 99, after which the suffix simply grows to
				// three digits.
				DataFileName = FormPocketCTL.DataDir + '\\' + SaveAs +'-'+ (++LoggerNo).ToString().PadLeft(2,'0')+".xls";
			}
			CtlFile.Save(DataFileName);
			
			// Shown after the save call returns; an exception from Save propagates out of the
			// upload handler instead.
			MessageBox.Show("File Created ok.");
		
		}

		/// <summary>
		/// Puts now plus 30 seconds in the start picker, in UTC or local time to match
		/// FormPocketCTL.UseUTC. Prime re-checks this against the current time, so if more than 30
		/// seconds pass before it is pressed, a fresh now plus 30 seconds is used.
		/// </summary>
		private void buttonParamsASAP_Click(object sender, System.EventArgs e)
		{
			if (FormPocketCTL.UseUTC)
			{
				dateTimePickerParamsStartTime.Value = System.DateTime.UtcNow.AddSeconds(30);
			}
			else
			{
				dateTimePickerParamsStartTime.Value = System.DateTime.Now.AddSeconds(30);
			}
		}
	}
}
