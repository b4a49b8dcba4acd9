/*
 * A dialog that edits the opt-in e-mail. On Load it fills the template box from TemplateHelper and
 * the subject, closing and link text from the ConfigurationItem passed in, and it lists the
 * display names of the contact fields. Insert field, by button or by double-click, puts the
 * selected name in angle brackets at the caret. Save writes the template as UTF-8 to a file under
 * the roaming application data folder, copies the three texts back into that same
 * ConfigurationItem, saves it and closes with OK. Any error is shown in a message box and the
 * dialog stays open.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AWAI.Framework;
using AWAI.Framework.Classes;
using DevExpress.XtraEditors;
using MailManager4Act.Config;
using MailManager4Act.Lang;
using OptinManagerWeb.Classes;

namespace OptinManagerWeb.Forms
{
    /// <summary>
    /// Merge Template Editor: the opt-in e-mail's template, subject, closing text and link text.
    /// </summary>
    public class TemplateEditorForm : Form
    {
        private readonly AWAIFramework _api;
        /// <summary>
        /// This is the caller's object: Save changes its texts in place, so the caller sees them
        /// even if saving the configuration then fails.
        /// </summary>
        private readonly ConfigurationItem _config;

        public TemplateEditorForm(AWAIFramework api, ConfigurationItem config)
        {
            _api = api;
            _config = config;
            InitializeComponent();
        }

        private LabelControl subjectLabel;
        private TextEdit subjectEdit;
        private LabelControl templateLabel;
        private MemoEdit templateMemo;
        private LabelControl fieldsLabel;
        private ListBox fieldsList;
        private SimpleButton insertFieldButton;
        private LabelControl closingLabel;
        private MemoEdit closingMemo;
        private LabelControl hyperlinkLabel;
        private TextEdit hyperlinkEdit;
        private SimpleButton saveButton;
        private SimpleButton cancelButton;

        private void InitializeComponent()
        {
            this.subjectLabel = new LabelControl();
            this.subjectEdit = new TextEdit();
            this.templateLabel = new LabelControl();
            this.templateMemo = new MemoEdit();
            this.fieldsLabel = new LabelControl();
            this.fieldsList = new ListBox();
            this.insertFieldButton = new SimpleButton();
            this.closingLabel = new LabelControl();
            this.closingMemo = new MemoEdit();
            this.hyperlinkLabel = new LabelControl();
            this.hyperlinkEdit = new TextEdit();
            this.saveButton = new SimpleButton();
            this.cancelButton = new SimpleButton();
            this.SuspendLayout();
            // 
            // subject
            // 
            this.subjectLabel.Location = new System.Drawing.Point(12, 15);
            this.subjectLabel.Text = "Subject:";
            this.subjectEdit.Location = new System.Drawing.Point(110, 12);
            this.subjectEdit.Name = "subjectEdit";
            this.subjectEdit.Size = new System.Drawing.Size(360, 20);
            // 
            // template and merge fields
            // 
            this.templateLabel.Location = new System.Drawing.Point(12, 43);
            this.templateLabel.Text = "Template:";
            this.templateMemo.Location = new System.Drawing.Point(110, 40);
            this.templateMemo.Name = "templateMemo";
            this.templateMemo.Size = new System.Drawing.Size(360, 200);
            this.fieldsLabel.Location = new System.Drawing.Point(480, 43);
            this.fieldsLabel.Text = "Contact fields:";
            this.fieldsList.Location = new System.Drawing.Point(480, 60);
            this.fieldsList.Name = "fieldsList";
            this.fieldsList.Size = new System.Drawing.Size(160, 150);
            this.fieldsList.DoubleClick += new EventHandler(this.InsertField);
            this.insertFieldButton.Location = new System.Drawing.Point(480, 217);
            this.insertFieldButton.Name = "insertFieldButton";
            this.insertFieldButton.Size = new System.Drawing.Size(160, 23);
            this.insertFieldButton.Text = "Insert field";
            this.insertFieldButton.Click += new EventHandler(this.InsertField);
            // 
            // closing text and link text
            // 
            this.closingLabel.Location = new System.Drawing.Point(12, 253);
            this.closingLabel.Text = "Closing text:";
            this.closingMemo.Location = new System.Drawing.Point(110, 250);
            this.closingMemo.Name = "closingMemo";
            this.closingMemo.Size = new System.Drawing.Size(360, 60);
            this.hyperlinkLabel.Location = new System.Drawing.Point(12, 323);
            this.hyperlinkLabel.Text = "Link text:";
            this.hyperlinkEdit.Location = new System.Drawing.Point(110, 320);
            this.hyperlinkEdit.Name = "hyperlinkEdit";
            this.hyperlinkEdit.Size = new System.Drawing.Size(360, 20);
            // 
            // buttons
            // 
            this.saveButton.Location = new System.Drawing.Point(480, 350);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.Text = "Save";
            this.saveButton.Click += new EventHandler(this.SaveTemplate);
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(565, 350);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.Text = "Cancel";
            // 
            // TemplateEditorForm
            // 
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(654, 385);
            this.Controls.AddRange(new Control[] { this.subjectLabel, this.subjectEdit, this.templateLabel, this.templateMemo, this.fieldsLabel, this.fieldsList, this.insertFieldButton, this.closingLabel, this.closingMemo, this.hyperlinkLabel, this.hyperlinkEdit, this.saveButton, this.cancelButton });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TemplateEditorForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Merge Template Editor";
            this.Load += new EventHandler(this.LoadTemplate);
            this.ResumeLayout(false);
        }

        /// <summary>The file that TemplateHelper.ReadTemplateFromFile reads.</summary>
        private static string TemplateFile => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Mailmerge for Act", "CustomMessageTemplate.txt");

        private void LoadTemplate(object o, EventArgs x)
        {
            try
            {
                // All the steps share one try, so a failure at any step leaves the later boxes and
                // the field list empty.
                templateMemo.Text = TemplateHelper.ReadTemplateFromFile();
                subjectEdit.Text = _config.Subject;
                closingMemo.Text = _config.ClosingText;
                hyperlinkEdit.Text = _config.HyperlinkText;
                fieldsList.Items.AddRange(_api.GetFields(RecordType.Contact).Select(f => (object)f.DisplayName).ToArray());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Strings.CAPTION_MailManager4Act, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InsertField(object o, EventArgs x)
        {
            if (fieldsList.SelectedItem == null)
                return;
            // For example, with text "Dear ," and the caret at 5, inserting FirstName gives "Dear
            // <FirstName>," and moves the caret to 5 + 11 = 16.
            var start = templateMemo.SelectionStart;
            var field = "<" + fieldsList.SelectedItem + ">";
            templateMemo.Text = templateMemo.Text.Insert(start, field);
            templateMemo.SelectionStart = start + field.Length;
            templateMemo.Focus();
        }

        private void SaveTemplate(object o, EventArgs x)
        {
            try
            {
                // The template file is written first, so if saving the configuration throws, the
                // new template is already on disk while the dialog stays open.
                File.WriteAllText(TemplateFile, templateMemo.Text, System.Text.Encoding.UTF8);
                _config.Subject = subjectEdit.Text;
                _config.ClosingText = closingMemo.Text;
                _config.HyperlinkText = hyperlinkEdit.Text;
                new ConfigurationManager().SaveConfig(_config);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Strings.CAPTION_MailManager4Act, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
