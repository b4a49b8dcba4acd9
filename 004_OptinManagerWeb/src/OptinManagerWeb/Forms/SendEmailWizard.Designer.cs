namespace OptinManagerWeb.Forms
{
    partial class SendEmailWizard
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendEmailWizard));
            this.formAssistant = new DevExpress.XtraBars.FormAssistant();
            this.ribbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.wizard = new DevExpress.XtraWizard.WizardControl();
            this.welcomePage = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.sourcePage = new DevExpress.XtraWizard.WizardPage();
            this.groupLabel = new DevExpress.XtraEditors.LabelControl();
            this.groupComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.currentListRadio = new System.Windows.Forms.RadioButton();
            this.groupRadio = new System.Windows.Forms.RadioButton();
            this.allContactsRadio = new System.Windows.Forms.RadioButton();
            this.selectedContactsRadio = new System.Windows.Forms.RadioButton();
            this.instructionLabel = new DevExpress.XtraEditors.LabelControl();
            this.completionPage = new DevExpress.XtraWizard.CompletionWizardPage();
            this.optionsPage = new DevExpress.XtraWizard.WizardPage();
            this.groupHintLabel = new System.Windows.Forms.Label();
            this.optionsGroup = new DevExpress.XtraEditors.GroupControl();
            this.dataLayout = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.sendButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.addButton = new DevExpress.XtraEditors.SimpleButton();
            this.removeButton = new DevExpress.XtraEditors.SimpleButton();
            this.moveUpButton = new DevExpress.XtraEditors.SimpleButton();
            this.moveDownButton = new DevExpress.XtraEditors.SimpleButton();
            this.contactsGrid2 = new DevExpress.XtraGrid.GridControl();
            this.contactsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.contactsGrid = new DevExpress.XtraGrid.GridControl();
            this.contactGrid = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rootLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emailItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.subjectItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.fieldsItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.groupItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.sendItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.statusItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.spacerItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.cancelItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.progressItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.actionButton = new DevExpress.XtraEditors.SimpleButton();
            this.infoLabel = new DevExpress.XtraEditors.LabelControl();
            this.searchEdit = new DevExpress.XtraEditors.TextEdit();
            this.groupPage = new DevExpress.XtraWizard.WizardPage();
            this.contactsPanel = new System.Windows.Forms.Panel();
            this.busyLabel = new System.Windows.Forms.Label();
            this.detailLabel = new DevExpress.XtraEditors.LabelControl();
            this.groupContactsGrid = new DevExpress.XtraGrid.GridControl();
            this.groupContactsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.recipientCountLabel = new DevExpress.XtraEditors.LabelControl();
            this.previewLabel = new DevExpress.XtraEditors.LabelControl();
            this.messageLabel = new DevExpress.XtraEditors.LabelControl();
            this.finishPage = new DevExpress.XtraWizard.WizardPage();
            this.progressBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.logMemo = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wizard)).BeginInit();
            this.wizard.SuspendLayout();
            this.sourcePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupComboBox.Properties)).BeginInit();
            this.optionsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionsGroup)).BeginInit();
            this.optionsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayout)).BeginInit();
            this.dataLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contactsGrid2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rootLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subjectItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldsItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spacerItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchEdit.Properties)).BeginInit();
            this.groupPage.SuspendLayout();
            this.contactsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupContactsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupContactsGridView)).BeginInit();
            this.finishPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logMemo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonPage
            // 
            this.ribbonPage.Name = "ribbonPage";
            this.ribbonPage.Text = "ribbonPage";
            // 
            // ribbonControl
            // 
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 1;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2013;
            this.ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowCategoryInCaption = false;
            this.ribbonControl.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl.ShowQatLocationSelector = false;
            this.ribbonControl.ShowToolbarCustomizeItem = false;
            this.ribbonControl.Size = new System.Drawing.Size(904, 27);
            this.ribbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // wizard
            // 
            this.wizard.Controls.Add(this.welcomePage);
            this.wizard.Controls.Add(this.sourcePage);
            this.wizard.Controls.Add(this.completionPage);
            this.wizard.Controls.Add(this.optionsPage);
            this.wizard.Controls.Add(this.groupPage);
            this.wizard.Controls.Add(this.finishPage);
            this.wizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizard.Location = new System.Drawing.Point(0, 27);
            this.wizard.Name = "wizard";
            this.wizard.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomePage,
            this.sourcePage,
            this.optionsPage,
            this.groupPage,
            this.finishPage,
            this.completionPage});
            this.wizard.Size = new System.Drawing.Size(904, 765);
            this.wizard.UseCancelButton = false;
            this.wizard.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.HandlePageChanged);
            this.wizard.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.ValidatePageChanging);
            this.wizard.CancelClick += new System.ComponentModel.CancelEventHandler(this.HandleWizardCancel);
            // 
            // welcomePage
            // 
            this.welcomePage.Name = "welcomePage";
            this.welcomePage.Size = new System.Drawing.Size(687, 632);
            this.welcomePage.Visible = false;
            // 
            // sourcePage
            // 
            this.sourcePage.Controls.Add(this.groupLabel);
            this.sourcePage.Controls.Add(this.groupComboBox);
            this.sourcePage.Controls.Add(this.currentListRadio);
            this.sourcePage.Controls.Add(this.groupRadio);
            this.sourcePage.Controls.Add(this.allContactsRadio);
            this.sourcePage.Controls.Add(this.selectedContactsRadio);
            this.sourcePage.Controls.Add(this.instructionLabel);
            this.sourcePage.DescriptionText = "";
            this.sourcePage.Name = "sourcePage";
            this.sourcePage.Size = new System.Drawing.Size(872, 620);
            this.sourcePage.Text = "Step 8";
            this.sourcePage.Click += new System.EventHandler(this.HandleFormLoad);
            // 
            // groupLabel
            // 
            this.groupLabel.Location = new System.Drawing.Point(280, 104);
            this.groupLabel.Name = "groupLabel";
            this.groupLabel.Size = new System.Drawing.Size(49, 13);
            this.groupLabel.TabIndex = 5;
            this.groupLabel.Text = "Value First";
            this.groupLabel.Visible = false;
            // 
            // groupComboBox
            // 
            this.groupComboBox.Location = new System.Drawing.Point(143, 101);
            this.groupComboBox.MenuManager = this.ribbonControl;
            this.groupComboBox.Name = "groupComboBox";
            this.groupComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.groupComboBox.Properties.Sorted = true;
            this.groupComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.groupComboBox.Size = new System.Drawing.Size(364, 20);
            this.groupComboBox.TabIndex = 4;
            // 
            // currentListRadio
            // 
            this.currentListRadio.AutoSize = true;
            this.currentListRadio.Location = new System.Drawing.Point(17, 78);
            this.currentListRadio.Name = "currentListRadio";
            this.currentListRadio.Size = new System.Drawing.Size(294, 17);
            this.currentListRadio.TabIndex = 1;
            this.currentListRadio.Text = "However If the date is not in CCYY-MM-DD then proceed";
            this.currentListRadio.UseVisualStyleBackColor = true;
            this.currentListRadio.CheckedChanged += new System.EventHandler(this.UpdateWizardPages);
            // 
            // groupRadio
            // 
            this.groupRadio.AutoSize = true;
            this.groupRadio.Location = new System.Drawing.Point(17, 101);
            this.groupRadio.Name = "groupRadio";
            this.groupRadio.Size = new System.Drawing.Size(120, 17);
            this.groupRadio.TabIndex = 2;
            this.groupRadio.Text = "By First Contact";
            this.groupRadio.UseVisualStyleBackColor = true;
            this.groupRadio.CheckedChanged += new System.EventHandler(this.LoadGroupContacts);
            // 
            // allContactsRadio
            // 
            this.allContactsRadio.AutoSize = true;
            this.allContactsRadio.Location = new System.Drawing.Point(17, 124);
            this.allContactsRadio.Name = "allContactsRadio";
            this.allContactsRadio.Size = new System.Drawing.Size(82, 17);
            this.allContactsRadio.TabIndex = 3;
            this.allContactsRadio.Text = "By Last Email";
            this.allContactsRadio.UseVisualStyleBackColor = true;
            this.allContactsRadio.CheckedChanged += new System.EventHandler(this.UpdateWizardPages);
            // 
            // selectedContactsRadio
            // 
            this.selectedContactsRadio.AutoSize = true;
            this.selectedContactsRadio.Checked = true;
            this.selectedContactsRadio.Location = new System.Drawing.Point(17, 55);
            this.selectedContactsRadio.Name = "selectedContactsRadio";
            this.selectedContactsRadio.Size = new System.Drawing.Size(112, 17);
            this.selectedContactsRadio.TabIndex = 0;
            this.selectedContactsRadio.TabStop = true;
            this.selectedContactsRadio.Text = "Proceed Anyway";
            this.selectedContactsRadio.UseVisualStyleBackColor = true;
            this.selectedContactsRadio.CheckedChanged += new System.EventHandler(this.UpdateWizardPages);
            // 
            // instructionLabel
            // 
            this.instructionLabel.Location = new System.Drawing.Point(17, 15);
            this.instructionLabel.Name = "instructionLabel";
            this.instructionLabel.Size = new System.Drawing.Size(314, 13);
            this.instructionLabel.TabIndex = 0;
            this.instructionLabel.Text = "4. Value of Sent-Through:";
            // 
            // completionPage
            // 
            this.completionPage.FinishText = "";
            this.completionPage.Name = "completionPage";
            this.completionPage.Size = new System.Drawing.Size(687, 655);
            this.completionPage.Text = "";
            // 
            // optionsPage
            // 
            this.optionsPage.Controls.Add(this.groupHintLabel);
            this.optionsPage.Controls.Add(this.optionsGroup);
            this.optionsPage.Controls.Add(this.actionButton);
            this.optionsPage.Controls.Add(this.infoLabel);
            this.optionsPage.Controls.Add(this.searchEdit);
            this.optionsPage.DescriptionText = "";
            this.optionsPage.Name = "optionsPage";
            this.optionsPage.Size = new System.Drawing.Size(872, 620);
            this.optionsPage.Text = "Step 7";
            // 
            // groupHintLabel
            // 
            this.groupHintLabel.AutoSize = true;
            this.groupHintLabel.Location = new System.Drawing.Point(153, 277);
            this.groupHintLabel.Name = "groupHintLabel";
            this.groupHintLabel.Size = new System.Drawing.Size(56, 13);
            this.groupHintLabel.TabIndex = 10;
            this.groupHintLabel.Text = "Value First";
            this.groupHintLabel.Visible = false;
            // 
            // optionsGroup
            // 
            this.optionsGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.optionsGroup.Controls.Add(this.dataLayout);
            this.optionsGroup.Location = new System.Drawing.Point(10, 60);
            this.optionsGroup.Name = "optionsGroup";
            this.optionsGroup.Size = new System.Drawing.Size(839, 546);
            this.optionsGroup.TabIndex = 9;
            this.optionsGroup.Text = "Optins to send emails";
            // 
            // dataLayout
            // 
            this.dataLayout.Controls.Add(this.sendButton);
            this.dataLayout.Controls.Add(this.cancelButton);
            this.dataLayout.Controls.Add(this.addButton);
            this.dataLayout.Controls.Add(this.removeButton);
            this.dataLayout.Controls.Add(this.moveUpButton);
            this.dataLayout.Controls.Add(this.moveDownButton);
            this.dataLayout.Controls.Add(this.contactsGrid2);
            this.dataLayout.Controls.Add(this.contactsGrid);
            this.dataLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataLayout.Location = new System.Drawing.Point(2, 20);
            this.dataLayout.Name = "dataLayout";
            this.dataLayout.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1048, 408, 650, 400);
            this.dataLayout.OptionsView.UseDefaultDragAndDropRendering = false;
            this.dataLayout.Root = this.rootLayoutGroup;
            this.dataLayout.Size = new System.Drawing.Size(835, 524);
            this.dataLayout.TabIndex = 6;
            this.dataLayout.Text = "dataLayout";
            // 
            // sendButton
            // 
            this.sendButton.Location = new System.Drawing.Point(196, 490);
            this.sendButton.Name = "sendButton";
            this.sendButton.Size = new System.Drawing.Size(181, 22);
            this.sendButton.StyleController = this.dataLayout;
            this.sendButton.TabIndex = 9;
            this.sendButton.Text = "Check Send Mail validation (not added or duplicated emails)";
            this.sendButton.Click += new System.EventHandler(this.OnNextPage);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(12, 490);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(180, 22);
            this.cancelButton.StyleController = this.dataLayout;
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "Export Selected Lead-Activity Pairs as CSV";
            this.cancelButton.Click += new System.EventHandler(this.OnPreviousPage);
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(381, 90);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(30, 22);
            this.addButton.StyleController = this.dataLayout;
            this.addButton.TabIndex = 6;
            this.addButton.Text = "+";
            this.addButton.Click += new System.EventHandler(this.ProcessSelectedContacts);
            // 
            // removeButton
            // 
            this.removeButton.Location = new System.Drawing.Point(381, 64);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(30, 22);
            this.removeButton.StyleController = this.dataLayout;
            this.removeButton.TabIndex = 6;
            this.removeButton.Text = "< <";
            this.removeButton.Click += new System.EventHandler(this.AddAllContacts);
            // 
            // moveUpButton
            // 
            this.moveUpButton.Location = new System.Drawing.Point(381, 38);
            this.moveUpButton.Name = "moveUpButton";
            this.moveUpButton.Size = new System.Drawing.Size(30, 22);
            this.moveUpButton.StyleController = this.dataLayout;
            this.moveUpButton.TabIndex = 6;
            this.moveUpButton.Text = "<";
            this.moveUpButton.Click += new System.EventHandler(this.CollectGridRows);
            // 
            // moveDownButton
            // 
            this.moveDownButton.Location = new System.Drawing.Point(381, 12);
            this.moveDownButton.Name = "moveDownButton";
            this.moveDownButton.Size = new System.Drawing.Size(30, 22);
            this.moveDownButton.StyleController = this.dataLayout;
            this.moveDownButton.TabIndex = 6;
            this.moveDownButton.Text = ">";
            this.moveDownButton.Click += new System.EventHandler(this.CollectSelectedContacts);
            // 
            // contactsGrid2
            // 
            this.contactsGrid2.Location = new System.Drawing.Point(415, 12);
            this.contactsGrid2.MainView = this.contactsGridView;
            this.contactsGrid2.MenuManager = this.ribbonControl;
            this.contactsGrid2.Name = "contactsGrid2";
            this.contactsGrid2.Size = new System.Drawing.Size(408, 500);
            this.contactsGrid2.TabIndex = 5;
            this.contactsGrid2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.contactsGridView});
            // 
            // contactsGridView
            // 
            this.contactsGridView.GridControl = this.contactsGrid2;
            this.contactsGridView.Name = "contactsGridView";
            this.contactsGridView.OptionsBehavior.ReadOnly = true;
            this.contactsGridView.OptionsCustomization.AllowGroup = false;
            this.contactsGridView.OptionsMenu.EnableColumnMenu = false;
            this.contactsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.contactsGridView.OptionsSelection.MultiSelect = true;
            this.contactsGridView.OptionsView.ColumnAutoWidth = false;
            this.contactsGridView.OptionsView.ShowGroupPanel = false;
            // 
            // contactsGrid
            // 
            this.contactsGrid.Location = new System.Drawing.Point(12, 12);
            this.contactsGrid.MainView = this.contactGrid;
            this.contactsGrid.MenuManager = this.ribbonControl;
            this.contactsGrid.Name = "contactsGrid";
            this.contactsGrid.Size = new System.Drawing.Size(365, 474);
            this.contactsGrid.TabIndex = 4;
            this.contactsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.contactGrid});
            // 
            // contactGrid
            // 
            this.contactGrid.GridControl = this.contactsGrid;
            this.contactGrid.Name = "contactGrid";
            this.contactGrid.OptionsBehavior.ReadOnly = true;
            this.contactGrid.OptionsCustomization.AllowGroup = false;
            this.contactGrid.OptionsMenu.EnableColumnMenu = false;
            this.contactGrid.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.contactGrid.OptionsSelection.MultiSelect = true;
            this.contactGrid.OptionsView.ColumnAutoWidth = false;
            this.contactGrid.OptionsView.ShowGroupPanel = false;
            // 
            // rootLayoutGroup
            // 
            this.rootLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.rootLayoutGroup.GroupBordersVisible = false;
            this.rootLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emailItem,
            this.subjectItem,
            this.fieldsItem,
            this.groupItem,
            this.sendItem,
            this.statusItem,
            this.spacerItem,
            this.cancelItem,
            this.progressItem});
            this.rootLayoutGroup.Name = "Root";
            this.rootLayoutGroup.Size = new System.Drawing.Size(835, 524);
            this.rootLayoutGroup.TextVisible = false;
            // 
            // emailItem
            // 
            this.emailItem.Control = this.contactsGrid;
            this.emailItem.Location = new System.Drawing.Point(0, 0);
            this.emailItem.Name = "emailItem";
            this.emailItem.Size = new System.Drawing.Size(369, 478);
            this.emailItem.TextSize = new System.Drawing.Size(0, 0);
            this.emailItem.TextVisible = false;
            // 
            // subjectItem
            // 
            this.subjectItem.Control = this.contactsGrid2;
            this.subjectItem.Location = new System.Drawing.Point(403, 0);
            this.subjectItem.Name = "subjectItem";
            this.subjectItem.Size = new System.Drawing.Size(412, 504);
            this.subjectItem.TextSize = new System.Drawing.Size(0, 0);
            this.subjectItem.TextVisible = false;
            // 
            // fieldsItem
            // 
            this.fieldsItem.Control = this.moveDownButton;
            this.fieldsItem.Location = new System.Drawing.Point(369, 0);
            this.fieldsItem.MaxSize = new System.Drawing.Size(34, 26);
            this.fieldsItem.MinSize = new System.Drawing.Size(34, 26);
            this.fieldsItem.Name = "fieldsItem";
            this.fieldsItem.Size = new System.Drawing.Size(34, 26);
            this.fieldsItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.fieldsItem.TextSize = new System.Drawing.Size(0, 0);
            this.fieldsItem.TextVisible = false;
            // 
            // groupItem
            // 
            this.groupItem.Control = this.moveUpButton;
            this.groupItem.Location = new System.Drawing.Point(369, 26);
            this.groupItem.Name = "groupItem";
            this.groupItem.Size = new System.Drawing.Size(34, 26);
            this.groupItem.TextSize = new System.Drawing.Size(0, 0);
            this.groupItem.TextVisible = false;
            // 
            // sendItem
            // 
            this.sendItem.Control = this.removeButton;
            this.sendItem.Location = new System.Drawing.Point(369, 52);
            this.sendItem.Name = "sendItem";
            this.sendItem.Size = new System.Drawing.Size(34, 26);
            this.sendItem.TextSize = new System.Drawing.Size(0, 0);
            this.sendItem.TextVisible = false;
            // 
            // statusItem
            // 
            this.statusItem.Control = this.addButton;
            this.statusItem.Location = new System.Drawing.Point(369, 78);
            this.statusItem.Name = "statusItem";
            this.statusItem.Size = new System.Drawing.Size(34, 26);
            this.statusItem.TextSize = new System.Drawing.Size(0, 0);
            this.statusItem.TextVisible = false;
            // 
            // spacerItem
            // 
            this.spacerItem.AllowHotTrack = false;
            this.spacerItem.Location = new System.Drawing.Point(369, 104);
            this.spacerItem.MaxSize = new System.Drawing.Size(34, 374);
            this.spacerItem.MinSize = new System.Drawing.Size(34, 374);
            this.spacerItem.Name = "spacerItem";
            this.spacerItem.Size = new System.Drawing.Size(34, 400);
            this.spacerItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.spacerItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // cancelItem
            // 
            this.cancelItem.Control = this.cancelButton;
            this.cancelItem.Location = new System.Drawing.Point(0, 478);
            this.cancelItem.Name = "cancelItem";
            this.cancelItem.Size = new System.Drawing.Size(184, 26);
            this.cancelItem.TextSize = new System.Drawing.Size(0, 0);
            this.cancelItem.TextVisible = false;
            // 
            // progressItem
            // 
            this.progressItem.Control = this.sendButton;
            this.progressItem.Location = new System.Drawing.Point(184, 478);
            this.progressItem.Name = "progressItem";
            this.progressItem.Size = new System.Drawing.Size(185, 26);
            this.progressItem.TextSize = new System.Drawing.Size(0, 0);
            this.progressItem.TextVisible = false;
            // 
            // actionButton
            // 
            this.actionButton.Location = new System.Drawing.Point(612, 18);
            this.actionButton.Name = "actionButton";
            this.actionButton.Size = new System.Drawing.Size(61, 23);
            this.actionButton.TabIndex = 2;
            this.actionButton.Text = "Refresh";
            this.actionButton.Click += new System.EventHandler(this.RefreshList);
            // 
            // infoLabel
            // 
            this.infoLabel.Location = new System.Drawing.Point(10, 23);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(162, 13);
            this.infoLabel.TabIndex = 1;
            this.infoLabel.Text = "6. List of contacts with notification.";
            // 
            // searchEdit
            // 
            this.searchEdit.Location = new System.Drawing.Point(178, 20);
            this.searchEdit.MenuManager = this.ribbonControl;
            this.searchEdit.Name = "searchEdit";
            this.searchEdit.Size = new System.Drawing.Size(428, 20);
            this.searchEdit.TabIndex = 0;
            this.searchEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandleEnterKey);
            // 
            // groupPage
            // 
            this.groupPage.Controls.Add(this.contactsPanel);
            this.groupPage.Controls.Add(this.previewLabel);
            this.groupPage.Controls.Add(this.messageLabel);
            this.groupPage.DescriptionText = "";
            this.groupPage.Name = "groupPage";
            this.groupPage.Size = new System.Drawing.Size(872, 620);
            this.groupPage.Text = "Step 3";
            // 
            // contactsPanel
            // 
            this.contactsPanel.Controls.Add(this.busyLabel);
            this.contactsPanel.Controls.Add(this.detailLabel);
            this.contactsPanel.Controls.Add(this.groupContactsGrid);
            this.contactsPanel.Controls.Add(this.recipientCountLabel);
            this.contactsPanel.Location = new System.Drawing.Point(3, 62);
            this.contactsPanel.Name = "contactsPanel";
            this.contactsPanel.Size = new System.Drawing.Size(866, 555);
            this.contactsPanel.TabIndex = 12;
            // 
            // busyLabel
            // 
            this.busyLabel.AutoSize = true;
            this.busyLabel.Location = new System.Drawing.Point(398, 313);
            this.busyLabel.Name = "busyLabel";
            this.busyLabel.Size = new System.Drawing.Size(56, 13);
            this.busyLabel.TabIndex = 10;
            this.busyLabel.Text = "Value First";
            // 
            // detailLabel
            // 
            this.detailLabel.Location = new System.Drawing.Point(3, 3);
            this.detailLabel.Name = "detailLabel";
            this.detailLabel.Size = new System.Drawing.Size(73, 13);
            this.detailLabel.TabIndex = 8;
            this.detailLabel.Text = "";
            // 
            // groupContactsGrid
            // 
            this.groupContactsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupContactsGrid.Location = new System.Drawing.Point(6, 40);
            this.groupContactsGrid.MainView = this.groupContactsGridView;
            this.groupContactsGrid.MenuManager = this.ribbonControl;
            this.groupContactsGrid.Name = "groupContactsGrid";
            this.groupContactsGrid.Size = new System.Drawing.Size(857, 512);
            this.groupContactsGrid.TabIndex = 6;
            this.groupContactsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.groupContactsGridView});
            // 
            // groupContactsGridView
            // 
            this.groupContactsGridView.GridControl = this.groupContactsGrid;
            this.groupContactsGridView.Name = "groupContactsGridView";
            this.groupContactsGridView.OptionsBehavior.ReadOnly = true;
            this.groupContactsGridView.OptionsCustomization.AllowGroup = false;
            this.groupContactsGridView.OptionsMenu.EnableColumnMenu = false;
            this.groupContactsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.groupContactsGridView.OptionsSelection.MultiSelect = true;
            this.groupContactsGridView.OptionsView.ColumnAutoWidth = false;
            this.groupContactsGridView.OptionsView.ShowGroupPanel = false;
            // 
            // recipientCountLabel
            // 
            this.recipientCountLabel.Location = new System.Drawing.Point(82, 3);
            this.recipientCountLabel.Name = "recipientCountLabel";
            this.recipientCountLabel.Size = new System.Drawing.Size(39, 13);
            this.recipientCountLabel.TabIndex = 9;
            this.recipientCountLabel.Text = "Step 8";
            // 
            // previewLabel
            // 
            this.previewLabel.Location = new System.Drawing.Point(3, 34);
            this.previewLabel.Name = "previewLabel";
            this.previewLabel.Size = new System.Drawing.Size(398, 13);
            this.previewLabel.TabIndex = 11;
            this.previewLabel.Text = "Select the Optins to send emails to, here all the next actions will happen.";
            // 
            // messageLabel
            // 
            this.messageLabel.Location = new System.Drawing.Point(3, 15);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(255, 13);
            this.messageLabel.TabIndex = 7;
            this.messageLabel.Text = "3. Please enter the start date in CCYY-MM-DD:";
            // 
            // finishPage
            // 
            this.finishPage.AllowBack = false;
            this.finishPage.AllowCancel = false;
            this.finishPage.AllowNext = false;
            this.finishPage.Controls.Add(this.progressBar);
            this.finishPage.Controls.Add(this.logMemo);
            this.finishPage.DescriptionText = "";
            this.finishPage.Name = "finishPage";
            this.finishPage.Size = new System.Drawing.Size(872, 620);
            this.finishPage.Text = "Step 2";
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.EditValue = 0;
            this.progressBar.Location = new System.Drawing.Point(3, 5);
            this.progressBar.MenuManager = this.ribbonControl;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(866, 12);
            this.progressBar.TabIndex = 2;
            // 
            // logMemo
            // 
            this.logMemo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.logMemo.Location = new System.Drawing.Point(3, 27);
            this.logMemo.MenuManager = this.ribbonControl;
            this.logMemo.Name = "logMemo";
            this.logMemo.Properties.ReadOnly = true;
            this.logMemo.Size = new System.Drawing.Size(866, 590);
            this.logMemo.TabIndex = 1;
            // 
            // SendEmailWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(904, 792);
            this.Controls.Add(this.wizard);
            this.Controls.Add(this.ribbonControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SendEmailWizard";
            this.Ribbon = this.ribbonControl;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Send Num of Emails to Contacts";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HandleFormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wizard)).EndInit();
            this.wizard.ResumeLayout(false);
            this.sourcePage.ResumeLayout(false);
            this.sourcePage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupComboBox.Properties)).EndInit();
            this.optionsPage.ResumeLayout(false);
            this.optionsPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionsGroup)).EndInit();
            this.optionsGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataLayout)).EndInit();
            this.dataLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contactsGrid2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rootLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subjectItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fieldsItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spacerItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchEdit.Properties)).EndInit();
            this.groupPage.ResumeLayout(false);
            this.groupPage.PerformLayout();
            this.contactsPanel.ResumeLayout(false);
            this.contactsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupContactsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupContactsGridView)).EndInit();
            this.finishPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logMemo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
