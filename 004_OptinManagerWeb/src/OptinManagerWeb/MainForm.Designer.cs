using DevExpress.XtraBars;
using MailManager4Act.Config;
using MailManager4Act.Lang;
using Mailmerge4Act.Plugin;
using CalraRen.ActPlugin;
using OptinManagerWeb.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OptinManagerWeb
{
    public partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.Ribbon.RibbonPage optinsRibbonPage;
        private DevExpress.XtraBars.BarButtonItem preferencesBarButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private System.Windows.Forms.MenuStrip mainMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem viewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowMenuItem;
        private System.Windows.Forms.ToolStripMenuItem messageWindowMenuItem;
        private DevExpress.XtraBars.FormAssistant formAssistant;
        private System.Windows.Forms.ToolStripMenuItem pluginsOptionsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem apiConnectionSettingsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendEmailMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsMenuItem;
        private System.Windows.Forms.ToolStripSeparator pluginsSeparator;
        private System.Windows.Forms.ToolStrip mainToolStrip;
        private System.Windows.Forms.ToolStripButton fixConversionButton;
        private DevExpress.XtraEditors.MemoEdit statusLogMemo;
        private DevExpress.XtraEditors.LabelControl statusLogLabel;
        private System.Windows.Forms.ToolStripMenuItem adminLoginMenuItem;
        private System.Windows.Forms.ToolStripSeparator sendEmailSeparator;
        private System.Windows.Forms.ToolStripMenuItem templateEditorMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkUpdatesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem processLeadSourceMenuItem;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.viewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.messageWindowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optinsRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.preferencesBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.pluginsOptionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.apiConnectionSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendEmailMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pluginsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.formAssistant = new DevExpress.XtraBars.FormAssistant();
            this.mainToolStrip = new System.Windows.Forms.ToolStrip();
            this.fixConversionButton = new System.Windows.Forms.ToolStripButton();
            this.statusLogMemo = new DevExpress.XtraEditors.MemoEdit();
            this.statusLogLabel = new DevExpress.XtraEditors.LabelControl();
            this.adminLoginMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendEmailSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.templateEditorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkUpdatesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.processLeadSourceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            this.mainMenuStrip.SuspendLayout();
            this.mainToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusLogMemo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // viewMenuItem
            // 
            this.viewMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshMenuItem});
            this.viewMenuItem.Name = "viewMenuItem";
            this.viewMenuItem.Size = new System.Drawing.Size(37, 20);
            this.viewMenuItem.Text = "View";
            // 
            // refreshMenuItem
            // 
            this.refreshMenuItem.Name = "refreshMenuItem";
            this.refreshMenuItem.Size = new System.Drawing.Size(92, 22);
            this.refreshMenuItem.Text = "Refresh";
            this.refreshMenuItem.Click += new System.EventHandler(this.ExitApplication);
            // 
            // windowMenuItem
            // 
            this.windowMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.messageWindowMenuItem});
            this.windowMenuItem.Name = "windowMenuItem";
            this.windowMenuItem.Size = new System.Drawing.Size(52, 20);
            this.windowMenuItem.Text = "Window";
            // 
            // messageWindowMenuItem
            // 
            this.messageWindowMenuItem.Name = "messageWindowMenuItem";
            this.messageWindowMenuItem.Size = new System.Drawing.Size(190, 22);
            this.messageWindowMenuItem.Text = "Message Window";
            // 
            // optinsRibbonPage
            // 
            this.optinsRibbonPage.Name = "Optins";
            this.optinsRibbonPage.Text = "Optins";
            // 
            // preferencesBarButtonItem
            // 
            this.preferencesBarButtonItem.Caption = "Preferences";
            this.preferencesBarButtonItem.Id = 2;
            this.preferencesBarButtonItem.Name = "Preferences";
            // 
            // ribbonControl
            // 
            this.ribbonControl.AllowCustomization = true;
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.preferencesBarButtonItem});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 3;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.OptionsStubGlyphs.VerticalAlignment = System.Drawing.StringAlignment.Near;
            this.ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowCategoryInCaption = false;
            this.ribbonControl.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowItemCaptionsInPageHeader = true;
            this.ribbonControl.ShowItemCaptionsInQAT = true;
            this.ribbonControl.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl.ShowQatLocationSelector = false;
            this.ribbonControl.ShowToolbarCustomizeItem = false;
            this.ribbonControl.Size = new System.Drawing.Size(714, 27);
            this.ribbonControl.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewMenuItem,
            this.adminLoginMenuItem,
            this.pluginsOptionsMenuItem,
            this.windowMenuItem});
            this.mainMenuStrip.Location = new System.Drawing.Point(0, 27);
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.Size = new System.Drawing.Size(714, 24);
            this.mainMenuStrip.TabIndex = 1;
            this.mainMenuStrip.Text = "mainMenuStrip";
            // 
            // pluginsOptionsMenuItem
            // 
            this.pluginsOptionsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sendEmailMenuItem,
            this.checkUpdatesMenuItem,
            this.aboutMenuItem,
            this.pluginsSeparator,
            this.apiConnectionSettingsMenuItem});
            this.pluginsOptionsMenuItem.Name = "pluginsOptionsMenuItem";
            this.pluginsOptionsMenuItem.Size = new System.Drawing.Size(120, 20);
            this.pluginsOptionsMenuItem.Text = "Plug-Ins Options";
            // 
            // apiConnectionSettingsMenuItem
            // 
            this.apiConnectionSettingsMenuItem.Name = "apiConnectionSettingsMenuItem";
            this.apiConnectionSettingsMenuItem.Size = new System.Drawing.Size(186, 22);
            this.apiConnectionSettingsMenuItem.Text = "API Connection Settings";
            this.apiConnectionSettingsMenuItem.Click += new System.EventHandler(this.ShowSettingsForm);
            // 
            // sendEmailMenuItem
            // 
            this.sendEmailMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsMenuItem,
            this.sendEmailSeparator,
            this.templateEditorMenuItem});
            this.sendEmailMenuItem.Name = "sendEmailMenuItem";
            this.sendEmailMenuItem.Size = new System.Drawing.Size(186, 22);
            this.sendEmailMenuItem.Text = "Send Email";
            // 
            // optionsMenuItem
            // 
            this.optionsMenuItem.Name = "optionsMenuItem";
            this.optionsMenuItem.Size = new System.Drawing.Size(178, 22);
            this.optionsMenuItem.Text = "Options";
            this.optionsMenuItem.Click += new System.EventHandler(this.ShowSendEmailWizard);
            // 
            // pluginsSeparator
            // 
            this.pluginsSeparator.Name = "pluginsSeparator";
            this.pluginsSeparator.Size = new System.Drawing.Size(183, 6);
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fixConversionButton});
            this.mainToolStrip.Location = new System.Drawing.Point(0, 51);
            this.mainToolStrip.Name = "toolStrip1";
            this.mainToolStrip.Size = new System.Drawing.Size(714, 25);
            this.mainToolStrip.TabIndex = 5;
            this.mainToolStrip.Text = "toolStrip1";
            // 
            // fixConversionButton
            // 
            this.fixConversionButton.Image = ((System.Drawing.Image)(resources.GetObject("fixConversionButton.Image")));
            this.fixConversionButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fixConversionButton.Name = "fixConversionButton";
            this.fixConversionButton.Size = new System.Drawing.Size(155, 22);
            this.fixConversionButton.Text = "Fix Conversion Problems";
            this.fixConversionButton.Click += new System.EventHandler(this.RefreshConnection);
            // 
            // statusLogMemo
            // 
            this.statusLogMemo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.statusLogMemo.Location = new System.Drawing.Point(12, 132);
            this.statusLogMemo.MenuManager = this.ribbonControl;
            this.statusLogMemo.Name = "statusLogMemo";
            this.statusLogMemo.Properties.ReadOnly = true;
            this.statusLogMemo.Size = new System.Drawing.Size(690, 256);
            this.statusLogMemo.TabIndex = 2;
            // 
            // statusLogLabel
            // 
            this.statusLogLabel.Location = new System.Drawing.Point(12, 113);
            this.statusLogLabel.Name = "statusLogLabel";
            this.statusLogLabel.Size = new System.Drawing.Size(48, 13);
            this.statusLogLabel.TabIndex = 0;
            this.statusLogLabel.Text = "Status log";
            // 
            // adminLoginMenuItem
            // 
            this.adminLoginMenuItem.Name = "adminLoginMenuItem";
            this.adminLoginMenuItem.Size = new System.Drawing.Size(106, 20);
            this.adminLoginMenuItem.Text = "Admin Login Tool";
            this.adminLoginMenuItem.Click += new System.EventHandler(this.ShowConnectionForm);
            // 
            // sendEmailSeparator
            // 
            this.sendEmailSeparator.Name = "sendEmailSeparator";
            this.sendEmailSeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // templateEditorMenuItem
            // 
            this.templateEditorMenuItem.Name = "templateEditorMenuItem";
            this.templateEditorMenuItem.Size = new System.Drawing.Size(178, 22);
            this.templateEditorMenuItem.Text = "Merge Template Editor";
            this.templateEditorMenuItem.Click += new System.EventHandler(this.ShowTemplateEditor);
            // 
            // aboutMenuItem
            // 
            this.aboutMenuItem.Name = "aboutMenuItem";
            this.aboutMenuItem.Size = new System.Drawing.Size(186, 22);
            this.aboutMenuItem.Text = "About...";
            this.aboutMenuItem.Click += new System.EventHandler(this.UpdateMenuItem_Click);
            // 
            // checkUpdatesMenuItem
            // 
            this.checkUpdatesMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.processLeadSourceMenuItem});
            this.checkUpdatesMenuItem.Name = "checkUpdatesMenuItem";
            this.checkUpdatesMenuItem.Size = new System.Drawing.Size(186, 22);
            this.checkUpdatesMenuItem.Text = "Check for updates...";
            // 
            // processLeadSourceMenuItem
            // 
            this.processLeadSourceMenuItem.Name = "processLeadSourceMenuItem";
            this.processLeadSourceMenuItem.Size = new System.Drawing.Size(191, 22);
            this.processLeadSourceMenuItem.Text = "Process Lead Source";
            this.processLeadSourceMenuItem.Click += new System.EventHandler(this.ProcessLeadSource);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 404);
            this.Controls.Add(this.statusLogLabel);
            this.Controls.Add(this.statusLogMemo);
            this.Controls.Add(this.mainToolStrip);
            this.Controls.Add(this.mainMenuStrip);
            this.Controls.Add(this.ribbonControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mainMenuStrip;
            this.Name = "MainForm";
            this.Ribbon = this.ribbonControl;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Plug-Ins Options";
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusLogMemo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
