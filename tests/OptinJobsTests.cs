using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AWAI.Framework;
using AWAI.Framework.Classes;
using AWAI.Framework.Classes.Database;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraWizard;
using MailManager4Act.Config;
using Mailmerge4Act.Plugin;
using Newtonsoft.Json.Linq;
using OptinManagerWeb.Classes;
using OptinManagerWeb.Forms;
using Xunit;

namespace OptinManagerWeb.Tests
{
    /// <summary>
    /// Each test gets a fresh instance from xUnit, so each one has its own database folder,
    /// framework, saved configuration, local mail server and shown main window. Dispose tears these
    /// down again.
    /// </summary>
    public class OptinJobsTests : IDisposable
    {
        private readonly string folder = Helpers.NewDatabaseFolder();
        private readonly AWAIFramework framework;
        private readonly ConfigurationItem config;
        private readonly MailServer smtp = new MailServer(false);
        private readonly MainForm main = new MainForm();
        private readonly Logger.LogHandler statusLog;
        private SendEmailWizard wizard;

        public OptinJobsTests()
        {
            Helpers.WebServiceData();
            framework = new AWAIFramework(folder, "Sample", "admin", "actpass");
            framework.LogIn();
            // Fields are created only while the database lock is held, and the lock is released
            // before any contact is written. The BV Checked field further down follows the same
            // order.
            framework.LockDatabase(DatabaseLock.GetGenericLockObject("", 0));
            var permission = framework.CreateField(new Field { Name = "Email Permission", DisplayName = "Email Permission", Type = FieldType.Character }, RecordType.Contact);
            var status = framework.CreateField(new Field { Name = "BriteVerify Status", DisplayName = "BriteVerify Status", Type = FieldType.Character }, RecordType.Contact);
            framework.UnlockDatabase();
            var ann = Contact("Archer");
            // Archer is the one contact that starts as Accepted and valid. The merge test expects
            // "(valid)" in Archer's body.
            ann[permission] = "Accepted";
            ann[status] = "valid";
            framework.UpdateContact(ann.ID, ann);

            config = Helpers.NewConfig(folder);
            config.AccountID = "OPTIN-1001";
            config.FieldName = "Email Permission";
            // This is the exclusion value. The settings form saves its exclusion box into
            // FieldValue.
            config.FieldValue = "Denied";
            config.Subject = "Please confirm your subscription";
            config.ClosingText = "Kind regards";
            config.EmailSettings.DisplayName = "Sender";
            config.EmailSettings.EmailAddress = "sender@example.com";
            var server = config.EmailSettings.SMTPSettings;
            server.ServerAddress = "localhost";
            server.Port = smtp.Port;
            server.Username = smtp.Username;
            // Passwords and API keys are stored AES-encrypted, as the settings form saves them.
            server.Password = new AESHelper().Encrypt(smtp.Password);
            config.BVIntegration.FieldName = "BriteVerify Status";
            config.BVIntegration.APIKey = new AESHelper().Encrypt("bv-sample-key");
            new ConfigurationManager().SaveConfig(config);
            // The main form holds this same object. Later edits to config reach the menus without
            // a save, which ProcessLeadSourceWritesTheBriteVerifyStatus relies on.
            Helpers.Set(main, "_caldavioFramework", framework);
            Helpers.Set(main, "_ConfigurationItem", config);

            // Behind the licence check: the main window shown, its status log subscribed as MainForm_Load subscribes it;
            // a write to a control from a thread that does not own it then fails every time, not by chance.
            main.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), main, "MainForm_Load");
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = true;
            main.Show();
            // This handler is kept in a field so Dispose can detach it. The logger is reached
            // through a static property, so an attached handler would keep calling the disposed
            // form.
            statusLog = (Logger.LogHandler)Delegate.CreateDelegate(typeof(Logger.LogHandler), main, "LogAdded");
            Logger.GetInstance.LogAdded += statusLog;
        }

        public void Dispose()
        {
            Logger.GetInstance.LogAdded -= statusLog;
            // This flag is static and would otherwise carry over into later tests.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
            main.Dispose();
            smtp.Dispose();
        }

        /// <summary>
        /// Single fails the test at once if no contact, or more than one, has that last name.
        /// </summary>
        private Contact Contact(string lastName) => framework.GetContacts(0).Single(c => c.LastName == lastName);

        /// <summary>
        /// This reads from the wizard found by Opened. Steps that use it must come after Opened.
        /// </summary>
        private T Control<T>(string name) => Helpers.Get<T>(wizard, name);

        private WizardControl Wizard => Control<WizardControl>("wizard");

        /// <summary>
        /// Returns false while no visible wizard exists, so it works as a wait step. It also
        /// records the wizard for the steps that follow.
        /// </summary>
        private bool Opened()
        {
            wizard = Application.OpenForms.OfType<SendEmailWizard>().FirstOrDefault();
            return wizard != null && wizard.Visible;
        }

        /// <summary>
        /// Always returns true, so it can follow a condition with &amp;&amp; and move on only once
        /// that condition holds.
        /// </summary>
        private bool Next()
        {
            Wizard.NextButton.PerformClick();
            return true;
        }

        /// <summary>Searches the contacts grid and moves the found contacts to the recipients.</summary>
        private bool Pick(string text)
        {
            Control<TextEdit>("searchEdit").Text = text;
            Control<SimpleButton>("refreshButton").PerformClick();
            // Every row is selected so that all matches move, not just the focused row.
            Control<GridControl>("contactsGrid").Grid.SelectAll();
            Control<SimpleButton>("addSelectedButton").PerformClick();
            return true;
        }

        private bool Finished() => Wizard.SelectedPage == Control<CompletionWizardPage>("completionPage");

        private bool Finish()
        {
            Wizard.FinishButton.PerformClick();
            return true;
        }

        /// <summary>
        /// The steps are armed before the click because the click may not return until the window
        /// it opens has closed. The result reports whether all steps completed.
        /// </summary>
        private Func<bool> Run(string menuItem, params Func<bool>[] steps)
        {
            var done = Helpers.Drive(60000, steps);
            Helpers.Get<ToolStripMenuItem>(main, menuItem).PerformClick();
            return done;
        }

        /// <summary>
        /// Reads the database file that was named "Sample" in the constructor, so it sees what the
        /// framework wrote to disk.
        /// </summary>
        private JArray Histories() => (JArray)JObject.Parse(File.ReadAllText(Path.Combine(folder, "Sample.json")))["Histories"];

        [Fact]
        public void MergeTemplateEditorSavesWhatTheNextSendUses()
        {
            var done = Run("templateEditorMenuItem", () =>
            {
                var editor = Application.OpenForms.OfType<TemplateEditorForm>().FirstOrDefault();
                if (editor == null || !editor.Visible)
                    return false;
                var template = Helpers.Find<TextBox>(editor, "templateMemo");
                template.Text = "Hello , please stay with us ().";
                var fields = Helpers.Find<ListBox>(editor, "fieldsList");
                // The later position is filled first so that the earlier insert does not shift it.
                // Offset 29 sits between "(" and ")", and offset 6 sits after "Hello ".
                template.SelectionStart = 29;
                fields.SelectedItem = "BriteVerify Status";
                Helpers.Find<Button>(editor, "insertFieldButton").PerformClick();
                template.SelectionStart = 6;
                fields.SelectedItem = "First Name";
                Helpers.Find<Button>(editor, "insertFieldButton").PerformClick();
                Helpers.Find<TextBox>(editor, "subjectEdit").Text = "Stay in touch";
                Helpers.Find<TextBox>(editor, "closingMemo").Text = "Thanks";
                Helpers.Find<TextBox>(editor, "hyperlinkEdit").Text = "Answer here";
                Helpers.Find<Button>(editor, "saveButton").PerformClick();
                return true;
            });
            Assert.True(done());
            Assert.Equal("Hello <First Name>, please stay with us (<BriteVerify Status>).", TemplateHelper.ReadTemplateFromFile());
            var saved = new ConfigurationManager().LoadConfig();
            Assert.Equal("Stay in touch", saved.Subject);
            Assert.Equal("Thanks", saved.ClosingText);
            Assert.Equal("Answer here", saved.HyperlinkText);

            var body = TemplateHelper.GetMessageBody(TemplateHelper.ReadTemplateFromFile(), Contact("Archer"), saved.AccountID, saved.HyperlinkText, framework.GetFields());
            // "<First Name>" becomes Ann and "<BriteVerify Status>" becomes valid, the value set
            // in the constructor.
            Assert.StartsWith("Hello Ann, please stay with us (valid).<br/><a href='", body);
            Assert.EndsWith("'>Answer here</a>", body);
        }

        [Fact]
        public void SendsOneOptinEmailToEachPickedContactThatNeedsIt()
        {
            TemplateHelper.ReadTemplateFromFile();
            // The newline in the template shows up as "<br/>" in the body. For example, "Dear
            // <First Name> <Last Name>," followed by a newline becomes "Dear Ben Baker,<br/>".
            File.WriteAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Mailmerge for Act", "CustomMessageTemplate.txt"), "Dear <First Name> <Last Name>," + Environment.NewLine + "please answer.");
            var dan = Contact("Dunn");
            // This address is not a valid mailbox. It feeds the "Email send failed" line checked
            // below.
            dan.EmailAddress = "dan at dunn";
            framework.UpdateContact(dan.ID, dan);
            string log = null;
            var done = Run("optionsMenuItem", Opened, Next, () => Pick("Archer"), () => Pick("baker"), () => Pick("Dunn"), () => Pick("Ford"), () => Pick("Lane"),
                () => Control<GridControl>("selectedContactsGrid").Grid.Rows.Count == 5 && Next(),
                () => Control<LabelControl>("recipientCountLabel").Text == "5" && Next(),
                () => { log = Control<MemoEdit>("logMemo").Text; return Finished(); }, Finish);
            Assert.True(done());

            var ben = Contact("Baker");
            // Of the five picked contacts, only Baker and Ford receive mail. The log lines below
            // account for the others.
            Assert.Equal(new[] { "ben.baker@example.com", "finn.ford@example.com" }, smtp.Messages.Select(m => m.To.Mailboxes.Single().Address));
            var message = smtp.Messages[0];
            Assert.Equal("\"Sender\" <sender@example.com>", message.From.ToString());
            Assert.Equal("\"Ben Baker\" <ben.baker@example.com>", message.To.ToString());
            Assert.Equal("Please confirm your subscription", message.Subject);
            Assert.StartsWith("Dear Ben Baker,<br/>please answer.<br/><a href='http://localhost:8766/LogClick?contactid=" + ben.ID + "&companyid=OPTIN-1001'>Please click here to Accept or Deny</a><br><br>Kind regards", message.HtmlBody);
            Assert.Contains("Processing email 4 - Leo Lane", log);
            Assert.Contains("Email send failed: ", log);
            Assert.Contains("Omitting contact as it is blacklisted", log);
            Assert.Contains("Omitting sending because the contacts email address could not be found", log);
            var histories = Histories();
            // One history is written per sent message, in send order.
            Assert.Equal(new[] { ben.ID, Contact("Ford").ID }, histories.Select(h => (Guid)h["Contacts"][0]["ContactID"]));
            var history = (JObject)histories[0];
            // 2 is the id that the settings tests show as "E-mail Sent".
            Assert.Equal(2, (int)history["HistoryTypeID"]);
            Assert.Equal("Opt-in communication", (string)history["Regarding"]);
        }

        [Fact]
        public void PrerequisitesRefuseAnUnknownAccountAndAnUnsetPermissionField()
        {
            // Queues answers for two message boxes and collects their text in order.
            var messages = Helpers.Answer("OK", "OK");
            config.AccountID = "NO-SUCH-ACCOUNT";
            new ConfigurationManager().SaveConfig(config);
            Helpers.Get<ToolStripMenuItem>(main, "optionsMenuItem").PerformClick();
            // The account is made valid again so that the second click fails only on the empty
            // permission field.
            config.AccountID = "OPTIN-1001";
            config.FieldName = "";
            new ConfigurationManager().SaveConfig(config);
            Helpers.Get<ToolStripMenuItem>(main, "optionsMenuItem").PerformClick();
            Assert.StartsWith("The Account ID doesn't appear to be valid.", messages[0]);
            Assert.StartsWith("The Permission field is not set up correctly.", messages[1]);
            Assert.Empty(Application.OpenForms.OfType<SendEmailWizard>());
        }

        [Fact]
        public void ContactGridsAddRemoveAddAllClearAndPage()
        {
            // nextPage starts at -1 so that a step that never ran cannot pass as an empty page.
            int found = 0, picked = 0, afterRemove = 0, afterAddAll = 0, afterClear = 0, nextPage = -1, previousPage = 0;
            var done = Run("optionsMenuItem", Opened, Next, () => Pick("Archer"), () => Pick("Baker"), () =>
            {
                var left = Control<GridControl>("contactsGrid").Grid;
                var right = Control<GridControl>("selectedContactsGrid").Grid;
                found = left.Rows.Count;
                picked = right.Rows.Count;
                right.ClearSelection();
                right.Rows[0].Selected = true;
                Control<SimpleButton>("removeSelectedButton").PerformClick();
                afterRemove = right.Rows.Count;
                Control<TextEdit>("searchEdit").Text = "";
                Control<SimpleButton>("refreshButton").PerformClick();
                // Add all on the cleared search yields 12 although one contact was already picked,
                // so a contact is never added twice.
                Control<SimpleButton>("addAllButton").PerformClick();
                afterAddAll = right.Rows.Count;
                Control<SimpleButton>("clearSelectedButton").PerformClick();
                afterClear = right.Rows.Count;
                // All contacts fit on the first page, so the next page is empty and going back
                // shows the same 12.
                Control<SimpleButton>("nextPageButton").PerformClick();
                nextPage = left.Rows.Count;
                Control<SimpleButton>("previousPageButton").PerformClick();
                previousPage = left.Rows.Count;
                wizard.Close();
                return true;
            });
            Assert.True(done());
            Assert.Equal(new[] { 1, 2, 1, 12, 0, 0, 12 }, new[] { found, picked, afterRemove, afterAddAll, afterClear, nextPage, previousPage });
        }

        [Fact]
        public void SendsToAGroupToAllContactsAndToTheCurrentList()
        {
            List<string> messages = null;
            string groupMessage = null;
            var done = Run("optionsMenuItem", Opened,
                () => { Control<RadioButton>("groupRadio").Checked = true; messages = Helpers.Answer("OK"); return Next(); },
                () => messages.Count == 1,
                () => { Control<ComboBoxEdit>("groupComboBox").SelectedIndex = 0; return Next(); },
                () => { groupMessage = Control<LabelControl>("messageLabel").Text; return Next(); },
                Finished, Finish);
            Assert.True(done());
            Assert.Equal("Please select a valid group before proceeding.", messages.Single());
            Assert.Equal("The emails will be sent out to the Contacts in the 'Customers' group.", groupMessage);
            Assert.Equal(4, smtp.Messages.Count);

            // Messages collect across runs, so each count starts from a cleared list.
            smtp.Messages.Clear();
            done = Run("optionsMenuItem", Opened, () => { Control<RadioButton>("allContactsRadio").Checked = true; return Next(); }, Next, Finished, Finish);
            Assert.True(done());
            Assert.Equal(10, smtp.Messages.Count);

            // Cancelled while sending: the worker stops and the wizard goes back a page.
            Logger.LogHandler cancel = null;
            cancel = text =>
            {
                if (!text.StartsWith("Sending contact"))
                    return;
                Logger.GetInstance.LogAdded -= cancel;
                // The log arrives on the sending thread, and cross-thread checks are on. The
                // cancel therefore goes through Invoke on the wizard's thread.
                wizard.Invoke((MethodInvoker)(() => Helpers.Call(wizard, "HandleWizardCancel", null, new System.ComponentModel.CancelEventArgs())));
            };
            Logger.GetInstance.LogAdded += cancel;
            done = Run("optionsMenuItem", Opened, () => { Control<RadioButton>("allContactsRadio").Checked = true; return Next(); }, Next,
                () => Wizard.SelectedPage == Control<WizardPage>("recipientsPage"), () => { wizard.Close(); return true; });
            Assert.True(done());

            smtp.Messages.Clear();
            // Back returns from the contacts page so the current-list option can be chosen. It
            // then sends to the two picked contacts.
            done = Run("optionsMenuItem", Opened, Next, () => Pick("Baker"), () => Pick("Cole"), () => { Wizard.BackButton.PerformClick(); return true; },
                () => { Control<RadioButton>("currentListRadio").Checked = true; return Next(); }, Next, Finished, Finish);
            Assert.True(done());
            Assert.Equal(2, smtp.Messages.Count);
        }

        [Fact]
        public void ProcessLeadSourceWritesTheBriteVerifyStatus()
        {
            var blank = Helpers.Answer("OK");
            var key = config.BVIntegration.APIKey;
            // The key is cleared only on the shared object, with no save. The menu still sees it
            // because the form holds this same object.
            config.BVIntegration.APIKey = "";
            Helpers.Get<ToolStripMenuItem>(main, "processLeadSourceMenuItem").PerformClick();
            Assert.Equal("The BriteVerify field or API key is blank. Please set both in the API Connection Settings.", blank.Single());
            config.BVIntegration.APIKey = key;
            var eve = Contact("Evans");
            // An address containing "+" still comes back as valid.
            eve.EmailAddress = "eve+news@example.com";
            framework.UpdateContact(eve.ID, eve);

            string log = null;
            var done = Run("processLeadSourceMenuItem", Opened, Next, () => Pick("Archer"), () => Pick("Dunn"), () => Pick("Evans"), () => Pick("Ford"), () => Pick("Jones"), () => Pick("Lane"), Next, Next,
                () => { log = Control<MemoEdit>("logMemo").Text; return Finished(); }, Finish);
            Assert.True(done());
            var status = framework.GetFields().Single(f => f.Name == "BriteVerify Status");
            Assert.Equal("valid", Contact("Evans").EntityRecord.GetFieldValue(status));
            Assert.Equal("invalid", Contact("Jones").EntityRecord.GetFieldValue(status));
            Assert.Equal("", Contact("Lane").EntityRecord.GetFieldValue(status));
            Assert.Equal("valid", Contact("Dunn").EntityRecord.GetFieldValue(status));
            Assert.Equal("valid", Contact("Ford").EntityRecord.GetFieldValue(status));
            Assert.True(log.Contains("Already processed record"), log);
            Assert.Contains("BV Did not process because no email address is available", Helpers.Get<MemoEdit>(main, "statusLogMemo").Text);
            Assert.Contains("BV Did not process because no email address is available", log);
            // Processing the lead source verifies addresses but sends no mail.
            Assert.Empty(smtp.Messages);

            config.BVIntegration.APIKey = new AESHelper().Encrypt("unknown-key");
            done = Run("processLeadSourceMenuItem", Opened, Next, () => Pick("Baker"), Next, Next,
                () => { log = Control<MemoEdit>("logMemo").Text; return Finished(); }, Finish);
            Assert.True(done());
            Assert.Contains("Error: Unknown API key", log);
            // After the service error, the status field stays empty.
            Assert.Equal("", Contact("Baker").EntityRecord.GetFieldValue(status));

            framework.LockDatabase(DatabaseLock.GetGenericLockObject("", 0));
            var yesNo = framework.CreateField(new Field { Name = "BV Checked", DisplayName = "BV Checked", Type = FieldType.YesNo }, RecordType.Contact);
            framework.UnlockDatabase();
            config.BVIntegration.FieldName = "BV Checked";
            config.BVIntegration.APIKey = key;
            done = Run("processLeadSourceMenuItem", Opened, Next, () => Pick("Cole"), Next, Next, Finished, Finish);
            Assert.True(done());
            // The status text is written as-is even into a Yes/No field.
            Assert.Equal("valid", Contact("Cole").EntityRecord.GetFieldValue(yesNo));
        }

        [Fact]
        public void AboutUpdatesTheOptinFieldFromTheWaitingList()
        {
            var permission = framework.GetFields().Single(f => f.Name == "Email Permission");
            string message = null;
            var progress = 0;
            Helpers.WhenOpen(Helpers.IsMessageBox, box =>
            {
                message = Helpers.MessageText(box);
                // The progress bar is read while the result box is open. At 3, all three
                // waiting-list entries have been handled.
                progress = Helpers.Get<ProgressBar>(Application.OpenForms.OfType<CalraRen.ActPlugin.frmUpdate>().Single(), "progressBar").Value;
                box.Controls.OfType<Button>().First().PerformClick();
            });
            Helpers.Get<ToolStripMenuItem>(main, "aboutMenuItem").PerformClick();

            // The list holds three entries and each gets a history, but Updated reports 2.
            Assert.Equal("Change Opt-In completed\r\n\r\nUpdated: 2\r\n\r\nOptin: 2\r\nOptout : 1", message);
            Assert.Equal(3, progress);
            Assert.Equal("Accepted", Contact("Archer").EntityRecord.GetFieldValue(permission));
            Assert.Equal("Denied", Contact("Baker").EntityRecord.GetFieldValue(permission));
            Assert.Equal("Accepted", Contact("Cole").EntityRecord.GetFieldValue(permission));
            var histories = Histories();
            Assert.Equal(3, histories.Count);
            Assert.All(histories, h => Assert.Equal("Opt-In Change Reason", (string)h["Regarding"]));
            Assert.All(histories, h => Assert.Equal(1, (int)h["HistoryTypeID"]));
            Assert.Contains("Value: Denied", (string)histories.Single(h => (Guid)h["Contacts"][0]["ID"] == Contact("Baker").ID)["Details"]);

            // This account returns nothing, so no further histories may appear and the count stays
            // at 3.
            config.AccountID = "OPTIN-2002";
            new ConfigurationManager().SaveConfig(config);
            var none = Helpers.Answer("OK");
            Helpers.Get<ToolStripMenuItem>(main, "aboutMenuItem").PerformClick();
            Assert.Equal("No results were returned from the server.", none.Single());
            Assert.Equal(3, Histories().Count);
        }
    }
}
