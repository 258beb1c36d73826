// Stand-in for Infragistics toolbars (not available here): tools, option sets and their popup menus as ContextMenuStrips.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public class SharedProps
    {
        public string Caption { get; set; }
        public string CustomizerCaption { get; set; }
    }

    public class InstanceProps
    {
        public int Width { get; set; }
    }

    public abstract class ToolBase
    {
        internal ToolsCollection parent;
        protected ToolBase(string key) { Key = key; }
        public string Key { get; }
        /// <summary>
        /// Each tool object has its own SharedProps here, whereas Infragistics shares one
        /// SharedProps among all instances of a key; the menus read the caption through Root to
        /// make up for it.
        /// </summary>
        public SharedProps SharedProps { get; } = new SharedProps();
        public InstanceProps InstanceProps { get; } = new InstanceProps();

        internal UltraToolbarsManager Manager { get { return parent == null ? null : parent.manager ?? parent.owner.Manager; } }

        // The manager's tool of the same key: menu instances keep their state there.
        internal ToolBase Root { get { return Manager == null ? this : Manager.Tools[Key] ?? this; } }
    }

    public class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key) { Tools = new ToolsCollection(null, this); }
        public ToolsCollection Tools { get; }
    }

    public enum StateButtonMenuDisplayStyle { Default, DisplayCheckmark, DisplayToolImage }

    public class StateButtonTool : ToolBase
    {
        public StateButtonTool(string key, string optionSetKey) : base(key) { OptionSetKey = optionSetKey; }
        public string OptionSetKey { get; set; }
        public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }

        /// <summary>
        /// Read-only here, unlike the Infragistics StateButtonTool, whose Checked can be set; in
        /// this stub only a menu click changes it, by selecting the tool in its option set.
        /// </summary>
        public bool Checked
        {
            get { return Manager != null && Manager.OptionSets[OptionSetKey].SelectedTool == Root; }
        }
    }

    public class ComboBoxTool : ToolBase
    {
        ValueList valueList;
        object value;
        public ComboBoxTool(string key) : base(key) { }
        ComboBoxTool R { get { return (ComboBoxTool)Root; } }
        public ValueList ValueList { get { return R.valueList; } set { R.valueList = value; } }
        public object Value { get { return R.value; } set { R.value = value; } }
    }

    public class ToolsCollection
    {
        internal readonly UltraToolbarsManager manager;
        internal readonly PopupMenuTool owner;
        internal readonly List<ToolBase> list = new List<ToolBase>();
        internal ToolsCollection(UltraToolbarsManager manager, PopupMenuTool owner) { this.manager = manager; this.owner = owner; }

        public void AddRange(ToolBase[] tools)
        {
            foreach (ToolBase tool in tools)
            {
                tool.parent = this;
                list.Add(tool);
            }
        }

        public ToolBase this[string key] { get { return list.Find(t => t.Key == key); } }
        public ToolBase this[int index] { get { return list[index]; } }
        public int Count { get { return list.Count; } }
    }

    public class OptionSet
    {
        public OptionSet(string key) { Key = key; }
        public string Key { get; }
        public ToolBase SelectedTool { get; set; }
    }

    public class OptionSetCollection
    {
        readonly List<OptionSet> list = new List<OptionSet>();
        public void Add(OptionSet optionSet) { list.Add(optionSet); }
        public OptionSet this[string key] { get { return list.Find(o => o.Key == key); } }
    }

    public enum DockedPosition { Left, Right, Top, Bottom }

    /// <summary>
    /// An empty control in this stub: it lays out no toolbars, unlike the Infragistics dock area,
    /// which hosts the toolbars docked at its position.
    /// </summary>
    public class UltraToolbarsDockArea : Control
    {
        public DockedPosition DockedPosition { get; set; }
        public UltraToolbarsManager ToolbarsManager { get; set; }
    }

    public class ToolClickEventArgs : EventArgs
    {
        internal ToolClickEventArgs(ToolBase tool) { Tool = tool; }
        public ToolBase Tool { get; }
    }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        readonly Dictionary<string, ContextMenuStrip> menus = new Dictionary<string, ContextMenuStrip>();
        bool syncing;

        public UltraToolbarsManager(IContainer container)
        {
            container.Add(this);
            Tools = new ToolsCollection(this, null);
        }

        public ToolsCollection Tools { get; }
        public OptionSetCollection OptionSets { get; } = new OptionSetCollection();
        public ContainerControl DockWithinContainer { get; set; }
        public int DesignerFlags { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public event ToolClickEventHandler ToolClick;

        // One menu per popup tool, its items Named by tool key: a checkable item per state button, a combo per combo box tool.
        public ContextMenuStrip GetPopupMenu(string key)
        {
            ContextMenuStrip menu;
            if (menus.TryGetValue(key, out menu)) return menu;
            menu = menus[key] = new ContextMenuStrip();
            foreach (ToolBase tool in ((PopupMenuTool)Tools[key]).Tools.list)
            {
                StateButtonTool button = tool as StateButtonTool;
                ComboBoxTool combo = tool as ComboBoxTool;
                if (button != null)
                {
                    ToolStripMenuItem item = new ToolStripMenuItem(tool.Root.SharedProps.Caption) { Name = tool.Key };
                    item.Click += (s, e) => Toggle(button);
                    menu.Items.Add(item);
                }
                else if (combo != null)
                {
                    ToolStripComboBox box = new ToolStripComboBox { Name = tool.Key, DropDownStyle = ComboBoxStyle.DropDownList, ToolTipText = tool.Root.SharedProps.Caption };
                    box.SelectedIndexChanged += (s, e) => { if (!syncing && box.SelectedIndex >= 0) combo.Value = combo.ValueList.ValueListItems[box.SelectedIndex].DataValue; };
                    menu.Items.Add(box);
                }
            }
            menu.Opening += (s, e) => Sync(menu);
            Sync(menu);
            return menu;
        }

        // A state button toggles in its option set (a second click clears it); the set changes before ToolClick.
        void Toggle(StateButtonTool tool)
        {
            OptionSet set = OptionSets[tool.OptionSetKey];
            set.SelectedTool = set.SelectedTool == tool.Root ? null : tool.Root;
            if (ToolClick != null) ToolClick(this, new ToolClickEventArgs(tool));
            foreach (ContextMenuStrip menu in menus.Values) Sync(menu);
        }

        void Sync(ContextMenuStrip menu)
        {
            syncing = true;
            foreach (ToolStripItem item in menu.Items)
            {
                ToolStripComboBox box = item as ToolStripComboBox;
                if (box == null)
                {
                    ((ToolStripMenuItem)item).Checked = ((StateButtonTool)Tools[item.Name]).Checked;
                    continue;
                }
                ComboBoxTool combo = (ComboBoxTool)Tools[item.Name];
                box.Items.Clear();
                foreach (ValueListItem v in combo.ValueList.ValueListItems) box.Items.Add(v.DisplayText);
                box.SelectedIndex = combo.ValueList.ValueListItems.IndexOf(combo.Value);
            }
            syncing = false;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
