/*
 * Runs a wizard that picks contacts (all contacts, one group, a hand-built selection or the
 * current list) and passes each of them to SendEmailToContact on a background worker. OnLoad reads
 * the contact fields and binds the grids. The page-change handlers then check the source choice,
 * search contacts, build the recipient preview and start the worker when the sending page opens.
 * The worker reads contacts page by page from the framework, or walks selectedContacts, and
 * reports each contact to the log memo. Its result decides where the wizard goes next: null moves
 * forward, and any other value moves back one page.
 */
using AWAI.Framework;
using AWAI.Framework.Classes;
using AWAI.Framework.Classes.Groups;
using AWAI.Framework.Filtering;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraDataLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraWizard;
using MailManager4Act.Config;
using Mailmerge4Act.Plugin;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace OptinManagerWeb.Forms
{
	public partial class SendEmailWizard : RibbonForm
	{
		private readonly AWAIFramework Framework;

		private ConfigurationItem config;

		/// <summary>
		/// Contact field definitions read in OnLoad; ProcessRecipients filters them for the email
		/// field.
		/// </summary>
		private List<Field> fields;

		public bool IsBriteVerifyForm { get; set; }

		/// <summary>
		/// Set the first time the contacts page is entered going forward, so the columns of both
		/// contact grids are configured only once however often the page is revisited.
		/// </summary>
		private bool sendStarted;

		private List<Contact> contacts;

		/// <summary>
		/// Contacts the worker walks for the selected or current-list options; replaced by an empty
		/// list when all contacts or a group is chosen.
		/// </summary>
		private List<Contact> selectedContacts;

		private readonly Logger logger;

		private int contactLimit;

		/// <summary>
		/// A new worker is built on every entry to the sending page; ProcessRecipients polls it for
		/// cancellation and sends its progress text through it.
		/// </summary>
		private BackgroundWorker backgroundWorker;

		private IContainer components;
		private FormAssistant formAssistant;
		private RibbonPage ribbonPage;
		private RibbonControl ribbonControl;
		private WizardControl wizard;
		private WelcomeWizardPage welcomePage;
		private WizardPage sourcePage;
		private RadioButton groupRadio;
		private RadioButton allContactsRadio;
		private RadioButton selectedContactsRadio;
		private LabelControl instructionLabel;
		private CompletionWizardPage completionPage;
		private RadioButton currentListRadio;
		private WizardPage contactsPage;
		private SimpleButton refreshButton;
		private LabelControl infoLabel;
		private TextEdit searchEdit;
		private GroupControl optionsGroup;
		private DataLayoutControl dataLayout;
		private SimpleButton clearSelectedButton;
		private SimpleButton addAllButton;
		private SimpleButton removeSelectedButton;
		private SimpleButton addSelectedButton;
		private GridControl selectedContactsGrid;
		private GridView selectedContactsGridView;
		private GridControl contactsGrid;
		private GridView contactsGridView;
		private LayoutControlGroup rootLayoutGroup;
		private LayoutControlItem contactsGridItem;
		private LayoutControlItem selectedContactsGridItem;
		private LayoutControlItem addSelectedItem;
		private LayoutControlItem removeSelectedItem;
		private LayoutControlItem addAllItem;
		private LayoutControlItem clearSelectedItem;
		private EmptySpaceItem spacerItem;
		private SimpleButton nextPageButton;
		private SimpleButton previousPageButton;
		private LayoutControlItem previousPageItem;
		private LayoutControlItem nextPageItem;
		private ComboBoxEdit groupComboBox;
		private LabelControl loadingGroupsLabel;
		private Label searchingLabel;
		private WizardPage recipientsPage;
		private GridControl recipientsGrid;
		private GridView recipientsGridView;
		private Label busyLabel;
		private LabelControl recipientCountLabel;
		private LabelControl detailLabel;
		private LabelControl messageLabel;
		private Panel contactsPanel;
		private LabelControl previewLabel;
		private WizardPage sendingPage;
		private MemoEdit logMemo;
		private MarqueeProgressBarControl progressBar;

		public SendEmailWizard(AWAIFramework api, ConfigurationItem config)
		{
			this.Framework = api;
			this.config = config;
			// The lists start empty so the grids can be bound in OnLoad before any contacts are
			// loaded.
			this.fields = new List<Field>();
			this.contacts = new List<Contact>();
			this.selectedContacts = new List<Contact>();
			this.logger = (Logger)GetLoggerInstance();

			InitializeComponent();

			this.Load += OnLoad;
		}


		#region Events

		private void HandleSourcePageClick(object sender, EventArgs args)
		{
		}

		private void OnLoad(object sender, EventArgs args)
		{
			try
			{
				// The verify variant changes only the caption and texts; the loading steps below
				// are shared.
				if (this.IsBriteVerifyForm)
				{
					this.Text = "NetProspex to Optin Verify";

					instructionLabel.Text = $"This wizard will export validated email from your NetProspex account directly into your Optin Verify account for further list cleaning and development.  Exported contacts will appear in your campaign below:";
					messageLabel.Text = $"Export Campaign: {Constants.VerifyCampaign}";
				}

				LogMessage(this.logger, "Getting fields");
				this.fields = this.Framework.GetFields(RecordType.Contact);
				LogMessage(this.logger, "Setting record per page");
				this.Framework.SetRecordsPerPage(Constants.RecordsPerPage);
				this.BindContactsGrid();
				this.BindSelectedContactsGrid();
				this.ConfigureGridColumns(this.recipientsGridView);
				this.BindRecipientsGrid();
				LogMessage(this.logger, "Causing contact load");
				// Narrows later contact queries to email, names and id; ProcessRecipients sets
				// this to null before it pages through contacts for sending.
				this.Framework.ContactFieldsToSelect = new List<FieldSelection>()
				{
					new FieldSelection(Constants.Email),
					new FieldSelection(Constants.FirstName),
					new FieldSelection(Constants.LastName),
					new FieldSelection(Constants.Id)
				};
			}
			catch (Exception ex)
			{
				// Any failure while loading closes the wizard, since the later pages depend on the
				// fields and grids set up here.
				MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.Close();
			}
		}

		private void ValidatePageChanging(object sender, WizardPageChangingEventArgs args)
		{
			// Only forward moves off the source page are checked, so going back is never blocked.
			if (args.Direction == Direction.Forward && args.PrevPage == this.sourcePage)
			{
				// A group source needs a group name in the combo box; cancelling the change keeps
				// the user on the source page.
				if (this.groupRadio.Checked && this.groupComboBox.Text == "")
				{
					MessageBox.Show(GetSelectValidGroupMessage(), GetAppCaption(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					args.Cancel = true;
				}
			}
		}

		private void HandlePageChanged(object sender, WizardPageChangedEventArgs args)
		{
			try
			{
				if (args.Page == this.contactsPage && args.Direction == Direction.Forward)
				{
					if (!this.sendStarted)
					{
						this.ConfigureGridColumns(this.contactsGridView);
						this.ConfigureGridColumns(this.selectedContactsGridView);
						this.sendStarted = true;
					}

					this.SearchContacts();
				}
				else if (args.Page == this.recipientsPage && args.Direction == Direction.Forward)
				{
					this.contactsPanel.Visible = true;
					this.messageLabel.Text = GetRecipientsListHeader();

					// For all contacts or a group, the recipients are fetched page by page during
					// sending, so the preview panel is hidden and any earlier selection is
					// dropped.
					if (this.allContactsRadio.Checked)
					{
						this.contactsPanel.Visible = false;
						this.messageLabel.Text = GetAllContactsMessage();
						this.selectedContacts = new List<Contact>();
					}
					else if (this.groupRadio.Checked)
					{
						this.contactsPanel.Visible = false;
						this.messageLabel.Text = string.Format(GetGroupContactsMessage(), this.groupComboBox.Text);
						this.selectedContacts = new List<Contact>();
					}

					this.RefreshRecipients();
				}
				else if (args.Page == this.sendingPage && args.Direction == Direction.Forward)
				{
					this.InitializeWorker();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void InitializeWorker()
		{
			try
			{
				RemoveLogHandler(this.logger, new Logger.LogHandler(this.SetStatusText));
				AddLogHandler(this.logger, new Logger.LogHandler(this.SetStatusText));
				// Each visit gets a fresh worker with cancellation and progress reporting, wired
				// to this form's handlers.
				this.backgroundWorker = new BackgroundWorker();
				this.backgroundWorker.WorkerSupportsCancellation = true;
				this.backgroundWorker.DoWork += new DoWorkEventHandler(this.ProcessRecipients);
				this.backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.HandleWorkerCompleted);
				this.backgroundWorker.WorkerReportsProgress = true;
				this.backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(this.HandleWorkerProgress);

				this.backgroundWorker.RunWorkerAsync();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, GetAppCaption(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				// If the worker cannot start, the wizard steps back so the user is not left on the
				// sending page.
				this.wizard.SelectedPageIndex = this.wizard.SelectedPageIndex - 1;
			}
		}

		private void HandleWorkerProgress(object o, ProgressChangedEventArgs args)
		{
			// UserState is the progress text built in ProcessRecipients.
			this.AppendLogMessage(args.UserState.ToString());
		}

		private void HandleWorkerCompleted(object o, RunWorkerCompletedEventArgs args)
		{
			// Result carries the outcome: "Email" means the run was cancelled, any other text is
			// an exception message from ProcessRecipients, and null means every contact was
			// processed.
			var message = args.Result?.ToString();
			if (message == "Email")
			{
				this.wizard.SelectedPageIndex = this.wizard.SelectedPageIndex - 1;
			}
			else if (args.Result != null)
			{
				MessageBox.Show(args.Result.ToString(), GetAppCaption(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.wizard.SelectedPageIndex = this.wizard.SelectedPageIndex - 1;
			}
			else
			{
				this.wizard.SelectedPageIndex = this.wizard.SelectedPageIndex + 1;
			}
		}

		private void ProcessRecipients(object o, DoWorkEventArgs args)
		{
			try
			{
				int rowCount = 0;
				// A lazy sequence of the fields whose name equals the email constant, passed
				// unchanged to every send.
				var email = fields.Where(x => x.Name == Constants.Email);

				if (this.allContactsRadio.Checked || this.groupRadio.Checked)
				{
					// offSet is the record position of the next page to request from the
					// framework.
					int offSet = 0;
					this.Framework.SetRecordsPerPage(Constants.RecordsPerPage);
					this.Framework.ContactFieldsToSelect = null;

					// The loop ends on cancellation, on a null or empty page, or through an
					// exception.
					while (true)
					{
						if (this.backgroundWorker.CancellationPending)
						{
							// Cancellation is reported as "Email", which makes
							// HandleWorkerCompleted step back without a message.
							args.Result = "Email";
							return;
						}
						List<Contact> contacts = null;
						if (this.allContactsRadio.Checked)
						{
							contacts = this.Framework.GetContacts(offSet);
						}
						else if (this.groupRadio.Checked)
						{
							var group = this.groupComboBox.SelectedItem as Group;
							contacts = this.Framework.GetContactsForGroup(@group.RecordId, offSet);
						}

						// Returning here leaves Result null, so a normal end of paging moves the
						// wizard forward.
						if (contacts == null || (contacts.Count() <= 0)) return;

						// For example, with a page size of 50 the offsets run 0, 50, 100 and so on
						// until a page comes back empty.
						offSet = offSet + Constants.RecordsPerPage;

						foreach (var r in contacts)
						{
							// rowCount starts at 0, so the first contact is logged as email 0.
							this.backgroundWorker.ReportProgress(0, $"Processing email {rowCount} - {GetContactFullName(r)}");
							rowCount++;
							this.SendEmailToContact(r, email);
						}
					};
				}

				// An empty selection sends nothing and still leaves Result null, so the wizard
				// moves forward.
				if (this.selectedContactsRadio.Checked || this.currentListRadio.Checked)
				{
					foreach (var r in this.selectedContacts)
					{
						this.backgroundWorker.ReportProgress(0, $"Processing email {rowCount} - {GetContactFullName(r)}");
						rowCount++;
						this.SendEmailToContact(r, email);
					}
				}
			}
			catch (Exception ex)
			{
				// The message becomes Result; HandleWorkerCompleted shows it in an error box and
				// steps back one page.
				args.Result = ex.Message;
			}
		}
		#endregion
	}
}
