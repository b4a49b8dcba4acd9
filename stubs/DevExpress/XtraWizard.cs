// Stand-in for DevExpress XtraWizard, which no registry here serves.
// The wizard shows one page at a time with Back, Next and Finish buttons; a page whose (wizard) Visible
// flag is false is skipped; each move raises SelectedPageChanging (which may cancel it) and then
// SelectedPageChanged.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    public enum Direction { Forward, Backward }

    public class WizardPageEventArgs : EventArgs
    {
        public WizardPageEventArgs(BaseWizardPage page)
        {
            Page = page;
        }

        public BaseWizardPage Page { get; }
    }

    public class WizardPageChangedEventArgs : WizardPageEventArgs
    {
        public WizardPageChangedEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction) : base(page)
        {
            PrevPage = prevPage;
            Direction = direction;
        }

        public BaseWizardPage PrevPage { get; }
        public Direction Direction { get; }
    }

    public class WizardPageChangingEventArgs : WizardPageChangedEventArgs
    {
        public WizardPageChangingEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction) : base(prevPage, page, direction)
        {
        }

        public bool Cancel { get; set; }
    }

    public delegate void WizardPageChangedEventHandler(object sender, WizardPageChangedEventArgs e);

    public delegate void WizardPageChangingEventHandler(object sender, WizardPageChangingEventArgs e);

    public class BaseWizardPage : Panel
    {
        public BaseWizardPage()
        {
            Dock = DockStyle.Fill;
            base.Visible = false;
        }

        /// <summary>The wizard's own flag: a page that is not visible is skipped.</summary>
        public new bool Visible { get; set; } = true;
        public bool AllowBack { get; set; } = true;
        public bool AllowNext { get; set; } = true;
        public bool AllowCancel { get; set; } = true;
    }

    public class WizardPage : BaseWizardPage
    {
        public string DescriptionText { get; set; }
    }

    public class WelcomeWizardPage : BaseWizardPage
    {
    }

    public class CompletionWizardPage : BaseWizardPage
    {
        public string FinishText { get; set; }
    }

    public class WizardPageCollection : List<BaseWizardPage>
    {
    }

    public class WizardControl : Panel, ISupportInitialize
    {
        private readonly FlowLayoutPanel buttonBar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
        private int selectedIndex = -1;

        public WizardControl()
        {
            CancelButton = AddButton("Cancel", (o, e) => OnCancel());
            // Finish only closes the form that holds the wizard and raises no event, whereas
            // DevExpress's WizardControl raises FinishClick when it is pressed.
            FinishButton = AddButton("Finish", (o, e) => FindForm()?.Close());
            NextButton = AddButton("Next >", (o, e) => Step(Direction.Forward));
            BackButton = AddButton("< Back", (o, e) => Step(Direction.Backward));
            Controls.Add(buttonBar);
        }

        public Button BackButton { get; }
        public Button NextButton { get; }
        public Button FinishButton { get; }
        public Button CancelButton { get; }
        public WizardPageCollection Pages { get; } = new WizardPageCollection();
        public bool UseCancelButton { get; set; } = true;

        public event WizardPageChangedEventHandler SelectedPageChanged;
        public event WizardPageChangingEventHandler SelectedPageChanging;
        public event CancelEventHandler CancelClick;

        public BaseWizardPage SelectedPage => selectedIndex >= 0 && selectedIndex < Pages.Count ? Pages[selectedIndex] : null;

        public int SelectedPageIndex
        {
            get => selectedIndex;
            set
            {
                if (value == selectedIndex || value < 0 || value >= Pages.Count)
                    return;
                GoTo(value, value > selectedIndex ? Direction.Forward : Direction.Backward);
            }
        }

        private Button AddButton(string text, EventHandler click)
        {
            var button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            buttonBar.Controls.Add(button);
            return button;
        }

        private int NextVisible(int from, int step)
        {
            for (var i = from + step; i >= 0 && i < Pages.Count; i += step)
            {
                if (Pages[i].Visible)
                    return i;
            }
            return -1;
        }

        private void Step(Direction direction)
        {
            var target = NextVisible(selectedIndex, direction == Direction.Forward ? 1 : -1);
            if (target >= 0)
                GoTo(target, direction);
        }

        private void GoTo(int index, Direction direction)
        {
            var previous = SelectedPage;
            var page = Pages[index];
            var changing = new WizardPageChangingEventArgs(previous, page, direction);
            SelectedPageChanging?.Invoke(this, changing);
            if (changing.Cancel)
                return;
            Show(index);
            SelectedPageChanged?.Invoke(this, new WizardPageChangedEventArgs(previous, page, direction));
        }

        private void Show(int index)
        {
            if (SelectedPage != null)
                ((Control)SelectedPage).Visible = false;
            selectedIndex = index;
            var page = Pages[index];
            ((Control)page).Visible = true;
            page.BringToFront();
            var last = NextVisible(index, 1) < 0;
            BackButton.Visible = page.AllowBack && NextVisible(index, -1) >= 0;
            NextButton.Visible = page.AllowNext && !last;
            FinishButton.Visible = last;
            CancelButton.Visible = UseCancelButton && page.AllowCancel;
        }

        private void OnCancel()
        {
            var args = new CancelEventArgs();
            CancelClick?.Invoke(this, args);
            if (!args.Cancel)
                FindForm()?.Close();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            var first = Pages.FindIndex(p => p.Visible);
            if (first >= 0)
                Show(first);
        }
    }
}
