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
            this.loadingGroupsLabel = new DevExpress.XtraEditors.LabelControl();
            this.groupComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.currentListRadio = new System.Windows.Forms.RadioButton();
            this.groupRadio = new System.Windows.Forms.RadioButton();
            this.allContactsRadio = new System.Windows.Forms.RadioButton();
            this.selectedContactsRadio = new System.Windows.Forms.RadioButton();
            this.instructionLabel = new DevExpress.XtraEditors.LabelControl();
            this.completionPage = new DevExpress.XtraWizard.CompletionWizardPage();
            this.contactsPage = new DevExpress.XtraWizard.WizardPage();
            this.searchingLabel = new System.Windows.Forms.Label();
            this.optionsGroup = new DevExpress.XtraEditors.GroupControl();
            this.dataLayout = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.nextPageButton = new DevExpress.XtraEditors.SimpleButton();
            this.previousPageButton = new DevExpress.XtraEditors.SimpleButton();
            this.clearSelectedButton = new DevExpress.XtraEditors.SimpleButton();
            this.addAllButton = new DevExpress.XtraEditors.SimpleButton();
            this.removeSelectedButton = new DevExpress.XtraEditors.SimpleButton();
            this.addSelectedButton = new DevExpress.XtraEditors.SimpleButton();
            this.selectedContactsGrid = new DevExpress.XtraGrid.GridControl();
            this.selectedContactsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.contactsGrid = new DevExpress.XtraGrid.GridControl();
            this.contactsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rootLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.contactsGridItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.selectedContactsGridItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.addSelectedItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.removeSelectedItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.addAllItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.clearSelectedItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.spacerItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.previousPageItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.nextPageItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.refreshButton = new DevExpress.XtraEditors.SimpleButton();
            this.infoLabel = new DevExpress.XtraEditors.LabelControl();
            this.searchEdit = new DevExpress.XtraEditors.TextEdit();
            this.recipientsPage = new DevExpress.XtraWizard.WizardPage();
            this.contactsPanel = new System.Windows.Forms.Panel();
            this.busyLabel = new System.Windows.Forms.Label();
            this.detailLabel = new DevExpress.XtraEditors.LabelControl();
            this.recipientsGrid = new DevExpress.XtraGrid.GridControl();
            this.recipientsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.recipientCountLabel = new DevExpress.XtraEditors.LabelControl();
            this.previewLabel = new DevExpress.XtraEditors.LabelControl();
            this.messageLabel = new DevExpress.XtraEditors.LabelControl();
            this.sendingPage = new DevExpress.XtraWizard.WizardPage();
            this.progressBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.logMemo = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wizard)).BeginInit();
            this.wizard.SuspendLayout();
            this.sourcePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupComboBox.Properties)).BeginInit();
            this.contactsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionsGroup)).BeginInit();
            this.optionsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayout)).BeginInit();
            this.dataLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectedContactsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectedContactsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rootLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactsGridItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectedContactsGridItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addSelectedItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.removeSelectedItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addAllItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clearSelectedItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spacerItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.previousPageItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nextPageItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchEdit.Properties)).BeginInit();
            this.recipientsPage.SuspendLayout();
            this.contactsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recipientsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.recipientsGridView)).BeginInit();
            this.sendingPage.SuspendLayout();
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
            this.wizard.Controls.Add(this.contactsPage);
            this.wizard.Controls.Add(this.recipientsPage);
            this.wizard.Controls.Add(this.sendingPage);
            this.wizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizard.Location = new System.Drawing.Point(0, 27);
            this.wizard.Name = "wizard";
            this.wizard.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomePage,
            this.sourcePage,
            this.contactsPage,
            this.recipientsPage,
            this.sendingPage,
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
            this.sourcePage.Controls.Add(this.loadingGroupsLabel);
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
            this.sourcePage.Click += new System.EventHandler(this.HandleSourcePageClick);
            // 
            // loadingGroupsLabel
            // 
            this.loadingGroupsLabel.Location = new System.Drawing.Point(280, 104);
            this.loadingGroupsLabel.Name = "loadingGroupsLabel";
            this.loadingGroupsLabel.Size = new System.Drawing.Size(49, 13);
            this.loadingGroupsLabel.TabIndex = 5;
            this.loadingGroupsLabel.Text = "Value First";
            this.loadingGroupsLabel.Visible = false;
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
            this.groupRadio.CheckedChanged += new System.EventHandler(this.LoadGroups);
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
            // contactsPage
            // 
            this.contactsPage.Controls.Add(this.searchingLabel);
            this.contactsPage.Controls.Add(this.optionsGroup);
            this.contactsPage.Controls.Add(this.refreshButton);
            this.contactsPage.Controls.Add(this.infoLabel);
            this.contactsPage.Controls.Add(this.searchEdit);
            this.contactsPage.DescriptionText = "";
            this.contactsPage.Name = "contactsPage";
            this.contactsPage.Size = new System.Drawing.Size(872, 620);
            this.contactsPage.Text = "Step 7";
            // 
            // searchingLabel
            // 
            this.searchingLabel.AutoSize = true;
            this.searchingLabel.Location = new System.Drawing.Point(153, 277);
            this.searchingLabel.Name = "searchingLabel";
            this.searchingLabel.Size = new System.Drawing.Size(56, 13);
            this.searchingLabel.TabIndex = 10;
            this.searchingLabel.Text = "Value First";
            this.searchingLabel.Visible = false;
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
            this.dataLayout.Controls.Add(this.nextPageButton);
            this.dataLayout.Controls.Add(this.previousPageButton);
            this.dataLayout.Controls.Add(this.clearSelectedButton);
            this.dataLayout.Controls.Add(this.addAllButton);
            this.dataLayout.Controls.Add(this.removeSelectedButton);
            this.dataLayout.Controls.Add(this.addSelectedButton);
            this.dataLayout.Controls.Add(this.selectedContactsGrid);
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
            // nextPageButton
            // 
            this.nextPageButton.Location = new System.Drawing.Point(196, 490);
            this.nextPageButton.Name = "nextPageButton";
            this.nextPageButton.Size = new System.Drawing.Size(181, 22);
            this.nextPageButton.StyleController = this.dataLayout;
            this.nextPageButton.TabIndex = 9;
            this.nextPageButton.Text = "Check Send Mail validation (not added or duplicated emails)";
            this.nextPageButton.Click += new System.EventHandler(this.OnNextPage);
            // 
            // previousPageButton
            // 
            this.previousPageButton.Location = new System.Drawing.Point(12, 490);
            this.previousPageButton.Name = "previousPageButton";
            this.previousPageButton.Size = new System.Drawing.Size(180, 22);
            this.previousPageButton.StyleController = this.dataLayout;
            this.previousPageButton.TabIndex = 7;
            this.previousPageButton.Text = "Export Selected Lead-Activity Pairs as CSV";
            this.previousPageButton.Click += new System.EventHandler(this.OnPreviousPage);
            // 
            // clearSelectedButton
            // 
            this.clearSelectedButton.Location = new System.Drawing.Point(381, 90);
            this.clearSelectedButton.Name = "clearSelectedButton";
            this.clearSelectedButton.Size = new System.Drawing.Size(30, 22);
            this.clearSelectedButton.StyleController = this.dataLayout;
            this.clearSelectedButton.TabIndex = 6;
            this.clearSelectedButton.Text = "+";
            this.clearSelectedButton.Click += new System.EventHandler(this.ClearSelectedContacts);
            // 
            // addAllButton
            // 
            this.addAllButton.Location = new System.Drawing.Point(381, 64);
            this.addAllButton.Name = "addAllButton";
            this.addAllButton.Size = new System.Drawing.Size(30, 22);
            this.addAllButton.StyleController = this.dataLayout;
            this.addAllButton.TabIndex = 6;
            this.addAllButton.Text = "< <";
            this.addAllButton.Click += new System.EventHandler(this.AddAllContacts);
            // 
            // removeSelectedButton
            // 
            this.removeSelectedButton.Location = new System.Drawing.Point(381, 38);
            this.removeSelectedButton.Name = "removeSelectedButton";
            this.removeSelectedButton.Size = new System.Drawing.Size(30, 22);
            this.removeSelectedButton.StyleController = this.dataLayout;
            this.removeSelectedButton.TabIndex = 6;
            this.removeSelectedButton.Text = "<";
            this.removeSelectedButton.Click += new System.EventHandler(this.RemoveSelectedContacts);
            // 
            // addSelectedButton
            // 
            this.addSelectedButton.Location = new System.Drawing.Point(381, 12);
            this.addSelectedButton.Name = "addSelectedButton";
            this.addSelectedButton.Size = new System.Drawing.Size(30, 22);
            this.addSelectedButton.StyleController = this.dataLayout;
            this.addSelectedButton.TabIndex = 6;
            this.addSelectedButton.Text = ">";
            this.addSelectedButton.Click += new System.EventHandler(this.AddSelectedContacts);
            // 
            // selectedContactsGrid
            // 
            this.selectedContactsGrid.Location = new System.Drawing.Point(415, 12);
            this.selectedContactsGrid.MainView = this.selectedContactsGridView;
            this.selectedContactsGrid.MenuManager = this.ribbonControl;
            this.selectedContactsGrid.Name = "selectedContactsGrid";
            this.selectedContactsGrid.Size = new System.Drawing.Size(408, 500);
            this.selectedContactsGrid.TabIndex = 5;
            this.selectedContactsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.selectedContactsGridView});
            // 
            // selectedContactsGridView
            // 
            this.selectedContactsGridView.GridControl = this.selectedContactsGrid;
            this.selectedContactsGridView.Name = "selectedContactsGridView";
            this.selectedContactsGridView.OptionsBehavior.ReadOnly = true;
            this.selectedContactsGridView.OptionsCustomization.AllowGroup = false;
            this.selectedContactsGridView.OptionsMenu.EnableColumnMenu = false;
            this.selectedContactsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.selectedContactsGridView.OptionsSelection.MultiSelect = true;
            this.selectedContactsGridView.OptionsView.ColumnAutoWidth = false;
            this.selectedContactsGridView.OptionsView.ShowGroupPanel = false;
            // 
            // contactsGrid
            // 
            this.contactsGrid.Location = new System.Drawing.Point(12, 12);
            this.contactsGrid.MainView = this.contactsGridView;
            this.contactsGrid.MenuManager = this.ribbonControl;
            this.contactsGrid.Name = "contactsGrid";
            this.contactsGrid.Size = new System.Drawing.Size(365, 474);
            this.contactsGrid.TabIndex = 4;
            this.contactsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.contactsGridView});
            // 
            // contactsGridView
            // 
            this.contactsGridView.GridControl = this.contactsGrid;
            this.contactsGridView.Name = "contactsGridView";
            this.contactsGridView.OptionsBehavior.ReadOnly = true;
            this.contactsGridView.OptionsCustomization.AllowGroup = false;
            this.contactsGridView.OptionsMenu.EnableColumnMenu = false;
            this.contactsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.contactsGridView.OptionsSelection.MultiSelect = true;
            this.contactsGridView.OptionsView.ColumnAutoWidth = false;
            this.contactsGridView.OptionsView.ShowGroupPanel = false;
            // 
            // rootLayoutGroup
            // 
            this.rootLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.rootLayoutGroup.GroupBordersVisible = false;
            this.rootLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.contactsGridItem,
            this.selectedContactsGridItem,
            this.addSelectedItem,
            this.removeSelectedItem,
            this.addAllItem,
            this.clearSelectedItem,
            this.spacerItem,
            this.previousPageItem,
            this.nextPageItem});
            this.rootLayoutGroup.Name = "Root";
            this.rootLayoutGroup.Size = new System.Drawing.Size(835, 524);
            this.rootLayoutGroup.TextVisible = false;
            // 
            // contactsGridItem
            // 
            this.contactsGridItem.Control = this.contactsGrid;
            this.contactsGridItem.Location = new System.Drawing.Point(0, 0);
            this.contactsGridItem.Name = "contactsGridItem";
            this.contactsGridItem.Size = new System.Drawing.Size(369, 478);
            this.contactsGridItem.TextSize = new System.Drawing.Size(0, 0);
            this.contactsGridItem.TextVisible = false;
            // 
            // selectedContactsGridItem
            // 
            this.selectedContactsGridItem.Control = this.selectedContactsGrid;
            this.selectedContactsGridItem.Location = new System.Drawing.Point(403, 0);
            this.selectedContactsGridItem.Name = "selectedContactsGridItem";
            this.selectedContactsGridItem.Size = new System.Drawing.Size(412, 504);
            this.selectedContactsGridItem.TextSize = new System.Drawing.Size(0, 0);
            this.selectedContactsGridItem.TextVisible = false;
            // 
            // addSelectedItem
            // 
            this.addSelectedItem.Control = this.addSelectedButton;
            this.addSelectedItem.Location = new System.Drawing.Point(369, 0);
            this.addSelectedItem.MaxSize = new System.Drawing.Size(34, 26);
            this.addSelectedItem.MinSize = new System.Drawing.Size(34, 26);
            this.addSelectedItem.Name = "addSelectedItem";
            this.addSelectedItem.Size = new System.Drawing.Size(34, 26);
            this.addSelectedItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.addSelectedItem.TextSize = new System.Drawing.Size(0, 0);
            this.addSelectedItem.TextVisible = false;
            // 
            // removeSelectedItem
            // 
            this.removeSelectedItem.Control = this.removeSelectedButton;
            this.removeSelectedItem.Location = new System.Drawing.Point(369, 26);
            this.removeSelectedItem.Name = "removeSelectedItem";
            this.removeSelectedItem.Size = new System.Drawing.Size(34, 26);
            this.removeSelectedItem.TextSize = new System.Drawing.Size(0, 0);
            this.removeSelectedItem.TextVisible = false;
            // 
            // addAllItem
            // 
            this.addAllItem.Control = this.addAllButton;
            this.addAllItem.Location = new System.Drawing.Point(369, 52);
            this.addAllItem.Name = "addAllItem";
            this.addAllItem.Size = new System.Drawing.Size(34, 26);
            this.addAllItem.TextSize = new System.Drawing.Size(0, 0);
            this.addAllItem.TextVisible = false;
            // 
            // clearSelectedItem
            // 
            this.clearSelectedItem.Control = this.clearSelectedButton;
            this.clearSelectedItem.Location = new System.Drawing.Point(369, 78);
            this.clearSelectedItem.Name = "clearSelectedItem";
            this.clearSelectedItem.Size = new System.Drawing.Size(34, 26);
            this.clearSelectedItem.TextSize = new System.Drawing.Size(0, 0);
            this.clearSelectedItem.TextVisible = false;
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
            // previousPageItem
            // 
            this.previousPageItem.Control = this.previousPageButton;
            this.previousPageItem.Location = new System.Drawing.Point(0, 478);
            this.previousPageItem.Name = "previousPageItem";
            this.previousPageItem.Size = new System.Drawing.Size(184, 26);
            this.previousPageItem.TextSize = new System.Drawing.Size(0, 0);
            this.previousPageItem.TextVisible = false;
            // 
            // nextPageItem
            // 
            this.nextPageItem.Control = this.nextPageButton;
            this.nextPageItem.Location = new System.Drawing.Point(184, 478);
            this.nextPageItem.Name = "nextPageItem";
            this.nextPageItem.Size = new System.Drawing.Size(185, 26);
            this.nextPageItem.TextSize = new System.Drawing.Size(0, 0);
            this.nextPageItem.TextVisible = false;
            // 
            // refreshButton
            // 
            this.refreshButton.Location = new System.Drawing.Point(612, 18);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(61, 23);
            this.refreshButton.TabIndex = 2;
            this.refreshButton.Text = "Refresh";
            this.refreshButton.Click += new System.EventHandler(this.RefreshList);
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
            // recipientsPage
            // 
            this.recipientsPage.Controls.Add(this.contactsPanel);
            this.recipientsPage.Controls.Add(this.previewLabel);
            this.recipientsPage.Controls.Add(this.messageLabel);
            this.recipientsPage.DescriptionText = "";
            this.recipientsPage.Name = "recipientsPage";
            this.recipientsPage.Size = new System.Drawing.Size(872, 620);
            this.recipientsPage.Text = "Step 3";
            // 
            // contactsPanel
            // 
            this.contactsPanel.Controls.Add(this.busyLabel);
            this.contactsPanel.Controls.Add(this.detailLabel);
            this.contactsPanel.Controls.Add(this.recipientsGrid);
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
            // recipientsGrid
            // 
            this.recipientsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.recipientsGrid.Location = new System.Drawing.Point(6, 40);
            this.recipientsGrid.MainView = this.recipientsGridView;
            this.recipientsGrid.MenuManager = this.ribbonControl;
            this.recipientsGrid.Name = "recipientsGrid";
            this.recipientsGrid.Size = new System.Drawing.Size(857, 512);
            this.recipientsGrid.TabIndex = 6;
            this.recipientsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.recipientsGridView});
            // 
            // recipientsGridView
            // 
            this.recipientsGridView.GridControl = this.recipientsGrid;
            this.recipientsGridView.Name = "recipientsGridView";
            this.recipientsGridView.OptionsBehavior.ReadOnly = true;
            this.recipientsGridView.OptionsCustomization.AllowGroup = false;
            this.recipientsGridView.OptionsMenu.EnableColumnMenu = false;
            this.recipientsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.recipientsGridView.OptionsSelection.MultiSelect = true;
            this.recipientsGridView.OptionsView.ColumnAutoWidth = false;
            this.recipientsGridView.OptionsView.ShowGroupPanel = false;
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
            // sendingPage
            // 
            this.sendingPage.AllowBack = false;
            this.sendingPage.AllowCancel = false;
            this.sendingPage.AllowNext = false;
            this.sendingPage.Controls.Add(this.progressBar);
            this.sendingPage.Controls.Add(this.logMemo);
            this.sendingPage.DescriptionText = "";
            this.sendingPage.Name = "sendingPage";
            this.sendingPage.Size = new System.Drawing.Size(872, 620);
            this.sendingPage.Text = "Step 2";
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
            this.contactsPage.ResumeLayout(false);
            this.contactsPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionsGroup)).EndInit();
            this.optionsGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataLayout)).EndInit();
            this.dataLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selectedContactsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectedContactsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rootLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactsGridItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectedContactsGridItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addSelectedItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.removeSelectedItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addAllItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clearSelectedItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spacerItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.previousPageItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nextPageItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchEdit.Properties)).EndInit();
            this.recipientsPage.ResumeLayout(false);
            this.recipientsPage.PerformLayout();
            this.contactsPanel.ResumeLayout(false);
            this.contactsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recipientsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.recipientsGridView)).EndInit();
            this.sendingPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logMemo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
