// Stand-in for the ActiveReports viewer and end-user designer (not available here): a panel drawing the run pages' visible controls, and a control list with a property grid to change a layout.
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DataDynamics.ActiveReports
{
    public class Viewer : ScrollableControl
    {
        /// <summary>
        /// Pages get this fixed size here, while the ActiveReports viewer takes the page size from
        /// the report's settings.
        /// </summary>
        const int PageWidth = 800, PageHeight = 1100;
        Document document;

        public Viewer()
        {
            AutoScroll = true;
            DoubleBuffered = true;
            BackColor = SystemColors.AppWorkspace;
        }

        public Document Document
        {
            get { return document; }
            set
            {
                document = value;
                AutoScrollMinSize = new Size(PageWidth + 20, (PageHeight + 10) * value.Pages.Count + 10);
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.TranslateTransform(AutoScrollPosition.X + 10, AutoScrollPosition.Y + 10);
            foreach (Page page in document.Pages)
            {
                e.Graphics.FillRectangle(Brushes.White, 0, 0, PageWidth, PageHeight);
                foreach (ARControl c in page.Controls.Where(c => c.Visible))
                {
                    Rectangle r = new Rectangle(c.Left, c.Top - page.Top, c.Width, c.Height);
                    // A Picture is drawn as a grey frame with its name instead of its image.
                    if (c is Picture)
                        e.Graphics.DrawRectangle(Pens.Gray, r);
                    e.Graphics.DrawString(c is Picture ? c.Name : c.Text, Font, Brushes.Black, r);
                }
                e.Graphics.TranslateTransform(0, PageHeight + 10);
            }
        }
    }

    public class Designer : UserControl
    {
        readonly ListBox list = new ListBox { Dock = DockStyle.Left, Width = 200, DisplayMember = "Name" };
        readonly PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill };
        ActiveReport report;

        public Designer()
        {
            Controls.Add(grid);
            Controls.Add(list);
            list.SelectedIndexChanged += (s, e) => grid.SelectedObject = list.SelectedItem;
        }

        public ActiveReport Report
        {
            get { return report; }
            set
            {
                report = value;
                list.DataSource = value.Sections["Detail"].Controls;
            }
        }
    }
}
