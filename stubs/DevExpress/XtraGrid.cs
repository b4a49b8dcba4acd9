// Stand-in for DevExpress XtraGrid, which no registry here serves.
// A GridControl shows its MainView's rows in a Windows Forms DataGridView, one column a GridColumn,
// bound to the item's property named by the column's FieldName; DataMember names the list within DataSource.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class ViewCollection : List<BaseView>
    {
    }

    public class GridControl : Panel, ISupportInitialize
    {
        private BaseView mainView;
        private object dataSource;

        public GridControl()
        {
            // Always read-only, whatever OptionsBehavior.ReadOnly says, unlike a DevExpress grid
            // view, whose cells can be edited by default.
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                ReadOnly = true,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect
            };
            Controls.Add(Grid);
        }

        /// <summary>The grid that shows the rows.</summary>
        public DataGridView Grid { get; }

        public ViewCollection ViewCollection { get; } = new ViewCollection();
        public object MenuManager { get; set; }
        private string dataMember;

        public string DataMember
        {
            get => dataMember;
            set { dataMember = value; ShowRows(); }
        }

        public BaseView MainView
        {
            get => mainView;
            set { mainView = value; ShowRows(); }
        }

        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; ShowRows(); }
        }

        /// <summary>Shows the columns of the main view and the rows of the data source.</summary>
        internal void ShowRows()
        {
            var view = mainView as ColumnView;
            Grid.DataSource = null;
            Grid.Columns.Clear();
            if (view != null)
            {
                Grid.MultiSelect = view.MultiSelect;
                Grid.AutoGenerateColumns = view.OptionsBehavior.AutoPopulateColumns && view.Columns.Count == 0;
                foreach (GridColumn column in view.Columns)
                {
                    if (column.Visible)
                        Grid.Columns.Add(new DataGridViewTextBoxColumn { Name = column.Name, DataPropertyName = column.FieldName, HeaderText = column.Caption });
                }
            }
            Grid.DataMember = dataMember ?? "";
            Grid.DataSource = dataSource;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        public string FieldName { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; }
    }

    public class GridColumnCollection : CollectionBase
    {
        private readonly ColumnView view;

        public GridColumnCollection(ColumnView view)
        {
            this.view = view;
        }

        public int Add(GridColumn column) => List.Add(column);

        protected override void OnInsertComplete(int index, object value) => view.GridControl?.ShowRows();

        protected override void OnClearComplete() => view.GridControl?.ShowRows();
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class ColumnViewOptionsBehavior
    {
        public bool AutoPopulateColumns { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; }

        /// <summary>The item of the data source at the row handle.</summary>
        public object GetRow(int rowHandle)
        {
            // The handle indexes DataSource directly and ignores DataMember and sorting, whereas
            // DevExpress row handles follow the view's row order.
            return GridControl?.DataSource is IList list && rowHandle >= 0 && rowHandle < list.Count ? list[rowHandle] : null;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class ColumnView : BaseView
    {
        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns { get; }
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        internal virtual bool MultiSelect => false;

        public int SelectedRowsCount => GridControl == null ? 0 : GridControl.Grid.SelectedRows.Count;

        public int[] GetSelectedRows()
        {
            return GridControl == null ? new int[0] : GridControl.Grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsCustomization
    {
        public bool AllowGroup { get; set; }
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; }
        public bool MultiSelect { get; set; }
    }

    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; }
        /// <summary>
        /// Nothing in this stub reads these options, so there is never a group panel and the
        /// columns are never fitted to the width.
        /// </summary>
        public bool ShowGroupPanel { get; set; }
    }

    public class GridView : Views.Base.ColumnView
    {
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        internal override bool MultiSelect => OptionsSelection.MultiSelect;
    }
}
