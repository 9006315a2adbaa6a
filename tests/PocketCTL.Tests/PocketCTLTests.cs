/*
 * Drives the main window and the Setup, Offset, Logger and Data screens through their handlers.
 * Ui.FirstStart sets up a first run and returns the main form. Ui.Get finds a control by name,
 * Ui.Handle calls an event handler by name, and Ui.AnsweringMessages runs an action and collects
 * the message box texts shown meanwhile. The settings live in static FormPocketCTL fields, so each
 * test starts with Ui.FirstStart.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PocketCTL.Tests
{
    /// <summary>
    /// The jobs of the main window, Setup, Offset..., Logger and Data.
    /// </summary>
    public class PocketCTLTests
    {
        [Fact]
        public void FirstStartWritesEverySettingAndCreatesTheDataFolder()
        {
            // Current Unix time in seconds. The stored first-run time FT must fall within 5 s of
            // it.
            int Now = (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
            Ui.FirstStart();
            Assert.Equal(4800, Ui.Setting("BaudRate"));
            Assert.Equal("\\My Documents\\ctldata", Ui.Setting("CTLData"));
            Assert.Equal("A00101", Ui.Setting("ProductCode"));
            Assert.Equal("", Ui.Setting("RequestCode"));
            Assert.Equal("", Ui.Setting("ActivationKey"));
            Assert.Equal(1, Ui.Setting("UseUTC"));
            Assert.Equal(0, Ui.Setting("UploadOffset"));
            Assert.InRange((int)Ui.Setting("FT"), Now - 5, Now + 5);
            Assert.NotNull(Ui.Setting("MAC"));
            Assert.True(Directory.Exists(FormPocketCTL.DataDir));

            // Later starts keep the first-run time and MAC fixed at the first one.
            FormPocketCTL.MacAddr = "001122334455";
            FormPocketCTL.FirstRun = 1000;
            // A second start must read the stored values rather than making new ones.
            new FormPocketCTL();
            Assert.Equal("001122334455", FormPocketCTL.MacAddr);
            Assert.Equal(1000, FormPocketCTL.FirstRun);
        }

        [Fact]
        public void SetupGeneratesTheRequestCodeChecksTheKeyAndSavesOnClose()
        {
            Ui.FirstStart();
            FormSetup Setup = new FormSetup();
            TextBox ProductCode = Ui.Get<TextBox>(Setup, "textBoxProductCode");
            TextBox Key = Ui.Get<TextBox>(Setup, "textBoxKey");
            // The licence check reports 0 days left, and the form shows this as a trial.
            Assert.Equal("Trial version (days remaining): 0", Ui.Get<Label>(Setup, "labelLicence").Text);

            ProductCode.Text = "b00202";
            Ui.Handle(Setup, "buttonEnter_Click", EventArgs.Empty);
            // Enter stores the product code in upper case: b00202 becomes B00202.
            Assert.Equal("B00202", FormPocketCTL.ProductCode);
            // The request code must equal what MakeRequestCode gives for the stored product code,
            // MAC and first-run time, and the request-code box must show it.
            Assert.Equal(FormPocketCTL.ck.MakeRequestCode("B00202", FormPocketCTL.MacAddr, FormPocketCTL.FirstRun), FormPocketCTL.RequestCode);
            Assert.Equal(FormPocketCTL.RequestCode, Ui.Get<TextBox>(Setup, "textBoxRequestCode").Text);

            ProductCode.Text = "";
            // An empty product code is refused with this message.
            Assert.Equal(new[] { "Invalid Product Code" }, Ui.AnsweringMessages(() => Ui.Handle(Setup, "buttonEnter_Click", EventArgs.Empty)));

            string DataDir = Path.Combine(Ui.Home, "data");
            Ui.Get<ComboBox>(Setup, "comboBoxBaud").Text = "9600";
            Ui.Get<TextBox>(Setup, "textBoxDDir").Text = DataDir;
            ProductCode.Text = "C00303";
            Key.Text = "abcd-efgh";
            CancelEventArgs Closing = new CancelEventArgs();
            // Closing saves the baud rate, data folder and product code, and creates the folder.
            // It does this even though the non-empty key fails the check and the close is
            // cancelled.
            Assert.Equal(new[] { "Invalid Activation Key" }, Ui.AnsweringMessages(() => Ui.Handle(Setup, "FormSetup_Closing", Closing)));
            Assert.True(Closing.Cancel);
            Assert.Equal("9600", FormPocketCTL.BaudRate);
            Assert.Equal(DataDir, FormPocketCTL.DataDir);
            Assert.True(Directory.Exists(DataDir));
            Assert.Equal("C00303", FormPocketCTL.ProductCode);

            // An empty key is accepted: the form closes and the stored key is cleared.
            FormPocketCTL.ActivationKey = "OLD";
            Key.Text = "";
            Closing = new CancelEventArgs();
            Ui.Handle(Setup, "FormSetup_Closing", Closing);
            Assert.False(Closing.Cancel);
            Assert.Equal("", FormPocketCTL.ActivationKey);

            // UseUTC follows the check box as soon as it changes, without the form closing.
            Ui.Get<CheckBox>(Setup, "checkBoxUseUTC").CheckState = CheckState.Unchecked;
            Assert.False(FormPocketCTL.UseUTC);
            Setup.Dispose();
        }

        [Fact]
        public void OffsetStoresTheUploadOffsetAndRefusesANonNumber()
        {
            Ui.FirstStart();
            FormPocketCTL.UploadOffset = 7;
            InputDialog Dialog = new InputDialog();
            TextBox Offset = Ui.Get<TextBox>(Dialog, "textBoxOffset");
            // The dialog opens showing the current offset.
            Assert.Equal("7", Offset.Text);
            // The closing handler acts only when the result is OK.
            Dialog.DialogResult = DialogResult.OK;

            Offset.Text = "12x";
            CancelEventArgs Closing = new CancelEventArgs();
            Assert.Equal(new[] { "Invalid Offset" }, Ui.AnsweringMessages(() => Ui.Handle(Dialog, "InputDialog_Closing", Closing)));
            Assert.True(Closing.Cancel);
            Assert.Equal(7, FormPocketCTL.UploadOffset);

            // Negative offsets are accepted.
            Offset.Text = "-3600";
            Closing = new CancelEventArgs();
            Ui.Handle(Dialog, "InputDialog_Closing", Closing);
            Assert.False(Closing.Cancel);
            Assert.Equal(-3600, FormPocketCTL.UploadOffset);
            Dialog.Dispose();
        }

        [Fact]
        public void LoggerAnswersLicenceHasExpired()
        {
            FormPocketCTL Main = Ui.FirstStart();
            // With 0 days left on the licence, the Logger button shows only this message.
            Assert.Equal(new[] { "Licence Has Expired" }, Ui.AnsweringMessages(() => Ui.Handle(Main, "btnLogger_Click", EventArgs.Empty)));
        }

        [Fact]
        public void LoggerScreenWithoutALoggerReportsNotConnected()
        {
            Ui.FirstStart();
            FormLogger Logger = null;
            // Building the form tries to reach the logger. With none attached, it shows one
            // message, shows dashes for the status and disables the time sync.
            List<string> Messages = Ui.AnsweringMessages(() => Logger = new FormLogger());
            Assert.Equal(new[] { "Logger Not Connected" }, Messages);
            Assert.False(FormPocketCTL.m_Logger.Connected);
            Assert.Equal("-", Ui.Get<Label>(Logger, "labelStatusIDData").Text);
            Assert.Equal("-", Ui.Get<Label>(Logger, "labelStatusStateData").Text);
            Assert.False(Ui.Get<MenuItem>(Logger, "menuItemSyncTime").Enabled);
            Logger.Dispose();
        }

        [Fact]
        public void DataStartsPocketExcel()
        {
            FormPocketCTL Main = Ui.FirstStart();
            // The build folder is made the current directory, and pxl.log is looked for there.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            File.Delete("pxl.log");
            Ui.Handle(Main, "btnData_Click", EventArgs.Empty);
            // The started program runs in its own process, so the log is polled for up to 200 ×
            // 100 ms = 20 s.
            for (int i = 0; i < 200 && !File.Exists("pxl.log"); i++) Thread.Sleep(100);
            Assert.Equal("Pocket Excel stand-in started", File.ReadAllText("pxl.log").Trim());
        }
    }
}
