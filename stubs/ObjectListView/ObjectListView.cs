// Stand-in for the BrightIdeasSoftware ObjectListView controls, which no package registry serves.
// Written from the program's own calls, it offers only the members the program uses, built on top
// of WinForms' ListView. It is not the real library: no owner drawing, filtering, grouping,
// sorting or cell editing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public delegate object AspectGetterDelegate(object rowObject);
    public delegate bool CanExpandGetterDelegate(object model);
    public delegate IEnumerable ChildrenGetterDelegate(object model);

    /// <summary>A column whose cells show one aspect (property or getter result) of the row object.</summary>
    public class OLVColumn : ColumnHeader
    {
        private string text;
        private bool headerCheckBox;
        private CheckState headerCheckState;

        public string AspectName { get; set; }
        public AspectGetterDelegate AspectGetter { get; set; }
        public string AspectToStringFormat { get; set; }
        public MappedImageRenderer Renderer { get; set; }
        public bool IsVisible { get; set; } = true;
        public bool CheckBoxes { get; set; }
        /// <summary>
        /// Groupable, Sortable, IsEditable, IsTileViewColumn and HeaderTextAlign are only stored in
        /// this stub, while the real OLVColumn uses them for grouping, sorting, cell editing, tile
        /// view and header alignment.
        /// </summary>
        public bool Groupable { get; set; } = true;
        public bool Sortable { get; set; } = true;
        public bool IsEditable { get; set; } = true;
        public bool IsTileViewColumn { get; set; }
        public HorizontalAlignment HeaderTextAlign { get; set; }

        /// <summary>The header title; with a header check box the shown text gets a "☑ "/"☐ " prefix.</summary>
        public new string Text
        {
            get => text ?? base.Text;
            set { text = value; ShowHeader(); }
        }

        public bool HeaderCheckBox
        {
            get => headerCheckBox;
            set { headerCheckBox = value; ShowHeader(); }
        }

        public CheckState HeaderCheckState
        {
            get => headerCheckState;
            set { headerCheckState = value; ShowHeader(); }
        }

        private void ShowHeader()
        {
            text = text ?? base.Text;
            base.Text = HeaderCheckBox ? (HeaderCheckState == CheckState.Checked ? "☑ " : "☐ ") + text : text;
        }

        internal object GetValue(object rowObject)
        {
            if (AspectGetter != null) return AspectGetter(rowObject);
            if (string.IsNullOrEmpty(AspectName) || rowObject == null) return null;
            return rowObject.GetType().GetProperty(AspectName)?.GetValue(rowObject, null);
        }

        internal string GetText(object value)
        {
            if (Renderer != null) return Renderer.HasImage(value) ? "✔" : "";
            if (!string.IsNullOrEmpty(AspectToStringFormat)) return string.Format(AspectToStringFormat, value);
            return value?.ToString() ?? "";
        }
    }

    /// <summary>Maps cell values to images; since the images are placeholders, a mapped image shows as "✔".</summary>
    public class MappedImageRenderer
    {
        private readonly object[] keysAndImages;

        public MappedImageRenderer(params object[] keysAndImages)
        {
            this.keysAndImages = keysAndImages ?? new object[0];
        }

        internal bool HasImage(object value)
        {
            for (int i = 0; i + 1 < keysAndImages.Length; i += 2)
                if (Equals(keysAndImages[i], value)) return keysAndImages[i + 1] != null;
            return false;
        }
    }

    public class OLVListItem : ListViewItem
    {
        internal OLVListItem(object rowObject, int columnCount)
            : base(Enumerable.Range(0, Math.Max(columnCount, 1)).Select(i => (ListViewSubItem)new OLVListSubItem()).ToArray(), -1)
        {
            RowObject = rowObject;
        }

        public object RowObject { get; }
    }

    public class OLVListSubItem : ListViewItem.ListViewSubItem
    {
        public object ModelValue { get; internal set; }
    }

    public class FormatRowEventArgs : EventArgs
    {
        public ObjectListView ListView { get; internal set; }
        public int RowIndex { get; internal set; }
        public OLVListItem Item { get; internal set; }
        public bool UseCellFormatEvents { get; set; }
    }

    public class FormatCellEventArgs : FormatRowEventArgs
    {
        public int ColumnIndex { get; internal set; }
        public OLVListSubItem SubItem { get; internal set; }
    }

    public class HeaderCheckBoxChangingEventArgs : CancelEventArgs
    {
        public CheckState NewCheckState { get; internal set; }
    }

    /// <summary>
    /// This stub only holds these labels and builds no filter menu, unlike the real library, which
    /// shows them in its column filter menu.
    /// </summary>
    public static class FilterMenuBuilder
    {
        public static string APPLY_LABEL = "Apply";
        public static string CLEAR_ALL_FILTERS_LABEL = "Clear All Filters";
        public static string FILTERING_LABEL = "Filtering";
        public static string SELECT_ALL_LABEL = "Select All";
    }

    /// <summary>
    /// These texts are only held here because the stub makes no groups, whereas the real library
    /// uses them to label groups.
    /// </summary>
    public static class ClusteringStrategy
    {
        public static string NULL_LABEL = "[null]";
        public static string EMPTY_LABEL = "[empty]";
        public static string DefaultDisplayLabelFormatSingular = "{0} ({1} item)";
        public static string DefaultDisplayLabelFormatPlural = "{0} ({1} items)";
    }

    /// <summary>A ListView that shows one row per object of <see cref="Objects"/>.</summary>
    public class ObjectListView : ListView, ISupportInitialize
    {
        private IEnumerable objects;

        public event EventHandler<FormatRowEventArgs> FormatRow;
        public event EventHandler<FormatCellEventArgs> FormatCell;
        public event EventHandler<HeaderCheckBoxChangingEventArgs> HeaderCheckBoxChanging;

        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();
        /// <summary>
        /// These are only stored in this stub; in the real ObjectListView they turn on whole-cell
        /// editing, selection highlight colours, group item sorting, sort-column tinting, the
        /// filter indicator and filtering.
        /// </summary>
        public bool CellEditUseWholeCell { get; set; }
        public Color HighlightBackgroundColor { get; set; }
        public Color HighlightForegroundColor { get; set; }
        public bool SortGroupItemsByPrimaryColumn { get; set; }
        public bool TintSortColumn { get; set; }
        public bool UseCellFormatEvents { get; set; }
        public bool UseFilterIndicator { get; set; }
        public bool UseFiltering { get; set; }

        /// <summary>The very collection given to <see cref="SetObjects"/>.</summary>
        public IEnumerable Objects => objects;

        public object SelectedObject => SelectedItems.Count > 0 ? ((OLVListItem)SelectedItems[0]).RowObject : null;

        public IList SelectedObjects => SelectedItems.Cast<OLVListItem>().Select(i => i.RowObject).ToList();

        public IList CheckedObjects => Items.Cast<OLVListItem>().Where(i => i.Checked).Select(i => i.RowObject).ToList();

        public int SelectedIndex
        {
            get => SelectedIndices.Count > 0 ? SelectedIndices[0] : -1;
            set
            {
                DeselectAll();
                if (value >= 0) Items[value].Selected = true;
            }
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }

        public virtual void SetObjects(IEnumerable collection)
        {
            objects = collection;
            BuildItems();
        }

        public void RemoveObjects(ICollection modelObjects)
        {
            if (objects == null) return;
            var removed = modelObjects.Cast<object>().ToList();
            if (objects is IList list && !list.IsReadOnly && !list.IsFixedSize)
                foreach (var o in removed) list.Remove(o);
            else
                objects = objects.Cast<object>().Where(o => !removed.Contains(o)).ToList();
            BuildItems();
        }

        public void RefreshObject(object modelObject)
        {
            var item = Items.Cast<OLVListItem>().FirstOrDefault(i => Equals(i.RowObject, modelObject));
            if (item == null) return;
            Fill(item);
            Format(item.Index);
        }

        public void RebuildColumns()
        {
            BeginUpdate();
            Columns.Clear();
            Columns.AddRange(AllColumns.Where(c => c.IsVisible).ToArray());
            EndUpdate();
            BuildItems();
        }

        public OLVListSubItem GetSubItem(int rowIndex, int columnIndex) => (OLVListSubItem)Items[rowIndex].SubItems[columnIndex];

        public void SelectAll()
        {
            foreach (ListViewItem item in Items) item.Selected = true;
        }

        public void DeselectAll()
        {
            foreach (ListViewItem item in Items) item.Selected = false;
        }

        public void ToggleCheckObject(object modelObject)
        {
            var item = Items.Cast<OLVListItem>().FirstOrDefault(i => Equals(i.RowObject, modelObject));
            if (item != null) item.Checked = !item.Checked;
        }

        /// <summary>
        /// Apart from the header check box, a click only reaches the base ListView, so this stub
        /// never sorts, unlike the real ObjectListView, which sorts by the clicked column.
        /// </summary>
        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            if (Columns[e.Column] is OLVColumn column && column.HeaderCheckBox)
            {
                var args = new HeaderCheckBoxChangingEventArgs
                {
                    NewCheckState = column.HeaderCheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked
                };
                HeaderCheckBoxChanging?.Invoke(this, args);
                if (!args.Cancel)
                {
                    if (CheckBoxes)
                        foreach (ListViewItem item in Items) item.Checked = args.NewCheckState == CheckState.Checked;
                    column.HeaderCheckState = args.NewCheckState;
                }
            }
            base.OnColumnClick(e);
        }

        /// <summary>The row objects in display order.</summary>
        internal virtual IEnumerable<object> Rows() => objects?.Cast<object>() ?? Enumerable.Empty<object>();

        internal void BuildItems()
        {
            BeginUpdate();
            Items.Clear();
            var items = Rows().Select(r => new OLVListItem(r, Columns.Count)).ToArray();
            foreach (var item in items) Fill(item);
            Items.AddRange(items);
            for (int i = 0; i < items.Length; i++) Format(i);
            EndUpdate();
        }

        /// <summary>Sets each cell's model value and text from its column, and resets the row style.</summary>
        internal virtual void Fill(OLVListItem item)
        {
            item.ForeColor = Color.Empty;
            item.Font = null;
            for (int j = 0; j < Columns.Count; j++)
            {
                var column = (OLVColumn)Columns[j];
                var subItem = (OLVListSubItem)item.SubItems[j];
                subItem.ModelValue = column.GetValue(item.RowObject);
                subItem.Text = column.GetText(subItem.ModelValue);
            }
        }

        private void Format(int rowIndex)
        {
            var item = (OLVListItem)Items[rowIndex];
            var rowArgs = new FormatRowEventArgs { ListView = this, RowIndex = rowIndex, Item = item, UseCellFormatEvents = UseCellFormatEvents };
            FormatRow?.Invoke(this, rowArgs);
            if (!rowArgs.UseCellFormatEvents) return;
            for (int j = 0; j < Columns.Count; j++)
                FormatCell?.Invoke(this, new FormatCellEventArgs
                {
                    ListView = this, RowIndex = rowIndex, Item = item, UseCellFormatEvents = true,
                    ColumnIndex = j, SubItem = GetSubItem(rowIndex, j)
                });
        }
    }

    /// <summary>An ObjectListView that shows expanded rows' children under them, indented by depth.</summary>
    public class TreeListView : ObjectListView
    {
        private readonly Dictionary<object, List<object>> children = new Dictionary<object, List<object>>();
        private readonly Dictionary<object, int> depths = new Dictionary<object, int>();

        public CanExpandGetterDelegate CanExpandGetter { get; set; }
        public ChildrenGetterDelegate ChildrenGetter { get; set; }
        /// <summary>
        /// LinePen is only stored in this stub, while the real TreeListView draws its tree lines
        /// with it.
        /// </summary>
        public TreeRenderer TreeColumnRenderer { get; } = new TreeRenderer();

        /// <summary>Only stored; the tree always builds real items.</summary>
        public new bool VirtualMode { get; set; }

        public class TreeRenderer
        {
            public Pen LinePen { get; set; }
        }

        public override void SetObjects(IEnumerable collection)
        {
            children.Clear();
            base.SetObjects(collection);
        }

        public void ExpandAll()
        {
            foreach (var root in base.Rows()) Expand(root);
            BuildItems();
        }

        private void Expand(object model)
        {
            if (children.ContainsKey(model) || CanExpandGetter == null || !CanExpandGetter(model)) return;
            var kids = ChildrenGetter?.Invoke(model)?.Cast<object>().ToList() ?? new List<object>();
            children[model] = kids;
            foreach (var kid in kids) Expand(kid);
        }

        internal override IEnumerable<object> Rows()
        {
            depths.Clear();
            var rows = new List<object>();
            foreach (var root in base.Rows()) AddRow(root, 0, rows);
            return rows;
        }

        private void AddRow(object model, int depth, List<object> rows)
        {
            rows.Add(model);
            depths[model] = depth;
            if (children.TryGetValue(model, out var kids))
                foreach (var kid in kids) AddRow(kid, depth + 1, rows);
        }

        /// <summary>
        /// The stub shows depth as four leading spaces per level in the first cell's text, so that
        /// cell's text changes with depth; the real TreeListView draws the indent and expand
        /// buttons and keeps the aspect text unchanged.
        /// </summary>
        internal override void Fill(OLVListItem item)
        {
            base.Fill(item);
            if (depths.TryGetValue(item.RowObject, out int depth) && depth > 0)
                item.SubItems[0].Text = new string(' ', 4 * depth) + item.SubItems[0].Text;
        }
    }
}
