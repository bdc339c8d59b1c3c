/*
 * STAND-IN for the Infragistics WinForms controls (toolbars, dock manager, status bar, grid layout),
 * which are not served. Only the members the designer files use, built on plain Windows Forms:
 * toolbars become ToolStrips, dock windows fill their area (a tab group gets a tab strip), the
 * status bar is a StatusStrip and grid bands only carry column settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum UIElementBorderStyle { None, Solid, Dotted, Inset, WindowsXp }
    public enum AutoCompleteMode { None, Append }
    public enum DefaultableBoolean { Default, True, False }

    public class Appearance
    {
        public object Image { get; set; }
    }

    public class KeyedList<T> : List<T>
    {
        private readonly Func<T, string> key;
        public KeyedList(Func<T, string> key) { this.key = key; }
        public T this[string k] => this.First(item => key(item) == k);
        public bool Exists(string k) => this.Any(item => key(item) == k);
    }
}

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabStyle { Default, InBoxWithScrollButtons }
}

namespace Infragistics.Win.UltraWinGrid
{
    public enum UltraComboStyle { DropDown, DropDownList }
    public enum UpdateMode { OnCellChange }
    public enum HeaderClickAction { Default, Select }

    public class UltraGridOverride
    {
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
    }

    public class ColumnHeader
    {
        public int VisiblePosition { get; set; }
    }

    public class UltraGridColumn
    {
        public UltraGridColumn(string key) { Key = key; }
        public string Key { get; }
        public ColumnHeader Header { get; } = new ColumnHeader();
        public bool Hidden { get; set; }
        public object ValueList { get; set; }
    }

    public class UltraGridColumnsCollection : KeyedList<UltraGridColumn>
    {
        public UltraGridColumnsCollection() : base(c => c.Key) { }
        public void AddRange(object[] columns) { AddRange(columns.Cast<UltraGridColumn>()); }
    }

    public class UltraGridBand
    {
        /// <summary>
        /// The key and parent index are dropped in this stub, unlike Infragistics, where the band
        /// keeps its key and its parent band.
        /// </summary>
        public UltraGridBand(string key, int parentIndex) { }
        public UltraGridColumnsCollection Columns { get; } = new UltraGridColumnsCollection();
        public bool ColHeadersVisible { get; set; } = true;
        public UltraGridOverride Override { get; } = new UltraGridOverride();
    }

    public class UltraGridLayout
    {
        public List<UltraGridBand> BandsSerializer { get; } = new List<UltraGridBand>();
        public List<UltraGridBand> Bands => BandsSerializer;
        public int MaxBandDepth { get; set; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public UIElementBorderStyle BorderStyle { get; set; }
    }

    public class BeforeRowInsertEventArgs : CancelEventArgs { }
    public delegate void BeforeRowInsertEventHandler(object sender, BeforeRowInsertEventArgs e);
    public class BeforeRowsDeletedEventArgs : CancelEventArgs { }
    public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);
}

namespace Infragistics.Win.UltraWinStatusBar
{
    public enum PanelSizingMode { Automatic, Spring }
    public enum PanelStyle { Text, Date, Time }

    public class UltraStatusPanel
    {
        internal readonly ToolStripStatusLabel Label = new ToolStripStatusLabel();
        public string Key { get; set; }
        public PanelSizingMode SizingMode { set { Label.Spring = value == PanelSizingMode.Spring; } }
        public PanelStyle Style { get; set; }
        public string Text { get => Label.Text; set => Label.Text = value; }
    }

    public class UltraStatusBar : StatusStrip, ISupportInitialize
    {
        public KeyedList<UltraStatusPanel> Panels { get; } = new KeyedList<UltraStatusPanel>(p => p.Key);
        public void BeginInit() { }
        public void EndInit()
        {
            foreach (var panel in Panels)
            {
                if (panel.Style == PanelStyle.Date) panel.Text = DateTime.Now.ToShortDateString();
                // Date and Time panels get their text only once, here, so a Time panel keeps
                // showing the time of EndInit instead of updating as it does in Infragistics.
                if (panel.Style == PanelStyle.Time) panel.Text = DateTime.Now.ToShortTimeString();
                Items.Add(panel.Label);
            }
        }
    }
}

namespace Infragistics.Win.UltraWinToolbars
{
    public enum DropDownArrowStyle { Default, Segmented, SegmentedWithoutMenu }
    public enum StateButtonMenuDisplayStyle { Default, DisplayCheckmark }
    public enum ToolDisplayStyle { Default, TextOnlyAlways }
    public enum DockedPosition { Left, Right, Top, Bottom }

    public class AppearanceHolder { public Appearance Appearance { get; set; } }

    public class SharedProps
    {
        internal readonly List<ToolStripItem> Items = new List<ToolStripItem>();
        private bool visible = true;
        public string Caption { get; set; }
        public bool Visible
        {
            get => visible;
            set { visible = value; Items.ForEach(item => item.Visible = value); }
        }
        public AppearanceHolder AppearancesLarge { get; } = new AppearanceHolder();
        public AppearanceHolder AppearancesSmall { get; } = new AppearanceHolder();
        public Shortcut Shortcut { get; set; }
        public ToolDisplayStyle DisplayStyle { get; set; }
    }

    public class InstanceProps { public bool IsFirstInGroup { get; set; } }

    public class ToolBase
    {
        public ToolBase(string key) { Key = key; }
        public string Key { get; }
        public SharedProps SharedPropsInternal { get; } = new SharedProps();
        public SharedProps SharedProps => SharedPropsInternal;
        public InstanceProps InstanceProps { get; } = new InstanceProps();
        public string ForceApplyResources { get; set; }
    }

    public class ToolsCollection : KeyedList<ToolBase>
    {
        public ToolsCollection() : base(t => t.Key) { }
    }

    public class ButtonTool : ToolBase { public ButtonTool(string key) : base(key) { } }

    public class StateButtonTool : ToolBase
    {
        /// <summary>
        /// The option set is ignored in this stub, so these tools become plain buttons with no
        /// checked state and no exclusive grouping, unlike Infragistics state buttons.
        /// </summary>
        public StateButtonTool(string key, string optionSet) : base(key) { }
        public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }
    }

    public class ControlContainerTool : ToolBase
    {
        public ControlContainerTool(string key) : base(key) { }
        public string ControlName { get; set; }
    }

    public class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key) { }
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
        public ToolsCollection Tools { get; } = new ToolsCollection();
    }

    public class UltraToolbar
    {
        public UltraToolbar(string key) { Key = key; }
        public string Key { get; }
        public string Text { get; set; }
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        public Size FloatingSize { get; set; }
        public ToolsCollection NonInheritedTools { get; } = new ToolsCollection();
    }

    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool) { Tool = tool; }
        public ToolBase Tool { get; }
    }

    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        internal readonly List<UltraToolbarsDockArea> DockAreas = new List<UltraToolbarsDockArea>();
        public UltraToolbarsManager(IContainer container) { container?.Add(this); }
        public int DesignerFlags { get; set; }
        public Control DockWithinContainer { get; set; }
        public Type DockWithinContainerBaseType { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public List<UltraToolbar> Toolbars { get; } = new List<UltraToolbar>();
        public ToolsCollection Tools { get; } = new ToolsCollection();
        public event EventHandler<ToolClickEventArgs> ToolClick;
        public void BeginInit() { }
        /// <summary>
        /// EndInit lays out nothing here; the toolbars appear only once Build is called, a step the
        /// Infragistics manager does not have.
        /// </summary>
        public void EndInit() { }

        /// <summary>Puts the toolbars, as ToolStrips, into the top dock area.</summary>
        public void Build()
        {
            var top = DockAreas.FirstOrDefault(area => area.DockedPosition == DockedPosition.Top);
            if (top == null) return;
            // Each strip is docked Top, and WinForms gives the outermost edge to the last control
            // added, so adding in descending row and column order puts row 0, column 0 at the very
            // top.
            foreach (var toolbar in Toolbars.OrderByDescending(t => t.DockedRow).ThenByDescending(t => t.DockedColumn))
            {
                ToolStrip strip = toolbar.Key == "MainMenu" ? new MenuStrip() : new ToolStrip();
                strip.Dock = DockStyle.Top;
                foreach (var tool in toolbar.NonInheritedTools)
                {
                    var item = CreateItem(tool, strip is MenuStrip);
                    if (item != null) strip.Items.Add(item);
                }
                top.Controls.Add(strip);
            }
        }

        private ToolStripItem CreateItem(ToolBase instance, bool inMenu)
        {
            var shared = Tools.Exists(instance.Key) ? Tools[instance.Key] : instance;
            // Control container tools are left out in this stub, unlike Infragistics, which hosts
            // the named control on the toolbar.
            if (shared is ControlContainerTool) return null;
            var text = shared.SharedProps.Caption ?? System.Text.RegularExpressions.Regex.Replace(instance.Key, "(MenuTool|Menu|Tool)$", "");
            ToolStripItem item;
            if (shared is PopupMenuTool popup)
            {
                var menu = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem(text) : new ToolStripDropDownButton(text);
                foreach (var child in popup.Tools)
                {
                    var childItem = CreateItem(child, true);
                    if (childItem != null) menu.DropDownItems.Add(childItem);
                }
                item = menu;
            }
            else
            {
                item = inMenu ? (ToolStripItem)new ToolStripMenuItem(text) : new ToolStripButton(text);
                item.Click += (s, e) => ToolClick?.Invoke(this, new ToolClickEventArgs(shared));
            }
            item.Name = instance.Key;
            item.Visible = shared.SharedProps.Visible && instance.SharedProps.Visible;
            shared.SharedProps.Items.Add(item);
            return item;
        }
    }

    public class UltraToolbarsDockArea : Control
    {
        private DockedPosition dockedPosition;
        private UltraToolbarsManager manager;
        public DockedPosition DockedPosition
        {
            get => dockedPosition;
            set { dockedPosition = value; Dock = (DockStyle)Enum.Parse(typeof(DockStyle), value.ToString()); }
        }
        public UltraToolbarsManager ToolbarsManager
        {
            get => manager;
            set { manager = value; manager.DockAreas.Add(this); }
        }
    }
}

namespace Infragistics.Win.UltraWinDock
{
    public enum DockedLocation { DockedLeft, DockedRight, DockedTop, DockedBottom, Floating }
    public enum ChildPaneStyle { HorizontalSplit, TabGroup }
    public enum Location { Top, Bottom }
    public enum DockAreaLayoutStyle { Default, FillContainer }

    public class DockablePaneBase
    {
        public string Key { get; set; }
        public string Text { get; set; }
        public Size Size { get; set; }
    }

    public class DockableControlPane : DockablePaneBase
    {
        public DockableControlPane(Guid id, Guid parentId, int index, Guid dockedParentId, int dockedIndex) { }
        public Control Control { get; set; }
        public Rectangle OriginalControlBounds { get; set; }

        /// <summary>True while this pane's window lies in front of the other windows of its group.</summary>
        public bool IsSelectedTab
        {
            get
            {
                var window = Control?.Parent as DockableWindow;
                var area = window?.Parent;
                return area != null && area.Controls.OfType<DockableWindow>().First() == window;
            }
        }
    }

    public class DockAreaPane : DockablePaneBase
    {
        public DockAreaPane(DockedLocation location, Guid id) { }
        public ChildPaneStyle ChildPaneStyle { get; set; }
        public List<DockablePaneBase> Panes { get; } = new List<DockablePaneBase>();
        public Size UnfilledSize { get; set; }
        public Guid DockedBefore { get; set; }
    }

    public class GroupSettings
    {
        public Location TabLocation { get; set; }
        public UltraWinTabs.TabStyle TabStyle { get; set; }
    }

    public class PaneSettings { public DefaultableBoolean ShowCaption { get; set; } }

    public class UltraDockManager : Component, ISupportInitialize
    {
        public UltraDockManager() { }
        public UltraDockManager(IContainer container) { container?.Add(this); }
        public GroupSettings DefaultGroupSettings { get; } = new GroupSettings();
        public PaneSettings DefaultPaneSettings { get; } = new PaneSettings();
        public List<DockAreaPane> DockAreas { get; } = new List<DockAreaPane>();
        public Control HostControl { get; set; }
        public DockAreaLayoutStyle LayoutStyle { get; set; }
        public bool ShowCloseButton { get; set; }

        public DockableControlPane PaneFromControl(Control control)
        {
            return DockAreas.SelectMany(area => area.Panes).OfType<DockableControlPane>().FirstOrDefault(pane => pane.Control == control);
        }

        public void BeginInit() { }

        /// <summary>Gives each tab group of more than one pane a strip of tabs that brings its window to the front.</summary>
        public void EndInit()
        {
            foreach (var area in DockAreas.Where(a => a.ChildPaneStyle == ChildPaneStyle.TabGroup && a.Panes.Count > 1))
            {
                // The tab strip always sits at the bottom and ignores
                // DefaultGroupSettings.TabLocation and TabStyle, which Infragistics applies to its
                // tab groups.
                var tabs = new ToolStrip { Dock = DockStyle.Bottom, GripStyle = ToolStripGripStyle.Hidden };
                foreach (var pane in area.Panes.OfType<DockableControlPane>())
                {
                    var window = pane.Control.Parent;
                    tabs.Items.Add(pane.Text ?? pane.Key, null, (s, e) => window.BringToFront());
                }
                area.Panes.OfType<DockableControlPane>().First().Control.Parent.Parent.Controls.Add(tabs);
            }
        }
    }

    public class WindowDockingArea : Panel { public UltraDockManager Owner { get; set; } }

    public class DockableWindow : Panel
    {
        public DockableWindow() { Dock = DockStyle.Fill; }
        public UltraDockManager Owner { get; set; }
        protected override void OnControlAdded(ControlEventArgs e)
        {
            e.Control.Dock = DockStyle.Fill;
            base.OnControlAdded(e);
        }
    }

    public class UnpinnedTabArea : Control { public UltraDockManager Owner { get; set; } }
    public class AutoHideControl : Control { public UltraDockManager Owner { get; set; } }
}
