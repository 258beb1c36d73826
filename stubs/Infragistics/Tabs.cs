// Stand-in for Infragistics tabs (not available here): a TabControl whose pages take the designer's page controls.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
    public class UltraTabPageControl : Panel { }
    public class UltraTabSharedControlsPage : Panel { }
    public enum UltraTabControlStyle { Default, PropertyPage2003 }

    public class UltraTab
    {
        internal TabPage page;
        public string Key { get; set; }
        public string Text { get; set; }
        public UltraTabPageControl TabPage { get; set; }
    }

    public class UltraTabsCollection
    {
        readonly UltraTabControl control;
        internal readonly List<UltraTab> list = new List<UltraTab>();
        internal UltraTabsCollection(UltraTabControl control) { this.control = control; }

        // Each tab's page control (added to the tab control by the designer) moves into a TabPage of its own,
        // first sized as the page control, so that docking keeps the size its anchored controls were placed in.
        public void AddRange(UltraTab[] tabs)
        {
            foreach (UltraTab tab in tabs)
            {
                tab.page = new TabPage(tab.Text.Replace("&", "")) { Size = tab.TabPage.Size };
                tab.TabPage.Dock = DockStyle.Fill;
                tab.page.Controls.Add(tab.TabPage);
                control.strip.TabPages.Add(tab.page);
                list.Add(tab);
            }
        }

        public UltraTab this[string key] { get { return list.Find(t => t.Key == key); } }
        public UltraTab this[int index] { get { return list[index]; } }
    }

    // Holds the page controls and the shared page in Controls, as the designer adds them; the (empty) shared page is hidden.
    public class UltraTabControl : Control, ISupportInitialize
    {
        internal readonly TabControl strip = new TabControl { Dock = DockStyle.Fill };
        UltraTabSharedControlsPage shared;

        public UltraTabControl()
        {
            Tabs = new UltraTabsCollection(this);
            Controls.Add(strip);
        }

        public UltraTabsCollection Tabs { get; }
        public UltraTabControlStyle Style { get; set; }

        public UltraTabSharedControlsPage SharedControlsPage
        {
            get { return shared; }
            set { shared = value; value.Visible = false; }
        }

        public UltraTab SelectedTab
        {
            get { return Tabs.list.Find(t => t.page == strip.SelectedTab); }
            set { strip.SelectedTab = value.page; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
