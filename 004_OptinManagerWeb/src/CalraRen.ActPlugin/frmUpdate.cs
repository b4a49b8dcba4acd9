/*
 * Runs a one-pass opt-in sync between a web service's waiting list and Act contacts. Loading the
 * form starts a background worker. The worker fetches the account's list of record IDs, fetches
 * each entry's accept/reject result, writes the configured opt-in or opt-out value into a
 * configured contact field and logs a status-change history. The worker thread does the blocking
 * HTTP calls and contact updates, and reaches the UI through Invoke and ReportProgress. The
 * completion handler shows the counters the worker accumulated and closes the form, and closing
 * while busy requests cancellation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using Act4CASL.Shared;
using Act4CASL.Shared.Config;
using AWAI.Framework;
using AWAI.Framework.Classes;
using AWAI.Framework.Classes.HistoryType;
using MailManager4Act.Config;
using Mailmerge4Act.Plugin;
using Newtonsoft.Json;

namespace CalraRen.ActPlugin
{
    public class frmUpdate : Form
    {
        private readonly AWAIFramework _api;
        private readonly ConfigurationItem _config;
        private Logger _log;
        /// <summary>
        /// Set when result retrieval fails or returns nothing; any true value suppresses the
        /// completion summary.
        /// </summary>
        private bool _error;

        /// <summary>
        /// Written by the worker thread and read in the completion handler; counts contacts whose
        /// field was actually written.
        /// </summary>
        int update = 0;
        /// <summary>
        /// Both counters grow for every entry with a found contact, whether or not the field value
        /// changed.
        /// </summary>
        int optinCount = 0;
        int optoutCount = 0;

        /// <summary>
        /// True from the start of DoWork until the worker completes.
        /// </summary>
        public bool InProgress { get; private set; }
        /// <summary>
        /// When true, retrieval exceptions are not shown in dialogs, though the "no results"
        /// message still is.
        /// </summary>
        public bool IsBackground { get; set; }
        /// <summary>
        /// Contact field whose display name matches the configured field name case-insensitively;
        /// null when nothing matches.
        /// </summary>
        private Field optinField;

        public frmUpdate(AWAIFramework api, ConfigurationItem config)
        {
            {
                _log = Logger.GetInstance;
                _api = api;
                _config = config;
                InitializeComponent();
            }
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.ComponentModel.BackgroundWorker updateWorker;
        
        private void InitializeComponent() {
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.updateWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 16);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(260, 23);
            this.progressBar.TabIndex = 0;
            // 
            // updateWorker
            // 
            this.updateWorker.WorkerReportsProgress = true;
            this.updateWorker.WorkerSupportsCancellation = true;
            this.updateWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.UpdateWorker_DoWork);
            this.updateWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.UpdateWorker_ProgressChanged);
            this.updateWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.UpdateWorker_RunWorkerCompleted);
            // 
            // frmUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 51);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpdate";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Updating Opt-Ins in AWeber";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmUpdate_FormClosing);
            this.Load += new System.EventHandler(this.frmUpdate_Load);
            this.ResumeLayout(false);
        }

        private void frmUpdate_Load(object o, EventArgs x)
        {
            // Places the form at the bottom-right of the primary working area, e.g. a 1920-wide
            // area and a 300-wide form give left 1620.
            Rectangle rect = Screen.PrimaryScreen.WorkingArea;
            int left = rect.Width - this.Width;
            int top = rect.Height - this.Height;
            this.Location = new Point(left, top);
            if (!updateWorker.IsBusy)
            {
                updateWorker.RunWorkerAsync();
            }
            // With no matching field this stays null, and each entry then throws inside
            // UpdateContactOptin, where the exception is logged.
            optinField = _api.GetFields().FirstOrDefault(f => f.DisplayName.ToLower() == _config.FieldName.ToLower());
        }

        /// <summary>
        /// Synchronously GETs waitinglist/{accountId} and returns the deserialized RecordIDs, or
        /// null on a non-success status or any exception.
        /// </summary>
        private Guid[] GetAPIResults(string accountId)
        {
            Guid[] results = null;
            try
            {
                new APIResponse();
                try
                {
                    using (HttpClient client = new HttpClient())
                    {
                        //retrieve the results of the API call
                        client.BaseAddress = new Uri(WebServiceConstants.BaseURL);
                        client.DefaultRequestHeaders.Accept.Clear();
                        client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                        HttpResponseMessage response = client.GetAsync("waitinglist/" + accountId).Result;
                        if (response.IsSuccessStatusCode)
                        {
                            results = JsonConvert.DeserializeObject<Wrapper>(response.Content.ReadAsStringAsync().Result).RecordIDs;
                        }
                    }
                }
                catch (Exception e)
                {
                    // This inner catch shows the error but leaves _error unset; the null result
                    // still ends the run through the empty-result check.
                    if (!IsBackground) MessageBox.Show(e.Message, "Result Retrieval Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception exc)
            {
                if (!IsBackground) _log.LogAndPromptError("Error running API: " + exc.ToString());
                _error = true;
            }
            return results;
        }

        private void UpdateWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Guid[] results;

            InProgress = true;
            string accountId = _config.AccountID;

            results = GetAPIResults(accountId);

            // A null or empty list shows a notice on the UI thread and sets _error so no summary
            // appears; the worker then ends and the form closes.
            if (results == null || results.Length == 0)
            {
                this.Invoke(new MethodInvoker(() => {
                    MessageBox.Show("No results were returned from the server.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    _error = true;
                }));
                return;
            }

            BackgroundWorker worker = sender as BackgroundWorker;
            int count = 0;

            // The bar's maximum is the ID count, so progress is reported as a raw count, e.g. 40
            // IDs with 10 processed shows 10 of 40.
            this.Invoke(new MethodInvoker(() => {
                progressBar.Value = 0;
                progressBar.Maximum = results.Length;
            }));

            foreach (Guid id in results)
            {
                count++;
                _log.Log("Processing waiting list entry");
                try
                {
                    // Cancellation is checked only between entries, so an entry already being
                    // processed finishes first; e.Cancel marks the run cancelled so no summary is
                    // shown.
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    UpdateContactOptin(id, _config.AccountID);
                }
                catch
                {
                }

                // Reported for every entry, including failed ones, because count is incremented
                // before the try.
                worker.ReportProgress(count);
            }
        }

        /// <summary>
        /// Fetches waitinglist/{accountId}/{id}; a non-success status returns without touching the
        /// contact or counters. The same Guid is then used as the Act contact ID.
        /// </summary>
        private void UpdateContactOptin(Guid id, string accountId)
        {
            try
            {
                _log.Log("Attempting to retrieve a contact from AWeber for subscriber ID " + id);
                Act4CASL.Shared.APIResponse item = new APIResponse();
                using (HttpClient client = new HttpClient())
                {
                    client.BaseAddress = new Uri(WebServiceConstants.BaseURL);
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    HttpResponseMessage response = client.GetAsync("waitinglist/" + accountId + "/" + id.ToString()).Result;
                    if (response.IsSuccessStatusCode)
                    {
                        item = JsonConvert.DeserializeObject<Act4CASL.Shared.APIResponse>(response.Content.ReadAsStringAsync().Result);
                    }
                    else
                    {
                        return;
                    }
                }

                // Selects all fields plus the opt-in field so that its current value is loaded for
                // comparison.
                _api.ContactFieldsToSelect = new List<AWAI.Framework.Filtering.FieldSelection>() {
                        {new AWAI.Framework.Filtering.FieldSelection("*")},
                        {new AWAI.Framework.Filtering.FieldSelection(optinField.Name)}
                    };
                var myContact = _api.GetContactByID(id);
                if (myContact == null)
                {
                    _log.Log("Found no contact for GUID " + id, LogLevel.Warning);
                    return;
                }

                var optin = "";
                var prevVal = (string)myContact[optinField];
                myContact.RecordManager = null;

                // Counting happens here, before deciding whether a write is needed.
                if (item.Accepted) //accepted = optin
                {
                    optin = _config.OptinValue;
                    optinCount++;
                }
                else //rejected = optout
                {
                    optin = _config.OptOutValue;
                    optoutCount++;
                }

                // Writes only when the old value is empty or differs case-insensitively, e.g. old
                // "yes" and new "Yes" cause no update and leave update unchanged.
                if (!string.IsNullOrEmpty(prevVal))
                {
                    if (prevVal.ToLower() != optin.ToLower())
                    {
                        myContact[optinField] = optin;
                        _api.UpdateContact(myContact.ID, myContact);
                        update++;
                    }
                }
                else
                {
                    myContact[optinField] = optin;
                    _api.UpdateContact(myContact.ID, myContact);
                    update++;
                }

                // History is recorded for every processed entry, even when no write happened.
                AddOptinHistory(myContact, item, optin);
            }
            catch (Exception exc)
            {
                // Errors are logged and swallowed so the loop continues with the next ID.
                _log.Log("Error running API: " + exc.Message, LogLevel.Error);
            }
        }

        /// <summary>
        /// Builds a details text from the entry and contact and creates a status-change history
        /// linked only to this contact, with equal start and end times; failures are logged, not
        /// rethrown.
        /// </summary>
        private void AddOptinHistory(Contact myContact, APIResponse item, string optin)
        {
            try
            {
                _log.Log("Creating opt-in history");

                string details = "";
                details = details + "Opt-in status changed through the web form. ";
                details = details + "ID: " + item.guid + " , ";
                details = details + "E-mail: " + myContact.EmailAddress + " , ";
                details = details + "Value: " + optin + " , ";
                details = details + "Submitted: " + item.DateSubmitted + " , ";

                var historyType = _api.GetHistoryTypeById(SystemHistoryType.StatusChange);

                var history = new History();

                //History API stuff
                history.HistoryTypeID = historyType.ID;
                history.Contacts = new List<ContactLink> { new ContactLink { ID = myContact.ID } };

                history.StartTime = DateTimeOffset.Now;
                history.EndTime = DateTimeOffset.Now;
                history.Regarding = "Opt-In Change Reason";
                history.Details = details;

                _api.CreateHistory(history);
            }
            catch (Exception exc)
            {
                _log.Log("Error creating history: " + exc.Message);
            }
        }

        private void UpdateWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread, and the "percentage" is the processed count set up in DoWork.
            progressBar.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Shows the summary only after an error-free, uncancelled run, then closes the form in
        /// every case.
        /// </summary>
        private void UpdateWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            InProgress = false;
            if (!_error && !e.Cancelled && e.Error == null)
                this.Invoke(new MethodInvoker(() => {
                    MessageBox.Show(string.Format("Change Opt-In completed\r\n\r\nUpdated: {0}\r\n\r\nOptin: {1}\r\nOptout : {2}", update, optinCount, optoutCount), "Completion", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }));
            Close();
        }

        /// <summary>
        /// Only requests cancellation, and the worker stops at its next per-entry check.
        /// </summary>
        private void frmUpdate_FormClosing(object o, FormClosingEventArgs x) {
            if (updateWorker.IsBusy)
            {
                updateWorker.CancelAsync();
            }
        }

        /// <summary>
        /// Releases designer components before the base form disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
