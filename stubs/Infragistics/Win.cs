// Stand-in for Infragistics Win (not available here): the appearances, enums and value lists the controls share.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win
{
    public enum HAlign { Default, Left, Center, Right }
    public enum VAlign { Default, Top, Middle, Bottom }
    public enum Alpha { Default, Opaque, Transparent }
    public enum EmbeddableElementDisplayStyle { Default, Standard, Office2000 }
    public enum UIElementButtonStyle { Default, Button, Flat, FlatBorderless }
    public enum DefaultableBoolean { Default, True, False }

    public class FontData
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// The stub controls read only the text alignment and Image; BackColor, FontData and the image
    /// alignment and alpha are kept but never drawn, unlike Infragistics, which paints them.
    /// </summary>
    public class Appearance
    {
        public FontData FontData { get; } = new FontData();
        public object Image { get; set; }
        public HAlign ImageHAlign { get; set; }
        public HAlign TextHAlign { get; set; }
        public VAlign ImageVAlign { get; set; }
        public VAlign TextVAlign { get; set; }
        public Alpha ImageAlpha { get; set; }
        public Color BackColor { get; set; }

        // Left/Center/Right and Top/Middle/Bottom as one ContentAlignment (Default = Left, Top).
        internal ContentAlignment TextAlign
        {
            get { return (ContentAlignment)((1 << Math.Max(0, (int)TextHAlign - 1)) << 4 * Math.Max(0, (int)TextVAlign - 1)); }
        }
    }

    public class ValueListItem
    {
        public object DataValue { get; set; }
        public string DisplayText { get; set; }
    }

    public class ValueListItemsCollection : IEnumerable
    {
        readonly List<ValueListItem> items = new List<ValueListItem>();
        internal event Action Changed;

        public ValueListItem Add(object dataValue, string displayText)
        {
            ValueListItem item = new ValueListItem { DataValue = dataValue, DisplayText = displayText };
            items.Add(item);
            if (Changed != null) Changed();
            return item;
        }

        public int Count { get { return items.Count; } }
        public ValueListItem this[int index] { get { return items[index]; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        internal int IndexOf(object dataValue) { return items.FindIndex(i => Convert.ToString(i.DataValue) == Convert.ToString(dataValue)); }
    }

    public class ValueList
    {
        public ValueList() { }
        public ValueList(int key) { }
        public ValueListItemsCollection ValueListItems { get; } = new ValueListItemsCollection();
        /// <summary>
        /// Stored only: no drop-down in these stubs takes its width from it, while in Infragistics
        /// it sets the list's minimum width.
        /// </summary>
        public int DropDownListMinWidth { get; set; }

        // The display text of a stored value, null when no item has it.
        internal string TextOf(object value)
        {
            int i = ValueListItems.IndexOf(value);
            return i < 0 ? null : ValueListItems[i].DisplayText;
        }

        // The data value of the item showing this text; a text no item shows is kept as it is.
        internal object ValueOf(string text)
        {
            foreach (ValueListItem item in ValueListItems)
                if (item.DisplayText == text) return item.DataValue;
            return text == "" ? (object)DBNull.Value : text;
        }
    }

    public class ValueListsCollection
    {
        readonly Dictionary<string, ValueList> lists = new Dictionary<string, ValueList>();
        public ValueList Add(string key) { return lists[key] = new ValueList(); }
        public ValueList this[string key] { get { ValueList list; return lists.TryGetValue(key, out list) ? list : null; } }
    }
}
