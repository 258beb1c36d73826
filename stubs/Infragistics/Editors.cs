// Stand-in for Infragistics editors (not available here): a TextBox text editor and a row of radio buttons for an option set.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        public Appearance Appearance { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

        // Mono's TextBox gives a typed line break as "\n"; the control gives every line break as "\r\n".
        public override string Text
        {
            get { return base.Text.Replace("\r\n", "\n").Replace("\n", "\r\n"); }
            set { base.Text = value; }
        }

        public object Value
        {
            get { return Text; }
            set { Text = value as string; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    // One radio button per item (its DisplayText); Value is the DataValue of the checked one, null when none is.
    public class UltraOptionSet : Control, ISupportInitialize
    {
        public UltraOptionSet()
        {
            Items.Changed += Build;
        }

        public ValueListItemsCollection Items { get; } = new ValueListItemsCollection();
        public event EventHandler ValueChanged;

        public object Value
        {
            get
            {
                foreach (RadioButton r in Controls)
                    if (r.Checked) return ((ValueListItem)r.Tag).DataValue;
                return null;
            }
            set
            {
                object old = Value;
                foreach (RadioButton r in Controls)
                    r.Checked = Convert.ToString(((ValueListItem)r.Tag).DataValue) == Convert.ToString(value);
                if (Value == null && old != null && ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            }
        }

        void Build()
        {
            Controls.Clear();
            int x = 0;
            foreach (ValueListItem item in Items)
            {
                RadioButton r = new RadioButton { Text = item.DisplayText, Tag = item, Left = x };
                r.Width = TextRenderer.MeasureText(r.Text, Font).Width + 24;
                r.CheckedChanged += (s, e) => { if (r.Checked && ValueChanged != null) ValueChanged(this, EventArgs.Empty); };
                Controls.Add(r);
                x += r.Width + 8;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
