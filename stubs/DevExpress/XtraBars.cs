// Stand-in for DevExpress XtraBars (ribbon form and ribbon bar), which no registry here serves.
// Each type is a thin Windows Forms control or a plain holder of the settings the designers set.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public class BarItem
    {
        public int Id { get; set; }
        public string Caption { get; set; }
        public string Name { get; set; }
    }

    public class BarButtonItem : BarItem
    {
    }

    public class FormAssistant : Component
    {
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum ShowPageHeadersMode { Default, Show, Hide }

    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }

    public enum RibbonControlStyle { Default, Office2013 }

    /// <summary>
    /// Here this is a plain Form: setting Ribbon only stores the control and does not draw it into
    /// the title bar, as the DevExpress RibbonForm does.
    /// </summary>
    public class RibbonForm : Form
    {
        public RibbonControl Ribbon { get; set; }
    }

    public class RibbonPage
    {
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class RibbonBarItemCollection : List<BarItem>
    {
    }

    public class RibbonOptionsStubGlyphs
    {
        public StringAlignment VerticalAlignment { get; set; }
    }

    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; }
    }

    /// <summary>A bar docked at the top of its form.</summary>
    public class RibbonControl : Panel, ISupportInitialize
    {
        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = 27;
        }

        public BarItem ExpandCollapseItem { get; } = new BarItem();
        public RibbonBarItemCollection Items { get; } = new RibbonBarItemCollection();
        public RibbonOptionsStubGlyphs OptionsStubGlyphs { get; } = new RibbonOptionsStubGlyphs();
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public bool AllowCustomization { get; set; }
        public int MaxItemId { get; set; }
        public RibbonControlStyle RibbonStyle { get; set; }
        public DefaultBoolean ShowApplicationButton { get; set; }
        public bool ShowCategoryInCaption { get; set; }
        public DefaultBoolean ShowDisplayOptionsMenuButton { get; set; }
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        public bool ShowItemCaptionsInPageHeader { get; set; }
        public bool ShowItemCaptionsInQAT { get; set; }
        public DefaultBoolean ShowPageHeadersInFormCaption { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public bool ShowQatLocationSelector { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
