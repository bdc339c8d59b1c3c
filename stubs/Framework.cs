/*
 * STAND-IN for the host's client framework (Ice.Lib.Framework): launch, transaction, data views
 * with row rules, the base adapter and the Epi controls, built on plain Windows Forms. A form binds
 * each control's EpiBinding ("View.Column") to the current row of that view, routes toolbar tools
 * to its OnClick methods and buttons to the transaction's OnButtonClick.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ice.Bpm.Context;
using Ice.Lib.Searches;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;

namespace Ice.Lib.Framework
{
    public interface ILaunch
    {
        object Session { get; }
    }

    public class Win2WebArgs { }

    public enum TransactionEvent { None, OnGetNewTS, OnCloseContext }
    public enum StatusTypes { Global, Downlevel }
    public enum RuleCondition { EqualTo, NotEqualTo }
    public enum SettingStyle { Disabled }

    /// <summary>What the host starts: it builds the transaction and the form of an entry.</summary>
    public abstract class EpiBaseLaunch : ILaunch
    {
        protected EpiTransaction lTrans;
        protected EpiBaseForm lForm;

        public object Session { get; private set; }

        protected abstract void InitializeLaunch();

        public EpiBaseForm Start(object session)
        {
            Session = session;
            InitializeLaunch();
            return lForm;
        }
    }

    public class EpiNotifyArgs : EventArgs
    {
        public EpiNotifyArgs(object sender, int row, EpiTransaction.NotifyType notifyType)
        {
            Sender = sender;
            Row = row;
            NotifyType = notifyType;
        }
        public object Sender { get; }
        public int Row { get; }
        public EpiTransaction.NotifyType NotifyType { get; }
    }

    public delegate void EpiViewNotification(EpiDataView view, EpiNotifyArgs args);
    public delegate bool RowRuleDelegate(RowRuleDelegateArgs args);
    public class RowRuleDelegateArgs { }

    public class RuleAction
    {
        internal string Binding;
        /// <summary>
        /// The transaction and the style are ignored here. The action keeps only its binding, and
        /// RowRule treats every action as disabling that binding. The framework's SettingStyle has
        /// further styles, such as ReadOnly and Invisible, and the framework applies the chosen
        /// style to the bound controls.
        /// </summary>
        public static RuleAction AddControlSettings(EpiTransaction trans, string binding, SettingStyle style)
        {
            return new RuleAction { Binding = binding };
        }
    }

    /// <summary>While its condition holds for the current row, its actions disable their bindings.</summary>
    public class RowRule
    {
        private readonly string column;
        private readonly RuleCondition condition;
        private readonly object value;
        private readonly RowRuleDelegate check;
        internal readonly List<RuleAction> Actions = new List<RuleAction>();

        public RowRule(string column, RuleCondition condition, object value)
        {
            this.column = column;
            this.condition = condition;
            this.value = value;
        }

        public RowRule(string column, RowRuleDelegate check, object arg)
        {
            this.check = check;
        }

        public void AddAction(RuleAction action) { Actions.Add(action); }
        public void AddActionRange(RuleAction[] actions) { Actions.AddRange(actions); }

        internal bool Holds(EpiDataView view)
        {
            if (check != null) return check(new RowRuleDelegateArgs());
            if (!view.HasRow) return false;
            var equal = view.dataView[view.Row][column].ToString() == Convert.ToString(value);
            return condition == RuleCondition.EqualTo ? equal : !equal;
        }
    }

    public class EpiDataView
    {
        private readonly List<RowRule> rules = new List<RowRule>();
        internal readonly HashSet<string> DisabledBindings = new HashSet<string>();
        internal string KeyBinding;
        internal event Action Refreshed;
        private DataView rows;

        /// <summary>A change to a column of the current row shows at once in the bound controls.</summary>
        public DataView dataView
        {
            get => rows;
            set
            {
                rows = value;
                rows.ListChanged += (s, e) => { if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex == Row) Refreshed?.Invoke(); };
            }
        }
        public int Row { get; set; } = -1;
        public bool HasRow => dataView != null && Row >= 0 && Row < dataView.Count;
        public event Ice.Lib.Framework.EpiViewNotification EpiViewNotification;

        public void AddRowRule(RowRule rule) { rules.Add(rule); }

        public void Notify(EpiNotifyArgs args)
        {
            Row = dataView != null && args.Row < dataView.Count ? args.Row : -1;
            DisabledBindings.Clear();
            foreach (var rule in rules.Where(r => r.Holds(this)))
                DisabledBindings.UnionWith(rule.Actions.Select(a => a.Binding));
            if (KeyBinding != null && HasRow && dataView[Row].Row.RowState != DataRowState.Added)
                DisabledBindings.Add(KeyBinding);
            EpiViewNotification?.Invoke(this, args);
            Refreshed?.Invoke();
        }

        internal bool IsEnabled(string binding) => HasRow && !DisabledBindings.Contains(binding);

        internal object GetValue(string column) => HasRow ? dataView[Row][column] : null;

        /// <summary>Writes a control's value to the current row; a rule that refuses it is shown.</summary>
        internal void SetValue(string column, object value)
        {
            if (!HasRow || Equals(GetValue(column)?.ToString(), value?.ToString())) return;
            try
            {
                dataView[Row].Row[column] = value ?? DBNull.Value;
            }
            catch (Exception ex)
            {
                EpiMessageBox.Show(ex.Message);
            }
            Notify(new EpiNotifyArgs(this, Row, EpiTransaction.NotifyType.Initialize));
        }
    }

    public class EpiTransaction : ILaunch, IDisposable
    {
        public enum NotifyType { Initialize, AddRow, DeleteRow }

        protected readonly object sender;
        private readonly Dictionary<string, EpiDataView> views = new Dictionary<string, EpiDataView>();
        internal readonly List<EpiBaseAdapter> Adapters = new List<EpiBaseAdapter>();

        public EpiTransaction(object Sender) { sender = Sender; }

        public object Session => (sender as ILaunch)?.Session;
        public Ice.Core.Session CoreSession => Session as Ice.Core.Session;
        public string Name { get; set; } = "";
        public EpiBaseForm EpiBaseForm { get; set; }
        public EpiBaseAdapter PrimaryAdapter => Adapters.FirstOrDefault();
        public UltraStatusPanel StatusPanel { get; set; }
        public DataSet SearchResult { get; set; }
        public TransactionEvent CurrentEvent { get; private set; }
        internal EpiDataView PrimaryView => views.Values.FirstOrDefault();

        public virtual void TransactionLoad() { }

        public void Add(string name, EpiDataView view) { views[name] = view; }

        public EpiDataView FindView(string name) => views.TryGetValue(name, out var view) ? view : null;

        public void NotifyAll(NotifyType type, EpiDataView view)
        {
            view.Notify(new EpiNotifyArgs(this, view.Row, type));
        }

        public void SetCurrentEvent(TransactionEvent transactionEvent) { CurrentEvent = transactionEvent; }

        protected virtual void OnButtonClick(string EpiBinding) { }
        internal void ButtonClick(string binding) { OnButtonClick(binding); }
        protected virtual void GetNew() { }
        protected virtual void Update() { }
        protected virtual void InvokeSearch(SearchOptions o) { }
        protected virtual void GetByID(string s) { }
        protected virtual void Delete(DataRow dr) { }
        protected virtual void ClearDataSets() { }

        public void Dispose() { Dispose(true); }
        public virtual void Dispose(bool disposing) { }
    }

    /// <summary>A transaction over one view of the primary adapter's dataset.</summary>
    public class EpiSingleViewTransaction : EpiTransaction
    {
        protected EpiDataView view = new EpiDataView();

        public EpiSingleViewTransaction(object Sender) : base(Sender) { }

        public EpiDataView View => view;

        /// <summary>The key column is only editable on a row not yet saved.</summary>
        protected void DisableKeyField()
        {
            view.KeyBinding = view.dataView.Table.TableName + "." + PrimaryAdapter.PrimaryColumn;
        }

        public void OnGetNew()
        {
            GetNew();
            view.Notify(new EpiNotifyArgs(this, view.dataView.Count - 1, NotifyType.Initialize));
        }

        /// <summary>Saves pending changes; false when the save failed.</summary>
        public bool OnUpdate()
        {
            EpiBaseForm?.Validate();
            if (view.dataView?.Table.DataSet.HasChanges() != true) return true;
            try
            {
                Update();
                return true;
            }
            catch (Exception ex)
            {
                EpiMessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                NotifyAll(NotifyType.Initialize, view);
            }
        }

        public void OnUndo()
        {
            if (view.HasRow) view.dataView[view.Row].Row.RejectChanges();
            NotifyAll(NotifyType.Initialize, view);
        }

        public void OnDelete()
        {
            if (!view.HasRow) return;
            try
            {
                Delete(view.dataView[view.Row].Row);
            }
            catch (Exception ex)
            {
                view.dataView.Table.RejectChanges();
                EpiMessageBox.Show(ex.Message);
            }
            NotifyAll(NotifyType.Initialize, view);
        }

        /// <summary>Reads again from the server the records that the view holds.</summary>
        public void OnRefresh()
        {
            var keys = view.dataView.Cast<DataRowView>().Where(r => r.Row.RowState != DataRowState.Added)
                .Select(r => r[PrimaryAdapter.PrimaryColumn].ToString()).ToList();
            Load(keys, view.Row);
        }

        public void OnInvokeSearch(SearchOptions opts)
        {
            InvokeSearch(opts);
            if (SearchResult == null) return;
            Load(SearchResult.Tables[0].Rows.Cast<DataRow>().Select(r => r[PrimaryAdapter.PrimaryColumn].ToString()).ToList(), 0);
        }

        private void Load(List<string> keys, int row)
        {
            ClearDataSets();
            keys.ForEach(GetByID);
            view.Notify(new EpiNotifyArgs(this, Math.Min(row, view.dataView.Count - 1), NotifyType.Initialize));
        }
    }

    /// <summary>Base of the adapters: connects to the business object and routes its calls.</summary>
    public abstract class EpiBaseAdapter : Ice.Lib.Adapters.IEpiAdapter, ISearch
    {
        protected object sender;
        protected Form oSearchForm;

        protected EpiBaseAdapter(object Sender)
        {
            sender = Sender;
            (Sender as EpiTransaction)?.Adapters.Add(this);
            onConstruct();
        }

        public object Session => ((ILaunch)sender).Session;
        public string PrimarySearchForm => searchFormName;
        internal string PrimaryColumn => primaryColumn;

        protected abstract string primaryTable { get; }
        protected abstract string primaryColumn { get; }
        protected abstract string startsWithColumn { get; }
        protected abstract string like { get; }
        protected abstract string searchFormName { get; }
        protected virtual string serviceNamespace => "";
        public abstract string BusinessObjectName { get; }
        public abstract object BusinessObject { get; }
        public virtual ContextDataSet BpmContext { get; set; }

        protected abstract void OnDispose();
        protected abstract void setDefaultSearchForm(SearchOptions opts);
        protected abstract void OnSetExtendedPropsForSecurity();
        protected abstract DataSet OnGetByID(params object[] parameters);
        protected abstract void OnDeleteByID(params object[] parameters);
        protected abstract DataSet OnGetList(string whereClause, SearchOptions opts, out bool MorePages);
        protected abstract DataSet OnGetRows(SearchOptions opts, out bool MorePages, params string[] whereClauses);
        protected abstract void OnUpdate();
        protected abstract void OnDelete();
        protected abstract void onBOConnect();
        protected abstract void onConstruct();
        protected abstract void OnCreateImpl();
        public abstract DataSet GetCurrentDataSet(DataSetMode dsMode);
        public abstract DataSet GetCurrentSearchDataSet(SearchDataSetMode dsMode);

        protected virtual void setPrimarySearchFormName() { }
        protected void FormatGridColumns(SearchOptions opts) { }
        protected void setDSExtendedPropsForSecurity(DataSet ds) { OnSetExtendedPropsForSecurity(); }
        protected bool OnBeforeAdapterMethod(string methodName) => true;
        protected void OnAfterAdapterMethod(string methodName) { }

        public bool BOConnect()
        {
            OnCreateImpl();
            onBOConnect();
            setPrimarySearchFormName();
            return true;
        }

        public bool GetByID(params object[] keys)
        {
            var result = OnGetByID(keys);
            GetCurrentDataSet(DataSetMode.DataSet).Merge(result);
            return result.Tables[0].Rows.Count > 0;
        }

        public void DeleteByID(params object[] keys) { OnDeleteByID(keys); }

        /// <summary>Reads a page of the list; ListDataSet mode fills the list dataset.</summary>
        public DataSet GetList(SearchOptions opts, out bool morePages)
        {
            var result = OnGetList("", opts, out morePages);
            GetCurrentDataSet(DataSetMode.ListDataSet).Merge(result);
            return result;
        }

        public bool Update()
        {
            OnUpdate();
            return true;
        }

        public bool Delete(DataRow row)
        {
            row.Delete();
            OnDelete();
            return true;
        }

        public void ClearData() { GetCurrentDataSet(DataSetMode.DataSet).Clear(); }
        public void ClearList() { GetCurrentDataSet(DataSetMode.ListDataSet).Clear(); }

        /// <summary>Asks, unless AutoSearch, for the start of the search column, then reads the matching rows (one where clause a table).</summary>
        public DataSet InvokeSearch(SearchOptions opts)
        {
            var where = "";
            if (opts.SearchMode != SearchMode.AutoSearch)
            {
                setDefaultSearchForm(opts);
                oSearchForm.Text = searchFormName;
                if (oSearchForm.ShowDialog() != DialogResult.OK) return null;
                var start = ((BasicSearchForm)oSearchForm).StartsWith;
                if (start.Length > 0)
                    where = startsWithColumn + " LIKE '" + string.Concat(start.Select(c => "*%[]".IndexOf(c) >= 0 ? "[" + c + "]" : c == '\'' ? "''" : c.ToString())) + "*'";
            }
            bool morePages;
            if (opts.DataSetMode == DataSetMode.ListDataSet)
                return OnGetList(where, opts, out morePages);
            var tables = GetCurrentDataSet(DataSetMode.DataSet).Tables.Count;
            return OnGetRows(opts, out morePages, Enumerable.Range(0, tables).Select(i => i == 0 ? where : "").ToArray());
        }

        public void Dispose() { Dispose(true); }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing) OnDispose();
        }
    }

    public static class WCFServiceSupport
    {
        public static T CreateImpl<T>(object session, string uriPath) where T : class
        {
            // The uriPath argument is ignored in this stub. The impl is built with its
            // parameterless constructor and only given the session, whereas the framework's helper
            // connects the impl to the service at that path on the server.
            var impl = (T)Activator.CreateInstance(typeof(T));
            ((Brironix.ServiceModel.Channels.ImplBase)(object)impl).Session = session;
            return impl;
        }
    }

    public class EpiStyleSettings
    {
        public bool ApplyToChildren { get; set; }
        public string StyleSetCategory { get; set; }
    }

    public class EpiRetrievalSequencer
    {
        public EpiRetrievalSequencer(EpiTransaction trans) { }
    }

    public class EpiTreeBinding
    {
        public EpiTreeBinding(string binding, int imageIndex) { Binding = binding; }
        public string Binding { get; }
    }

    public static class EpiUIImages
    {
        public static ImageList SmallEnabledImages { get; } = new ImageList();
        /// <summary>
        /// In this stub every name gives -1, so no image is ever found, unlike the framework, which
        /// returns the image's position in its image lists.
        /// </summary>
        public static int IndexOf(string name) => -1;
    }

    /// <summary>A control that an EpiBaseForm binds to a view.</summary>
    public interface IEpiBound
    {
        string EpiBinding { get; }
        void Attach(EpiTransaction trans, EpiDataView view, string column);
    }

    public class EpiBaseForm : Form
    {
        protected EpiTransaction oTrans;

        public EpiBaseForm() { }

        public EpiBaseForm(EpiTransaction iTrans)
        {
            oTrans = iTrans;
            if (iTrans.EpiBaseForm == null) iTrans.EpiBaseForm = this;
        }

        public string EpiGuid { get; set; }
        public string SearchName { get; set; }
        public UltraToolbarsManager MainToolManager { get; private set; }

        /// <summary>Takes the form's toolbars, adds the host's Refresh and Search tools and routes the tools.</summary>
        protected void SetupToolbarImages(UltraToolbarsManager manager)
        {
            MainToolManager = manager;
            var standard = manager.Toolbars.FirstOrDefault(t => t.Key == "Standard Tools");
            foreach (var key in new[] { "RefreshTool", "SearchTool" })
            {
                var tool = new ButtonTool(key);
                manager.Tools.Add(tool);
                standard?.NonInheritedTools.Add(tool);
            }
            manager.ToolClick += (s, e) => ToolClick(e.Tool.Key);
        }

        public void ToolClick(string key)
        {
            Validate();
            switch (key)
            {
                case "NewTool": OnClickNew(); break;
                case "SaveTool": OnClickSave(); break;
                case "DeleteTool": OnClickDelete(); break;
                case "UndoTool": OnClickUndo(); break;
                case "RefreshTool": OnClickRefresh(); break;
                case "SearchTool": OnClickSearch(new SearchOptions(SearchMode.ShowDialog)); break;
                case "ExitTool": Close(); break;
            }
        }

        protected virtual void OnClickNew() { }
        protected virtual void OnClickSave() { }
        protected virtual void OnClickDelete() { }
        protected virtual void OnClickUndo() { }
        protected virtual void OnClickRefresh() { }
        protected virtual void OnClickSearch(SearchOptions options) { }
        protected virtual void SetDisplay() { }
        protected virtual void OnFormLoad() { }
        protected virtual void OnFormLoaded() { }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (oTrans == null || oTrans.EpiBaseForm != this) return;
            oTrans.TransactionLoad();
            MainToolManager?.Build();
            SetDisplay();
            Bind(this);
            OnFormLoad();
            OnFormLoaded();
        }

        private void Bind(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is IEpiBound bound && !string.IsNullOrEmpty(bound.EpiBinding))
                {
                    var parts = bound.EpiBinding.Split('.');
                    bound.Attach(oTrans, oTrans.FindView(parts[0]), parts.Length > 1 ? parts[1] : null);
                }
                (control as EpiTreeViewPanel)?.Attach(oTrans);
                Bind(control);
            }
        }
    }

    public class EpiBasePanel : UserControl
    {
        public string EpiGuid { get; set; }
        public int EpiTabIndex { get; set; }
        public bool ReadOnly { get; set; }
        public UltraDockManager TabDockManager { get; set; }
    }

    public class EpiDockManagerPanel : EpiBasePanel
    {
        public UltraDockManager baseDockManager;

        public EpiDockManagerPanel()
        {
            baseDockManager = new UltraDockManager { HostControl = this };
        }

        public string EpiSelectedSheet { get; set; }
    }

    public class EpiLabel : Label
    {
        public string EpiGuid { get; set; }
        public Infragistics.Win.Appearance Appearance { get; set; }
    }

    public class EpiGroupBox : GroupBox, ISupportInitialize
    {
        public string EpiGuid { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class EpiShape : Label
    {
        public string DBColumn { get; set; }
        public string EpiGuid { get; set; }
        public EpiTransaction EpiTransaction { get; set; }
        public StatusTypes Status { get; set; }
    }

    public class EpiButton : Button, IEpiBound
    {
        private EpiDataView view;
        public string DBColumn { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }

        public void Attach(EpiTransaction trans, EpiDataView view, string column)
        {
            this.view = view;
            Click += (s, e) =>
            {
                try { trans.ButtonClick(EpiBinding); }
                catch (Exception ex) { EpiMessageBox.Show(ex.Message); }
            };
            if (view != null) view.Refreshed += () => Enabled = view.IsEnabled(EpiBinding);
        }
    }

    public class EpiTextBox : TextBox, IEpiBound, ISupportInitialize
    {
        public string DBColumn { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public string EpiLabel { get; set; }
        public Infragistics.Win.Appearance Appearance { get; set; }

        public void Attach(EpiTransaction trans, EpiDataView view, string column)
        {
            Validated += (s, e) => view.SetValue(column, Text);
            view.Refreshed += () =>
            {
                Text = view.GetValue(column)?.ToString() ?? "";
                Enabled = view.IsEnabled(EpiBinding);
            };
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class EpiCheckBox : CheckBox, IEpiBound, ISupportInitialize
    {
        public string DBColumn { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public string EpiLabel { get; set; }
        public Color BackColorInternal { get => BackColor; set => BackColor = value; }

        public void Attach(EpiTransaction trans, EpiDataView view, string column)
        {
            Click += (s, e) => view.SetValue(column, Checked);
            view.Refreshed += () =>
            {
                Checked = view.GetValue(column) as bool? ?? false;
                Enabled = view.IsEnabled(EpiBinding);
            };
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A drop-down list; bound to a field with no list of its own it takes the field's code list.</summary>
    public class EpiUltraCombo : ComboBox, IEpiBound, ISupportInitialize
    {
        private EpiUltraCombo associate;

        /// <summary>
        /// This combo is a plain Windows Forms ComboBox fixed to DropDownList. The shadowing
        /// DropDownStyle and AutoCompleteMode properties and DisplayLayout only store what they are
        /// given and change nothing, unlike the framework's Infragistics-based combo, where these
        /// settings shape the drop-down.
        /// </summary>
        public EpiUltraCombo() { base.DropDownStyle = ComboBoxStyle.DropDownList; }

        public string DBColumn { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public string EpiLabel { get; set; }
        public string EpiFieldName { get; set; }
        public string EpiTableName { get; set; }
        public bool ReadOnly { get; set; }
        public bool RetrieveOnActivate { get; set; }
        public new Infragistics.Win.AutoCompleteMode AutoCompleteMode { get; set; }
        public new UltraComboStyle DropDownStyle { get; set; }
        public UltraGridLayout DisplayLayout { get; } = new UltraGridLayout();

        /// <summary>
        /// The empty body means the drop-down keeps showing its display member alone, unlike the
        /// framework's combo, which limits its drop-down grid to the given columns.
        /// </summary>
        public void SetColumnFilter(string[] columns) { }

        /// <summary>Shows the other combo's list.</summary>
        public void AssociateCombo(EpiUltraCombo other) { associate = other; }

        /// <summary>The text of the list item whose value is this value.</summary>
        public string DisplayText(object value)
        {
            var combo = associate ?? this;
            var item = combo.Items.Cast<object>().FirstOrDefault(i => combo.FilterItemOnProperty(i, combo.ValueMember)?.ToString() == value?.ToString());
            return item == null ? value?.ToString() : combo.GetItemText(item);
        }

        public void Attach(EpiTransaction trans, EpiDataView view, string column)
        {
            if (DataSource == null && EpiFieldName != null)
            {
                var list = new DataTable();
                list.Columns.Add("Code");
                list.Columns.Add("Description");
                foreach (var item in Ice.Lib.BOReader.BOReaderHandler.GetCodeDescListCached(trans.CoreSession, "Ice", EpiTableName, EpiFieldName).Split(new[] { '~' }, StringSplitOptions.RemoveEmptyEntries))
                    list.Rows.Add(item.Split('`'));
                DataSource = list;
                DisplayMember = "Description";
                ValueMember = "Code";
            }
            SelectionChangeCommitted += (s, e) => view.SetValue(column, SelectedValue);
            view.Refreshed += () =>
            {
                var value = view.GetValue(column)?.ToString();
                SelectedIndex = Items.Cast<object>().ToList().FindIndex(i => FilterItemOnProperty(i, ValueMember)?.ToString() == value);
                Enabled = view.IsEnabled(EpiBinding) && !ReadOnly;
            };
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class EpiUltraComboPlus : UserControl
    {
        public bool ChangesRows { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public EpiStyleSettings EpiStyleSettings { get; set; }
        public EpiUltraCombo EpiCombo { get; } = new EpiUltraCombo();
    }

    /// <summary>Grid of a view's rows; the current grid row is the view's row.</summary>
    public class EpiUltraGrid : DataGridView, IEpiBound
    {
        /// <summary>
        /// The grid is built on DataGridView rather than the Infragistics UltraGrid that the
        /// framework uses. Of DisplayLayout, only column keys, VisiblePosition, Hidden and
        /// ValueList combos are read, in Attach. UpdateMode and the currency and disabled column
        /// lists are stored without effect, and BeforeRowInsert is never raised.
        /// </summary>
        public EpiUltraGrid()
        {
            AllowUserToAddRows = false;
            UserDeletingRow += (s, e) =>
            {
                var args = new BeforeRowsDeletedEventArgs();
                BeforeRowsDeleted?.Invoke(this, args);
                e.Cancel = args.Cancel;
            };
        }

        public string[] BaseCurrencyCols { get; set; }
        public string[] DisabledColumns { get; set; }
        public string[] DocCurrencyCols { get; set; }
        public string[] PreserveColSettings { get; set; }
        public string EpiBinding { get; set; }
        public string EpiGuid { get; set; }
        public UpdateMode UpdateMode { get; set; }
        public UltraGridLayout DisplayLayout { get; } = new UltraGridLayout();
        public event BeforeRowInsertEventHandler BeforeRowInsert;
        public event BeforeRowsDeletedEventHandler BeforeRowsDeleted;

        public void FocusFirstVisibleColumn() { Focus(); }

        public void Attach(EpiTransaction trans, EpiDataView view, string column)
        {
            DataMember = "";
            // The layout's columns are made first, in VisiblePosition order; binding adds the table's other columns after them.
            foreach (var settings in DisplayLayout.Bands.SelectMany(b => b.Columns).Where(c => view.dataView.Table.Columns.Contains(c.Key)).OrderBy(c => c.Header.VisiblePosition))
            {
                var gridColumn = view.dataView.Table.Columns[settings.Key].DataType == typeof(bool) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                gridColumn.Name = gridColumn.DataPropertyName = gridColumn.HeaderText = settings.Key;
                gridColumn.Visible = !settings.Hidden;
                Columns.Add(gridColumn);
            }
            DataSource = view.dataView;
            CellFormatting += (s, e) =>
            {
                var settings = DisplayLayout.Bands.SelectMany(b => b.Columns).FirstOrDefault(c => c.Key == Columns[e.ColumnIndex].Name);
                if (settings?.ValueList is EpiUltraCombo combo)
                {
                    e.Value = combo.DisplayText(e.Value);
                    e.FormattingApplied = true;
                }
            };
            CellClick += (s, e) =>
            {
                if (e.RowIndex >= 0) view.Notify(new EpiNotifyArgs(this, e.RowIndex, EpiTransaction.NotifyType.Initialize));
            };
        }
    }

    public class EpiTreeView : TreeView
    {
        public EpiTreeBinding[] EpiTreeBindings { get; set; }
    }

    /// <summary>Lists a view's rows by the tree binding's column; choosing a node makes its row current.</summary>
    public class EpiTreeViewPanel : UserControl
    {
        private bool refreshing;

        public EpiTreeViewPanel()
        {
            Controls.Add(EpiTreeView);
            EpiTreeView.Dock = DockStyle.Fill;
        }

        public EpiTreeView EpiTreeView { get; } = new EpiTreeView();
        public EpiTreeBinding[] EpiTreeBindings { get; set; }
        public ImageList TreeImages { set { EpiTreeView.ImageList = value; } }
        public string EpiGuid { get; set; }
        public bool HasSingleAttachNode { get; set; }

        internal void Attach(EpiTransaction trans)
        {
            var binding = EpiTreeView.EpiTreeBindings?.FirstOrDefault()?.Binding.Split('.');
            var view = binding == null ? null : trans.FindView(binding[0]);
            if (view == null) return;
            view.Refreshed += () =>
            {
                refreshing = true;
                EpiTreeView.Nodes.Clear();
                for (var i = 0; i < view.dataView.Count; i++)
                    EpiTreeView.Nodes.Add(view.dataView[i][binding[1]].ToString());
                EpiTreeView.SelectedNode = view.HasRow ? EpiTreeView.Nodes[view.Row] : null;
                refreshing = false;
            };
            EpiTreeView.AfterSelect += (s, e) =>
            {
                if (!refreshing) view.Notify(new EpiNotifyArgs(this, e.Node.Index, EpiTransaction.NotifyType.Initialize));
            };
        }
    }

    /// <summary>A drop-down that lists the records that the adapter of GetAdapter gives.</summary>
    public abstract class EpiRetrieverCombo : ComboBox
    {
        protected EpiRetrieverCombo()
        {
            base.DropDownStyle = ComboBoxStyle.DropDownList;
            InitializeRetrieverCombo();
        }

        public object Sender { get; set; }
        public DataSet TheDataSet { get; set; }
        public string EpiDisplayMember { get; set; }
        public string EpiValueMember { get; set; }
        public string[] EpiColumns { get; set; }
        public string EpiSort { get; set; }

        protected abstract void InitializeRetrieverCombo();
        protected abstract Ice.Lib.Adapters.IEpiAdapter GetAdapter();

        /// <summary>Reads the list from the adapter and shows it sorted.</summary>
        public void Retrieve()
        {
            using (var adapter = GetAdapter())
            {
                adapter.BOConnect();
                TheDataSet.Clear();
                TheDataSet.Merge(((EpiBaseAdapter)adapter).GetList(new SearchOptions(SearchMode.AutoSearch), out _));
            }
            DataSource = new DataView(TheDataSet.Tables[0], "", EpiSort, DataViewRowState.CurrentRows);
            DisplayMember = EpiDisplayMember;
            ValueMember = EpiValueMember;
        }

        protected override void OnDropDown(EventArgs e)
        {
            Retrieve();
            base.OnDropDown(e);
        }
    }
}
