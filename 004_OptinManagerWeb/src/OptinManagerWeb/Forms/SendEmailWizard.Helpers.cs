using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AWAI.Framework;
using AWAI.Framework.Classes;
using AWAI.Framework.Classes.Groups;
using AWAI.Framework.Classes.HistoryType;
using AWAI.Framework.Filtering;
using MailManager4Act.Config;
using MailManager4Act.Lang;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraWizard;


namespace OptinManagerWeb.Forms
{
    public partial class SendEmailWizard : RibbonForm
    {
        #region Field Matching
        /// <summary>
        /// Used as a FirstOrDefault predicate to find the status field. Both sides are lower-cased,
        /// so the match ignores case. Two null names count as equal. Throws if config has no
        /// BVIntegration.
        /// </summary>
        private bool MatchesDisplayNameToConfiguredName(Field field)
        {
            return AreStringsEqual(ToLowerText(GetFieldDisplayName(field)), ToLowerText(GetBVIntegrationFieldName(GetBVIntegration(config))));
        }

        /// <summary>
        /// Same case-insensitive match, but against the plain configured FieldName. It locates the
        /// permission field checked before each email.
        /// </summary>
        private bool MatchesDisplayNameToConfiguredValue(Field field)
        {
            return AreStringsEqual(ToLowerText(GetFieldDisplayName(field)), ToLowerText(GetConfigFieldName(config)));
        }
        #endregion Field Matching


        #region Logger and Strings
        /// <summary>
        /// Returned as object. Callers pass it back into the helpers below, which cast it to
        /// Logger.
        /// </summary>
        internal static object GetLoggerInstance()
        {
            return Mailmerge4Act.Plugin.Logger.GetInstance;
        }

        /// <summary>
        /// The message must be a string or null. Any other type throws InvalidCastException.
        /// </summary>
        internal static void LogMessage(object logger, object message)
        {
            ((Mailmerge4Act.Plugin.Logger)logger).Log((string)message);
        }

        internal static void LogWithLevel(object logger, object message, Mailmerge4Act.Plugin.LogLevel level)
        {
            ((Mailmerge4Act.Plugin.Logger)logger).Log((string)message, level);
        }

        /// <summary>
        /// Removing only detaches a delegate equal to one added earlier, meaning the same method
        /// and the same target. Otherwise nothing changes.
        /// </summary>
        internal static void RemoveLogHandler(object logger, object handler)
        {
            ((Mailmerge4Act.Plugin.Logger)logger).LogAdded -= (Mailmerge4Act.Plugin.Logger.LogHandler)handler;
        }

        internal static void AddLogHandler(object logger, object handler)
        {
            ((Mailmerge4Act.Plugin.Logger)logger).LogAdded += (Mailmerge4Act.Plugin.Logger.LogHandler)handler;
        }

        internal static string GetSelectValidGroupMessage()
        {
            return Strings.SendEmailWizard_wizardControl1_SelectedPageChanging_Please_select_a_valid_group_before_proceeding_;
        }

        internal static string GetAppCaption()
        {
            return Strings.CAPTION_MailManager4Act;
        }

        internal static string GetRecipientsListHeader()
        {
            return Strings.SendEmailWizard_wizardControl1_SelectedPageChanged_The_emails_will_be_sent_out_to_the_following_Contacts__;
        }

        internal static string GetAllContactsMessage()
        {
            return Strings.SendEmailWizard_wizardControl1_SelectedPageChanged_The_emails_will_be_sent_out_to_all__0__Contacts_in_the_database_;
        }

        internal static string GetGroupContactsMessage()
        {
            return Strings.SendEmailWizard_wizardControl1_SelectedPageChanged_The_emails_will_be_sent_out_to_the_Contacts_in_the___0___group_;
        }

        internal static object GetHistoryEmailSentText()
        {
            return Strings.frmEmail_CreateHistoryEmailSent_;
        }

        /// <summary>
        /// Throws FormatException when the format refers to an index it lacks. For example, "{1}"
        /// with one argument throws. A null format throws ArgumentNullException.
        /// </summary>
        internal static object FormatString(object format, object argument)
        {
            return string.Format((string)format, argument);
        }

        internal static object FormatStringWithTwoArguments(object format, object firstArgument, object secondArgument)
        {
            return string.Format((string)format, firstArgument, secondArgument);
        }

        /// <summary>
        /// Null parts are treated as empty, so ("a", null) gives "a". Non-string arguments throw
        /// InvalidCastException.
        /// </summary>
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static object ConcatFourStrings(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        /// <summary>
        /// The argument must be an array typed object[] or a covariant array such as string[]. Each
        /// element is turned into text with ToString, and null elements become empty.
        /// </summary>
        internal static object ConcatStringArray(object values)
        {
            return string.Concat((object[])values);
        }

        /// <summary>
        /// Needs a real string[]. A List&lt;string&gt; throws InvalidCastException.
        /// </summary>
        internal static object ConcatStringList(object values)
        {
            return string.Concat((string[])values);
        }

        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }

        /// <summary>
        /// Throws NullReferenceException on null. Check IsStringEmpty first.
        /// </summary>
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        internal static object TrimString(object text)
        {
            return ((string)text).Trim();
        }

        /// <summary>
        /// True for null and "". False for whitespace such as " ".
        /// </summary>
        internal static bool IsStringEmpty(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }

        /// <summary>
        /// Ordinal, case-sensitive comparison. "A" and "a" differ, and two nulls are equal.
        /// </summary>
        internal static bool AreStringsEqual(object first, object second)
        {
            return (string)first == (string)second;
        }

        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }
        #endregion Logger and Strings


        #region Controls and Wizard
        /// <summary>
        /// Control properties must be set on the thread that created the control. From a worker, go
        /// through InvokeOnControl.
        /// </summary>
        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        internal static void SetControlVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }

        /// <summary>
        /// Blocks the caller until the UI thread has run the delegate. Returns the delegate's
        /// return value, or null for a void delegate.
        /// </summary>
        internal static object InvokeOnControl(object control, object method)
        {
            return ((Control)control).Invoke((Delegate)method);
        }

        internal static DialogResult ShowMessageBox(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }

        internal static bool IsRadioChecked(object radioButton)
        {
            return ((RadioButton)radioButton).Checked;
        }

        internal static char GetPressedKeyChar(object e)
        {
            return ((KeyPressEventArgs)e).KeyChar;
        }

        /// <summary>
        /// Pumps queued window messages so a label change paints before blocking work starts.
        /// Clicks and other events can also run inside this call.
        /// </summary>
        internal static void ProcessPendingEvents()
        {
            Application.DoEvents();
        }

        internal static object GetPreviousPage(object e)
        {
            return ((WizardPageChangedEventArgs)e).PrevPage;
        }

        internal static Direction GetWizardDirection(object e)
        {
            return ((WizardPageChangedEventArgs)e).Direction;
        }

        /// <summary>
        /// Setting Cancel to true keeps the wizard on the current page.
        /// </summary>
        internal static void SetCancelPageChange(object e, bool cancel)
        {
            ((WizardPageChangingEventArgs)e).Cancel = cancel;
        }

        internal static object GetEventPage(object e)
        {
            return ((WizardPageEventArgs)e).Page;
        }

        internal static int GetSelectedPageIndex(object wizard)
        {
            return ((WizardControl)wizard).SelectedPageIndex;
        }

        internal static void SetSelectedPageIndex(object wizard, int index)
        {
            ((WizardControl)wizard).SelectedPageIndex = index;
        }

        internal static void SetTextSelectionStart(object textEdit, int start)
        {
            ((TextEdit)textEdit).SelectionStart = start;
        }

        internal static void ScrollTextToCaret(object textEdit)
        {
            ((TextEdit)textEdit).ScrollToCaret();
        }

        internal static void DeselectAllText(object edit)
        {
            ((BaseEdit)edit).DeselectAll();
        }

        internal static object GetSelectedComboItem(object comboBox)
        {
            return ((ComboBoxEdit)comboBox).SelectedItem;
        }

        internal static object GetComboProperties(object comboBox)
        {
            return ((ComboBoxEdit)comboBox).Properties;
        }

        internal static object GetComboItems(object properties)
        {
            return ((RepositoryItemComboBox)properties).Items;
        }

        /// <summary>
        /// values must be an object[]. A Group[] from GetGroupsArray qualifies through array
        /// covariance.
        /// </summary>
        internal static void AddComboItems(object items, object values)
        {
            ((ComboBoxItemCollection)items).AddRange((object[])values);
        }
        #endregion Controls and Wizard


        #region Background Worker
        internal static void SetWorkerSupportsCancellation(object worker, bool supportsCancellation)
        {
            ((BackgroundWorker)worker).WorkerSupportsCancellation = supportsCancellation;
        }

        internal static void AddDoWorkHandler(object worker, object handler)
        {
            ((BackgroundWorker)worker).DoWork += (DoWorkEventHandler)handler;
        }

        internal static void AddWorkerCompletedHandler(object worker, object handler)
        {
            ((BackgroundWorker)worker).RunWorkerCompleted += (RunWorkerCompletedEventHandler)handler;
        }

        /// <summary>
        /// Must be true before ReportWorkerProgress, or ReportProgress throws
        /// InvalidOperationException.
        /// </summary>
        internal static void SetWorkerReportsProgress(object worker, bool reportsProgress)
        {
            ((BackgroundWorker)worker).WorkerReportsProgress = reportsProgress;
        }

        internal static void AddProgressChangedHandler(object worker, object handler)
        {
            ((BackgroundWorker)worker).ProgressChanged += (ProgressChangedEventHandler)handler;
        }

        /// <summary>
        /// RunWorkerAsync throws InvalidOperationException while the worker is still busy. Start
        /// again only after RunWorkerCompleted.
        /// </summary>
        internal static void StartWorkerAsync(object worker)
        {
            ((BackgroundWorker)worker).RunWorkerAsync();
        }

        /// <summary>
        /// ProgressChanged runs on the synchronization context that started the worker. Started
        /// from the form, its handlers can touch controls directly.
        /// </summary>
        internal static void ReportWorkerProgress(object worker, int percentProgress, object userState)
        {
            ((BackgroundWorker)worker).ReportProgress(percentProgress, userState);
        }

        internal static object GetProgressUserState(object e)
        {
            return ((ProgressChangedEventArgs)e).UserState;
        }

        /// <summary>
        /// Reading Result rethrows, wrapped, if DoWork threw. It throws InvalidOperationException
        /// if the work was cancelled.
        /// </summary>
        internal static object GetWorkerResult(object e)
        {
            return ((RunWorkerCompletedEventArgs)e).Result;
        }

        /// <summary>
        /// Reads the Cancel flag on the event arguments. This includes DoWorkEventArgs, which
        /// derives from CancelEventArgs.
        /// </summary>
        internal static bool IsCancelRequested(object e)
        {
            return ((CancelEventArgs)e).Cancel;
        }

        internal static void SetDoWorkResult(object e, object result)
        {
            ((DoWorkEventArgs)e).Result = result;
        }
        #endregion Background Worker


        #region Framework Entities and History
        internal static void SetRecordsPerPage(object framework, int recordsPerPage)
        {
            ((AWAIFramework)framework).RecordsPerPage = recordsPerPage;
        }

        internal static Guid GetEntityId(object entity)
        {
            return ((EntityBase)entity).ID;
        }

        /// <summary>
        /// Only a List&lt;Contact&gt; is accepted. Other sequences throw InvalidCastException.
        /// </summary>
        internal static int GetContactCount(object contacts)
        {
            return ((List<Contact>)contacts).Count;
        }

        /// <summary>
        /// Later items shift down one place. When removing several, go from the highest index down.
        /// Removing 1 and then 2 from [a,b,c,d] leaves [a,c], not [a,d].
        /// </summary>
        internal static void RemoveContactAt(object contacts, int index)
        {
            ((List<Contact>)contacts).RemoveAt(index);
        }

        internal static object GetContactFullName(object contact)
        {
            return ((Contact)contact).FullName;
        }

        internal static object GetContactEmailAddress(object contact)
        {
            return ((Contact)contact).EmailAddress;
        }

        internal static object GetGroupName(object group)
        {
            return ((Group)group).Name;
        }

        internal static object GetGroupsArray(object groups)
        {
            // Copies into a new array, so later changes to the list do not reach the combo items.
            return ((List<Group>)groups).ToArray();
        }

        /// <summary>
        /// Local time, with no offset kept.
        /// </summary>
        internal static DateTime GetCurrentDateTime()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Carries the local UTC offset, as the start and end times expect.
        /// </summary>
        internal static DateTimeOffset GetCurrentDateTimeOffset()
        {
            return DateTimeOffset.Now;
        }

        internal static object FetchHistoryType(object framework, SystemHistoryType historyType)
        {
            return ((AWAIFramework)framework).GetHistoryTypeById(historyType);
        }

        internal static int GetHistoryTypeId(object historyType)
        {
            return ((AWAI.Framework.Classes.HistoryType.HistoryType)historyType).ID;
        }

        internal static void SetHistoryTypeId(object history, int historyTypeId)
        {
            ((History)history).HistoryTypeID = historyTypeId;
        }

        internal static void SetEntityLinkId(object entityLink, Guid id)
        {
            ((EntityLinkBase)entityLink).ID = id;
        }

        internal static void SetStartTime(object entity, DateTimeOffset startTime)
        {
            ((TimedLinkedEntityBase)entity).StartTime = startTime;
        }

        internal static void SetEndTime(object entity, DateTimeOffset endTime)
        {
            ((TimedLinkedEntityBase)entity).EndTime = endTime;
        }

        internal static void SetHistoryRegarding(object history, object regarding)
        {
            ((History)history).Regarding = (string)regarding;
        }

        internal static void SetLinkDetails(object entity, object details)
        {
            ((TimedLinkedEntityBase)entity).Details = (string)details;
        }

        internal static object CreateHistoryRecord(object framework, object history)
        {
            return ((AWAIFramework)framework).CreateHistory((History)history);
        }
        #endregion Framework Entities and History


        #region Filters and Grid
        internal static void SetFilterFieldName(object criteria, object fieldName)
        {
            ((FilterCriteria)criteria).FieldName = (string)fieldName;
        }

        internal static void SetFilterOperator(object criteria, Operator filterOperator)
        {
            ((FilterCriteria)criteria).Operator = filterOperator;
        }

        internal static void SetFilterValue(object criteria, object value)
        {
            ((FilterCriteria)criteria).Value = (string)value;
        }

        internal static void SetFilterAndOr(object criteria, AndOr andOr)
        {
            ((FilterCriteria)criteria).AndOr = andOr;
        }

        internal static object GetFieldName(object field)
        {
            return ((Field)field).Name;
        }

        internal static object GetFieldDisplayName(object field)
        {
            return ((Field)field).DisplayName;
        }

        internal static object GetBVIntegration(object config)
        {
            return ((ConfigurationItem)config).BVIntegration;
        }

        internal static object GetBVIntegrationFieldName(object integration)
        {
            return ((BVIntegration)integration).FieldName;
        }

        internal static object GetConfigFieldName(object config)
        {
            return ((ConfigurationItem)config).FieldName;
        }

        /// <summary>
        /// Null passes through as null instead of throwing. Lowering uses the current culture.
        /// </summary>
        internal static object ToLowerText(object text)
        {
            return ((string)text)?.ToLower();
        }

        internal static object GetGridBehaviorOptions(object gridView)
        {
            return ((GridView)gridView).OptionsBehavior;
        }

        /// <summary>
        /// Keeps only the columns added by hand when a DataSource is assigned.
        /// </summary>
        internal static void SetAutoPopulateColumns(object options, bool autoPopulate)
        {
            ((ColumnViewOptionsBehavior)options).AutoPopulateColumns = autoPopulate;
        }

        internal static void SetGridDataSource(object gridControl, object dataSource)
        {
            ((GridControl)gridControl).DataSource = dataSource;
        }

        internal static void SetGridDataMember(object gridControl, object dataMember)
        {
            ((GridControl)gridControl).DataMember = (string)dataMember;
        }

        internal static object GetGridColumns(object view)
        {
            return ((ColumnView)view).Columns;
        }

        internal static void ClearCollection(object collection)
        {
            ((CollectionBase)collection).Clear();
        }

        internal static int GetCollectionCount(object collection)
        {
            return ((CollectionBase)collection).Count;
        }

        internal static void SetGridColumnFieldName(object column, object fieldName)
        {
            ((GridColumn)column).FieldName = (string)fieldName;
        }

        internal static void SetGridColumnName(object column, object name)
        {
            ((GridColumn)column).Name = (string)name;
        }

        internal static void SetGridColumnCaption(object column, object caption)
        {
            ((GridColumn)column).Caption = (string)caption;
        }

        internal static void SetGridColumnVisible(object column, bool visible)
        {
            ((GridColumn)column).Visible = visible;
        }

        internal static int AddGridColumn(object columns, object column)
        {
            return ((GridColumnCollection)columns).Add((GridColumn)column);
        }

        internal static int GetSelectedRowCount(object view)
        {
            return ((ColumnView)view).SelectedRowsCount;
        }

        internal static object FetchSelectedRows(object view)
        {
            // Returns row handles, not list indexes. Pass them to GetRowAt.
            return ((ColumnView)view).GetSelectedRows();
        }

        internal static object GetRowAt(object view, int rowHandle)
        {
            return ((BaseView)view).GetRow(rowHandle);
        }

        /// <summary>
        /// False once the end is reached; Current is then invalid.
        /// </summary>
        internal static bool MoveEnumeratorNext(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        internal static void DisposeResource(object resource)
        {
            ((IDisposable)resource).Dispose();
        }
        #endregion Filters and Grid

    }
}
