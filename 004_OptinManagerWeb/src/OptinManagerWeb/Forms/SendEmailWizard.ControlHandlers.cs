using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraWizard;
using Mailmerge4Act.Merge;
using Mailmerge4Act.Plugin;
using MailManager4Act.Lang;
using OptinManager.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace OptinManagerWeb.Forms
{
    /// <summary>
    /// The SendEmailWizard users, use it as primary user and send email with selected subscribers.
    /// </summary>
    public partial class SendEmailWizard : DevExpress.XtraBars.Ribbon.RibbonForm
    {

        #region Controls

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Methods

        #region Events

        /// <summary>
        /// Do disposing while the form is closing.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="x"></param>
        private void HandleFormClosing(object o, FormClosingEventArgs x)
        {
            // Drops the contact lists and detaches SetStatusText so the logger stops calling into
            // the closing form. Errors are logged and not rethrown, so closing is never blocked.
            try
            {
                contacts = null;
                if (selectedContacts != null)
                    selectedContacts = null;
                fields = null;
                // A new delegate for the same method and instance compares equal to the one
                // registered earlier, so it can be used to remove that one.
                RemoveLogHandler(logger, new Logger.LogHandler(SetStatusText));
            }
            catch (Exception exc)
            {
                logger.Log(exc.GetDetail(), LogLevel.Error);
            }
        }

        /// <summary>
        /// Search the contacts again.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="x"></param>
        private void RefreshList(object o, EventArgs x)
        {
            SearchContacts();
        }

        /// <summary>
        /// While key is pressed on searching field.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="x"></param>
        private void HandleEnterKey(object o, KeyPressEventArgs x)
        {
            // Only Enter starts a search. Other keys just edit the text.
            if (x.KeyChar == (char)Keys.Enter)
            {
                SearchContacts();
            }
        }

        /// <summary>
        /// Add the selected grid rows to the selected contacts.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="x"></param>
        private void AddSelectedContacts(object o, EventArgs x)
        {
            if (contactsGridView.SelectedRowsCount > 0)
            {
                int[] array = contactsGridView.GetSelectedRows();
                for (int i = 0; i < array.Length; i++)
                {
                    int rowHandle = array[i];
                    AWAI.Framework.Classes.Contact contact = (AWAI.Framework.Classes.Contact)contactsGridView.GetRow(rowHandle);
                    // Contains uses the equality of Contact, so a contact already in the list is
                    // not added twice, whichever page it came from.
                    if (!selectedContacts.Contains(contact))
                    {
                        selectedContacts.Add(contact);
                    }
                }
                BindSelectedContactsGrid();
            }
        }

        /// <summary>
        /// Remove the selected rows from the selected contacts.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="x"></param>
        private void RemoveSelectedContacts(object o, EventArgs x)
        {
            if (selectedContactsGridView.SelectedRowsCount > 0)
            {
                // Removal runs in the reverse of GetSelectedRows order. With ascending handles,
                // higher indices go first, and the lower ones do not shift before they are
                // removed.
                foreach (int item in System.Linq.Enumerable.Reverse(selectedContactsGridView.GetSelectedRows()))
                {
                    selectedContacts.RemoveAt(item);
                }
                BindSelectedContactsGrid();
            }
        }

        /// <summary>
        /// Fill the group list once, then update the wizard pages.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="x"></param>
        private void LoadGroups(object o, EventArgs x)
        {
            // Groups are fetched only while the combo is empty. If the fetch fails, the combo
            // stays empty and the next call tries again.
            if (groupComboBox.Properties.Items.Count == 0)
            {
                loadingGroupsLabel.Visible = true;
                // Lets the loading label paint before the blocking GetGroups call.
                Application.DoEvents();
                try
                {
                    List<AWAI.Framework.Classes.Groups.Group> groups = Framework.GetGroups();
                    groupComboBox.Properties.Items.AddRange(groups.ToArray());
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.GetDetail(), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                finally
                {
                    loadingGroupsLabel.Visible = false;
                }
            }
            // Runs whether or not the groups were loaded.
            UpdateWizardPages(o, x);
        }

        /// <summary>
        /// Clear the selected contacts.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="x"></param>
        private void ClearSelectedContacts(object o, EventArgs x)
        {
            selectedContacts.Clear();
            BindSelectedContactsGrid();
        }

        /// <summary>
        /// Add all loaded contacts to the selected contacts.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="x"></param>
        private void AddAllContacts(object o, EventArgs x)
        {
            foreach (AWAI.Framework.Classes.Contact contact in contacts)
            {
                if (!selectedContacts.Contains(contact))
                {
                    selectedContacts.Add(contact);
                }
            }
            BindSelectedContactsGrid();
        }

        /// <summary>
        /// Load previous contacts (decrease the index by "RecordsPerPage" value).
        /// </summary>
        /// <param name="o"></param>
        /// <param name="x"></param>
        private void OnPreviousPage(object o, EventArgs x)
        {
            // Clamped at 0. For example, a limit of 10 minus 25 gives -15, which becomes 0.
            contactLimit -= Constants.RecordsPerPage;
            if (contactLimit < 0)
            {
                contactLimit = 0;
            }
            SearchContacts();
        }

        /// <summary>
        /// Load more contacts (increase the index by "RecordsPerPage" value).
        /// </summary>
        /// <param name="o"></param>
        /// <param name="x"></param>
        private void OnNextPage(object o, EventArgs x)
        {
            // There is no upper clamp here.
            contactLimit += Constants.RecordsPerPage;
            SearchContacts();
        }

        /// <summary>
        /// Show the contact selection page only while no list option is checked.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="x"></param>
        private void UpdateWizardPages(object o, EventArgs x)
        {
            // The contacts page is hidden when any of the three list options is checked, and shown
            // only when none is.
            contactsPage.Visible = true;
            if (currentListRadio.Checked || allContactsRadio.Checked || groupRadio.Checked)
            {
                contactsPage.Visible = false;
            }
        }

        /// <summary>
        /// Stop the background worker while it is still busy.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="x"></param>
        private void HandleWizardCancel(object o, CancelEventArgs x)
        {
            // Requests cancellation and keeps the wizard open. CancelAsync throws unless
            // WorkerSupportsCancellation is true, and the worker stops only when it checks
            // CancellationPending.
            if (backgroundWorker != null && backgroundWorker.IsBusy)
            {
                backgroundWorker.CancelAsync();
                x.Cancel = true;
            }
        }
        #endregion Events
        #endregion Methods
        #endregion Controls
    }
}
