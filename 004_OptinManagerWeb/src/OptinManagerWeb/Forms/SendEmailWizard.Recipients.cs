/*
 * Sends one chosen recipient either through a web email-verification lookup or as an SMTP opt-in
 * email, and fills the grids used to pick recipients. SendEmailToContact branches on
 * IsBriteVerifyForm. The verification path writes the returned status into a contact field. The
 * mail path merges a template into an HTML body and, once the send succeeds, has
 * RecordContactHistory save a history item. SearchContacts fills contacts and LoadGroupContacts
 * fills selectedContacts, and the Bind methods attach these lists to their grids. SetStatusText
 * moves text onto the UI thread before AppendLogMessage touches the log memo.
 */
using AWAI.Framework;
using AWAI.Framework.Classes;
using AWAI.Framework.Classes.Groups;
using AWAI.Framework.Classes.HistoryType;
using AWAI.Framework.Filtering;
using Chilkat;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MailManager4Act.Config;
using MailManager4Act.Lang;
using Mailmerge4Act.Plugin;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;

namespace OptinManagerWeb.Forms
{
    public partial class SendEmailWizard : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region () Main Business Methods

        /// <summary>
        /// Returns true only when the verification status was written back or the email was sent.
        /// Every skip or failure returns false, and most log a reason first, so callers can count
        /// successes from the return value.
        /// </summary>
        private bool SendEmailToContact(Contact recipient, IEnumerable<Field> fieldsToRemove)
        {
            if (IsBriteVerifyForm)
            {   //iniate contact object
                // The contact is fetched again by ID rather than using the passed-in recipient, so
                // the status check and the later update work on the stored record.
                var contact = this.Framework.GetContactByID(recipient.ID);
                this.logger.Log("Sending contact " + contact);

                //get BV status to update
                var verifyStatusField = this.fields.FirstOrDefault(MatchesDisplayNameToConfiguredName);

                //no record id found and/or emailaddress found; no need to send and just update
                if (!String.IsNullOrEmpty(contact.EntityRecord.GetFieldValue(verifyStatusField)))
                {
                    // A non-empty status field is taken as an earlier verification, so the contact
                    // is skipped and no lookup is made.
                    this.logger.Log("Already processed record", LogLevel.WARNING);
                    return false;
                }
                else if (String.IsNullOrEmpty(contact.EmailAddress))
                {
                    this.logger.Log("BV Did not process because no email address is available", LogLevel.WARNING);
                    return false;
                }

                //remove fields from contact to prevent contact update SOAP error
                if (fieldsToRemove != null)
                    foreach (var f in fieldsToRemove)
                    {
                        // Names are lowercased and the prefix is stripped to match CustomFields
                        // keys. For example, BriteVerify.com:Status becomes briteverify.com:status
                        // and then status.
                        string name = f.Name.ToLower().Replace("briteverify.com:", "");
                        if (contact.CustomFields.ContainsKey(name)) contact.CustomFields.Remove(name);
                    }

                //create the url with the record id
                string url = String.Format(System.Configuration.ConfigurationManager.AppSettings["BriteVerifyURL"] + "emails.json?address={0}&apikey={1}",Uri.EscapeDataString(contact.EmailAddress),new AESHelper().Decrypt(this.config.BVIntegration.APIKey));

                //create the web client to send request and check the status via field helper
                using (var client = new HttpClient())
                {
                    // Reading .Result blocks until the response and its body arrive, so the whole
                    // lookup runs synchronously on the calling thread.
                    using (HttpResponseMessage response = client.GetAsync(url).Result)
                    using (HttpContent content = response.Content)
                    {
                        var responseText = content.ReadAsStringAsync().Result;
                        // A body that starts with Error: counts as a failure even when the HTTP
                        // status is a success, and the raw text is logged as is.
                        if(responseText.StartsWith("Error:") || !response.IsSuccessStatusCode)
                        {
                            this.logger.Log(responseText, LogLevel.ERROR);
                            return false;
                        }
                        else
                        {
                            var myResult = JsonConvert.DeserializeObject<OptinManagerWeb.Classes.BVResponse>(responseText);
                            ContactMerge.ContactFieldAccessor.SetContactField(contact, verifyStatusField, myResult.Status);

                            contact.RecordManager = null;
                            this.Framework.UpdateContact(contact.ID, contact);
                            return true;
                        }   
                    }
                    }
            }
            // Only the mail path reaches this line, because every branch of the verification block
            // above returns.
            var contactRecord = this.Framework.GetContactByID(recipient.ID);

            // A new SMTP client is set up for each recipient from the stored settings, and the
            // password is decrypted just before use.
            Chilkat.MailMan mailMan = new Chilkat.MailMan();
            mailMan.SmtpHost = this.config.EmailSettings.SMTPSettings.ServerAddress;
            mailMan.SmtpUsername = this.config.EmailSettings.SMTPSettings.Username;
            mailMan.SmtpPassword = new AESHelper().Decrypt(this.config.EmailSettings.SMTPSettings.Password);
            mailMan.SmtpPort = (int)this.config.EmailSettings.SMTPSettings.Port;
            mailMan.SmtpSsl = this.config.EmailSettings.SMTPSettings.UseSSL;
            mailMan.StartTLS = this.config.EmailSettings.SMTPSettings.UseTLS;
            mailMan.UnlockComponent("CHILKAT_UNLOCK_CODE");

            mailMan.VerifySmtpLogin();
            // The connection and the login must both verify before the template is read or
            // anything is sent. On failure, the log shows the connection result followed by the
            // host.
            if (!mailMan.VerifySmtpConnection() || !mailMan.VerifySmtpLogin())
            {
                this.logger.Log(mailMan.VerifySmtpConnection() + " Could not login to mail " + mailMan.SmtpHost + " with account ", LogLevel.ERROR);
                return false;
            }

            string template = Classes.TemplateHelper.ReadTemplateFromFile();

            this.logger.Log("Sending contact " + contactRecord);
            var permissionField = this.fields.FirstOrDefault(MatchesDisplayNameToConfiguredValue);
            // A non-empty value in the permission field stops the send before any body is merged.
            if (!String.IsNullOrEmpty(contactRecord.EntityRecord.GetFieldValue(permissionField)))
            {
                this.logger.Log("Omitting contact as it is blacklisted", LogLevel.WARNING);
                return false;
            }

            string emailAddress = contactRecord.EmailAddress;
            // The template is merged with this contact, the account ID, the hyperlink text and the
            // field list. The closing text is then added after two line breaks.
            string messageBody = Classes.TemplateHelper.GetMessageBody(template, contactRecord, this.config.AccountID, this.config.HyperlinkText, this.fields);

            messageBody = messageBody + "<br><br>" + this.config.ClosingText;

            string subject = this.config.Subject;

            // An empty address ends the attempt here, before any email object is built or sent.
            if (string.IsNullOrEmpty(emailAddress))
            {
                this.logger.Log("Omitting sending because the contacts email address could not be found", LogLevel.WARNING);
                return false;
            }

            Chilkat.Email email = new Chilkat.Email();

            // Newlines from the template or the closing text become <br> so they show in the HTML
            // body. For example, "Hi\r\nThanks" becomes "Hi<br>Thanks".
            messageBody = messageBody.Replace(System.Environment.NewLine, "<br>");

            email.SetHtmlBody(messageBody);

            // The From header takes the form DisplayName <EmailAddress>, and FromAddress is then
            // set to the bare address.
            email.From = this.config.EmailSettings.DisplayName + " <" + this.config.EmailSettings.EmailAddress + ">";
            email.Subject = subject;
            email.AddTo(contactRecord.FullName, emailAddress);

            email.FromAddress = this.config.EmailSettings.EmailAddress;

            var sent = mailMan.SendEmail(email);

            // The connection is closed whether or not the send worked, and history is written only
            // for a successful send.
            mailMan.CloseSmtpConnection();
            if (!sent)
            {
                this.logger.Log("Email send failed: " + mailMan.LastErrorText);
            }
            else
            {
                RecordContactHistory(contactRecord);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Saves a history entry linked to the contact. Any exception is caught and logged, so a
        /// history failure never turns a sent email into a false result.
        /// </summary>
        private void RecordContactHistory(Contact contact)
        {
            try
            {
                this.logger.Log("Create history item");
                string comment = "";
                comment += GetHistoryEmailSentText();
                comment += "ID: " + contact.ID + "\r\n";
                comment += "Email: " + contact.EmailAddress + "\r\n";
                // Details hold the text from GetHistoryEmailSentText, then the ID, the email and
                // the local send time, each on its own CRLF-ended line.
                comment += "Sent: " + DateTime.Now + "\r\n";

                // The system history type is looked up by its fixed ID and its ID is copied into
                // the entry. If the lookup gives null, reading ID throws and the catch below logs
                // it.
                HistoryType historyType = this.Framework.GetSystemHistoryTypeByID(16);
                History history = new History()
                {
                    HistoryTypeID = historyType.ID,
                    Contacts = new List<ContactLink>() { new ContactLink() { ContactID = contact.ID } },
                    StartTime = DateTimeOffset.Now,
                    EndTime = DateTimeOffset.Now,
                    Regarding = "Opt-in communication",
                    Details = comment
                };

                this.Framework.SaveHistory(history);
            }
            catch (Exception ex)
            {
                this.logger.Log("Could not create history item. Reason: " + ex.Message, LogLevel.ERROR);
            }
        }
        #endregion
        #region () Events
        #region __ SetStatusText

        private void SetStatusText(string text)
        {
            // Invoke runs the append on the form's thread and waits for it, so background send
            // code can report progress without touching controls directly.
            this.Invoke((MethodInvoker)delegate ()
            {
                AppendLogMessage(text);
            });
        }

        #endregion
        #region __ AppendLogMessage
        private void AppendLogMessage(string message)
        {
            DateTime now = DateTime.Now;
            // Each line starts with the current short date and long time inside square brackets.
            string prefix = string.Concat(new string[] { "[", now.ToShortDateString(), " ", now.ToLongTimeString(), "] " });
            this.logMemo.Text = this.logMemo.Text + prefix + message + Environment.NewLine;
            //set cursor to the end
            this.logMemo.SelectionStart = this.logMemo.Text.Length;
            //scroll down
            this.logMemo.ScrollToCaret();
            // Clearing the selection after the scroll leaves the newest line visible with no text
            // highlighted.
            this.logMemo.DeselectAll();
        }
        #endregion
        #region __ LoadGroupContacts
        private void LoadGroupContacts()
        {
            // Requires a Group to be selected. With no selection, the cast gives null and reading
            // Name throws.
            Group group = this.groupComboBox.SelectedItem as Group;
            this.logger.Log("Group selected: " + group.Name);
            // This replaces selectedContacts as a whole. The grids show the new list only after
            // BindRecipientsGrid or BindSelectedContactsGrid runs.
            this.selectedContacts = this.Framework.GetContactsForGroup(group.ID);
        }
        #endregion
        #region __ RefreshRecipients
        private void RefreshRecipients()
        {
            try
            {
                this.busyLabel.Visible = true;
                // DoEvents lets the busy label paint before the blocking bind starts. The finally
                // block hides it again on both success and error.
                Application.DoEvents();
                BindRecipientsGrid();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.busyLabel.Visible = false;
            }
        }
        #endregion
        #region __ SearchContacts
        private void SearchContacts()
        {
            try
            {
                this.searchingLabel.Visible = true;
                Application.DoEvents();
                string v = this.searchEdit.Text.Trim();
                this.logger.Log("Search Selected");
                // A blank or whitespace-only term loads up to contactLimit contacts with no
                // filter. Otherwise, the three equality criteria on last name, first name and
                // email are joined with OR.
                if (!string.IsNullOrEmpty(v))
                {
                    var filter = new List<FilterCriteria>() {
                                    new FilterCriteria(){
                                    // Single quotes are doubled and the value is wrapped in
                                    // quotes, so a'b is sent as 'a''b'.
                                    FieldToFilterOn = "Last Name",
                                    Condition = Operator.IsEqualTo,
                                    Value = "'"+v.Replace("'", "''")+"'",
                                    JoinOperator = AndOr.OR},
                                    new FilterCriteria(){
                                    FieldToFilterOn = "First Name",
                                    Condition = Operator.IsEqualTo,
                                    Value = "'"+v.Replace("'", "''")+"'",
                                    JoinOperator = AndOr.OR},
                                    new FilterCriteria(){
                                    FieldToFilterOn = "Email",
                                    Condition = Operator.IsEqualTo,
                                    Value = "'"+v.Replace("'", "''")+"'",
                                    JoinOperator = AndOr.OR}
                            };
                    // The result replaces contacts and is shown by BindContactsGrid. Any error
                    // goes to a message box, and the searching label is hidden in finally.
                    this.contacts = this.Framework.GetContacts(filter, this.contactLimit);
                }
                else
                {
                    this.contacts = this.Framework.GetContacts(this.contactLimit);
                }
                BindContactsGrid();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.searchingLabel.Visible = false;
            }
        }
        /// <summary>
        /// AutoPopulateColumns is off, so the grid keeps its defined columns instead of making one
        /// per property. The source is cleared first so that assigning the same list again still
        /// rebinds. The count label shows N/A when no list is loaded.
        /// </summary>
        private void BindRecipientsGrid()
        {
            this.recipientsGridView.OptionsBehavior.AutoPopulateColumns = false;
            this.recipientsGrid.DataSource = null;
            this.recipientsGrid.DataSource = this.selectedContacts;
            if (this.selectedContacts != null)
            {
                this.recipientCountLabel.Text = this.selectedContacts.Count.ToString();
            }
            else
            {
                this.recipientCountLabel.Text = "N/A";
            }
        }
        #endregion
        #region __ BindContactsGrid
        /// <summary>
        /// Uses the same null-then-assign rebind as the recipients grid, but for the search
        /// results.
        /// </summary>
        private void BindContactsGrid()
        {
            this.contactsGridView.OptionsBehavior.AutoPopulateColumns = false;
            this.contactsGrid.DataSource = null;
            this.contactsGrid.DataSource = this.contacts;
        }
        #endregion
        #region __ BindSelectedContactsGrid
        /// <summary>
        /// Shows the same selectedContacts list as the recipients grid, so both reflect one group
        /// load.
        /// </summary>
        private void BindSelectedContactsGrid()
        {
            this.selectedContactsGridView.OptionsBehavior.AutoPopulateColumns = false;
            this.selectedContactsGrid.DataSource = null;
            this.selectedContactsGrid.DataSource = this.selectedContacts;
        }
        #endregion
        /// <summary>
        /// Rebuilds the view with three columns in a fixed order. If a field is missing,
        /// AddGridColumn throws and the columns added before it stay in place.
        /// </summary>
        private void ConfigureGridColumns(GridView view)
        {
            view.Columns.Clear();
            AddGridColumn("Last Name", view);
            AddGridColumn("First Name", view);
            AddGridColumn("Email", view);
        }
        private void AddGridColumn(string fieldName, GridView view)
        {
            // The display name is the lookup key, while the column binds to the field's internal
            // Name and shows the DisplayName as its caption.
            var f = this.fields.FirstOrDefault(y => y.DisplayName == fieldName);
            if (f == null)
                throw new Exception("Could not find field: " + fieldName);

            // DataMember is cleared on the contacts grid whichever view is being configured.
            this.contactsGrid.DataMember = string.Empty;

            GridColumn c = new GridColumn();
            c.FieldName = f.Name;
            c.Name = fieldName;
            c.Caption = f.DisplayName;
            c.Visible = true;

            view.Columns.Add(c);
        }
        #endregion

    }
}
