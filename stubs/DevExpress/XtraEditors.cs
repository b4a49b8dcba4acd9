// Stand-in for DevExpress XtraEditors, which no registry here serves.
// Each editor is a thin subclass of the matching Windows Forms control, which does the real work.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public static class WindowsFormsSettings
    {
        /// <summary>
        /// Does nothing in this stub; in DevExpress this call switches painting to DirectX.
        /// </summary>
        public static void ForceDirectXPaint()
        {
        }

        /// <summary>
        /// Does nothing in this stub; in DevExpress this call makes the process DPI-aware.
        /// </summary>
        public static void SetDPIAware()
        {
        }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Shows the plain Windows Forms message box, not the skinned form that XtraMessageBox
            // shows in DevExpress.
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }

    public class BaseEdit : TextBox
    {
        public object MenuManager { get; set; }
    }

    public class TextEdit : BaseEdit
    {
        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit(this);
        }

        public RepositoryItemTextEdit Properties { get; }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
        }
    }

    public class HyperlinkLabelControl : LinkLabel
    {
    }

    public class SimpleButton : Button
    {
        public object StyleController { get; set; }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class CheckEdit : CheckBox
    {
        public object MenuManager { get; set; }
    }

    public class SpinEdit : NumericUpDown
    {
        public SpinEdit()
        {
            Maximum = int.MaxValue;
        }

        public object MenuManager { get; set; }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox(this);
        }

        public RepositoryItemComboBox Properties { get; }
        public object MenuManager { get; set; }
    }

    public class MarqueeProgressBarControl : ProgressBar
    {
        public MarqueeProgressBarControl()
        {
            Style = ProgressBarStyle.Marquee;
        }

        public RepositoryItemTextEdit Properties { get; } = new RepositoryItemTextEdit(null);
        public object MenuManager { get; set; }
        public object EditValue { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo, Ellipsis }

    public enum TextEditStyles { Standard, DisableTextEditor }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
    }

    /// <summary>The combo box's items, kept in step with the list it shows.</summary>
    public class ComboBoxItemCollection : CollectionBase
    {
        private readonly ComboBox owner;

        public ComboBoxItemCollection(ComboBox owner)
        {
            this.owner = owner;
        }

        public object this[int index] => InnerList[index];

        public int Add(object item) => List.Add(item);

        public void AddRange(object[] items)
        {
            foreach (var item in items)
                Add(item);
        }

        protected override void OnInsertComplete(int index, object value) => owner.Items.Insert(owner.Sorted ? owner.Items.Count : index, value);

        protected override void OnRemoveComplete(int index, object value) => owner.Items.Remove(value);

        protected override void OnClearComplete() => owner.Items.Clear();
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : ISupportInitialize
    {
        private readonly TextBox owner;

        public RepositoryItemTextEdit(TextBox owner)
        {
            this.owner = owner;
        }

        public bool ReadOnly
        {
            get => owner != null && owner.ReadOnly;
            set { if (owner != null) owner.ReadOnly = value; }
        }

        public bool UseSystemPasswordChar
        {
            get => owner != null && owner.UseSystemPasswordChar;
            set { if (owner != null) owner.UseSystemPasswordChar = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RepositoryItemComboBox : ISupportInitialize
    {
        private readonly ComboBox owner;

        public RepositoryItemComboBox(ComboBox owner)
        {
            this.owner = owner;
            Items = new ComboBoxItemCollection(owner);
        }

        public ComboBoxItemCollection Items { get; }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public bool Sorted
        {
            get => owner.Sorted;
            set => owner.Sorted = value;
        }

        public TextEditStyles TextEditStyle
        {
            get => owner.DropDownStyle == ComboBoxStyle.DropDownList ? TextEditStyles.DisableTextEditor : TextEditStyles.Standard;
            set => owner.DropDownStyle = value == TextEditStyles.DisableTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
