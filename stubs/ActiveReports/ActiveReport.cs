// Stand-in for the ActiveReports report engine and printer (not available here): a layout of named controls kept in a plain XML file, filled from one row of a DataSet table, split into pages at the page break, and "printed" as a text file per print.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace DataDynamics.ActiveReports
{
    public class ActiveReport
    {
        public Dictionary<string, Section> Sections = new Dictionary<string, Section>();
        public object DataSource;
        public string DataMember;
        public Document Document;

        // <Report><Section Name="Detail"><Control Type="TextBox" Name=".." DataField=".." Text=".." Left=".." Top=".." Width=".." Height=".." Visible="true"/>...<PageBreak Top=".."/></Section></Report>
        public void LoadLayout(string path)
        {
            Sections.Clear();
            foreach (XElement xs in XDocument.Load(path).Root.Elements("Section"))
            {
                Section section = new Section { PageBreakTop = (int?)xs.Element("PageBreak")?.Attribute("Top") };
                foreach (XElement xc in xs.Elements("Control"))
                {
                    ARControl c = (ARControl)Activator.CreateInstance(typeof(ARControl).Assembly.GetType(typeof(ARControl).Namespace + "." + (string)xc.Attribute("Type"), true));
                    c.Name = (string)xc.Attribute("Name");
                    c.DataField = (string)xc.Attribute("DataField") ?? "";
                    c.Text = (string)xc.Attribute("Text") ?? "";
                    c.Left = (int)xc.Attribute("Left");
                    c.Top = (int)xc.Attribute("Top");
                    c.Width = (int)xc.Attribute("Width");
                    c.Height = (int)xc.Attribute("Height");
                    c.Visible = (bool?)xc.Attribute("Visible") ?? true;
                    section.Controls.Add(c);
                }
                Sections.Add((string)xs.Attribute("Name"), section);
            }
        }

        public void SaveLayout(string path)
        {
            new XElement("Report", Sections.Select(s => new XElement("Section", new XAttribute("Name", s.Key),
                s.Value.Controls.Select(c => new XElement("Control", new XAttribute("Type", c.GetType().Name), new XAttribute("Name", c.Name),
                    new XAttribute("DataField", c.DataField), new XAttribute("Text", c.Text), new XAttribute("Left", c.Left), new XAttribute("Top", c.Top),
                    new XAttribute("Width", c.Width), new XAttribute("Height", c.Height), new XAttribute("Visible", c.Visible))),
                s.Value.PageBreakTop == null ? null : new XElement("PageBreak", new XAttribute("Top", s.Value.PageBreakTop))))).Save(path);
        }

        // Bound controls take their column's value from the first row (blank when the column is missing);
        // controls above the page break make page 1, the rest page 2.
        public void Run()
        {
            DataTable table = ((DataSet)DataSource).Tables[DataMember];
            Section detail = Sections["Detail"];
            foreach (ARControl c in detail.Controls.Where(c => c.DataField != ""))
                c.Text = table.Columns.Contains(c.DataField) ? Convert.ToString(table.Rows[0][c.DataField]) : "";
            int pageBreakTop = detail.PageBreakTop ?? int.MaxValue;
            Document = new Document();
            Document.Pages.Add(new Page { Controls = detail.Controls.Where(c => c.Top < pageBreakTop).ToList() });
            if (detail.PageBreakTop != null)
                Document.Pages.Add(new Page { Top = pageBreakTop, Controls = detail.Controls.Where(c => c.Top >= pageBreakTop).ToList() });
        }
    }

    public class Section
    {
        public List<ARControl> Controls = new List<ARControl>();
        public int? PageBreakTop;
    }

    public class ARControl
    {
        public string Name { get; set; }
        public string DataField { get; set; }
        public string Text { get; set; }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public bool Visible { get; set; }
    }

    public class TextBox : ARControl { }

    public class Label : ARControl { }

    public class Picture : ARControl { }

    public class Page
    {
        public int Top;
        public List<ARControl> Controls;
    }

    public class Document
    {
        static int printCount;
        public List<Page> Pages = new List<Page>();

        // The printer: writes print-<time>-<n>.txt into the PrintFolder setting's folder, each page as
        // "=== Page n ===" followed by a "Name|DataField|Text" line per visible control (line breaks as \n).
        public void Print()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["PrintFolder"] ?? "Prints");
            Directory.CreateDirectory(folder);
            List<string> lines = new List<string>();
            for (int i = 0; i < Pages.Count; i++)
            {
                lines.Add("=== Page " + (i + 1) + " ===");
                lines.AddRange(Pages[i].Controls.Where(c => c.Visible).Select(c => c.Name + "|" + c.DataField + "|" + c.Text.Replace("\r\n", "\\n").Replace("\n", "\\n")));
            }
            File.WriteAllLines(Path.Combine(folder, string.Format("print-{0:yyyyMMddHHmmssfff}-{1}.txt", DateTime.Now, ++printCount)), lines);
        }
    }
}
