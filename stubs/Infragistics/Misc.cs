// Stand-in for Infragistics Misc (not available here): label, button and drop-down button as plain WinForms controls.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace Infragistics.Win.Misc
{
    public class UltraLabel : Label
    {
        Appearance appearance = new Appearance();

        public Appearance Appearance
        {
            get { return appearance; }
            // Alignment is copied only when an Appearance is assigned; later edits to it are
            // ignored here, unlike Infragistics, whose controls follow their appearance.
            set { appearance = value; TextAlign = value.TextAlign; }
        }
    }

    public class UltraButton : Button
    {
        Appearance appearance = new Appearance();

        public Appearance Appearance
        {
            get { return appearance; }
            // Only an Image object shows; an image-list index, which Infragistics also accepts,
            // gives no image here.
            set { appearance = value; Image = value.Image as Image; TextImageRelation = TextImageRelation.ImageBeforeText; }
        }

        public UIElementButtonStyle ButtonStyle { get; set; }
    }

    // The main part raises Click; the arrow part drops the toolbars manager's popup menu of PopupItemKey.
    public class UltraDropDownButton : Control
    {
        readonly Button main = new Button { Dock = DockStyle.Fill, TextImageRelation = TextImageRelation.ImageBeforeText };
        readonly Button arrow = new Button { Dock = DockStyle.Right, Width = 16, Text = "▾" };
        Appearance appearance = new Appearance();

        public UltraDropDownButton()
        {
            Controls.Add(main);
            Controls.Add(arrow);
            main.Click += (s, e) => OnClick(e);
            arrow.Click += (s, e) => ((UltraToolbarsManager)PopupItemProvider).GetPopupMenu(PopupItemKey).Show(arrow, new Point(0, arrow.Height));
        }

        public Appearance Appearance
        {
            get { return appearance; }
            set { appearance = value; main.Image = value.Image as Image; }
        }

        public UIElementButtonStyle ButtonStyle { get; set; }
        public object PopupItemProvider { get; set; }
        public string PopupItemKey { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            main.Text = Text;
            base.OnTextChanged(e);
        }
    }
}
