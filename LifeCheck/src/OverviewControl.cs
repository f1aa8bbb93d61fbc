/*
 * Shows a read-only dashboard with a fixed list of database counts on the left and, on the right,
 * the components that match one life or service filter picked from a drop-down. Each time the
 * panel opens, RefreshPanel reloads every count from one OverviewStatistics.GetAll call and then
 * rebuilds the component list through DisplayComponents. Changing the filter rebuilds only the
 * component list. Double-clicking a component row opens its properties dialog, using the Component
 * object kept in that row's Tag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// The Overview panel: the database totals (parts, chassis, components by life, services and
    /// sessions) and the components that are out of life or due a service.
    /// </summary>
    public class OverviewControl : LifeCheckMainPanel
    {
        private ListView lvStatistics;
        private ComboBox comboFilter;
        private ListView lvComponents;

        /// <summary>
        /// Order matters here. DisplayComponents treats indexes 0 to 2 as life filters and 3 to 5
        /// as service filters, so inserting or reordering entries changes which query runs.
        /// </summary>
        private static readonly string[] Filters = { "Out of Life", "Less than 10% Life Left", "Less than 50% Life Left",
                                                     "Service Due", "Service within 10%", "Service within 50%" };

        public OverviewControl()
        {
            InitializeComponent();
        }

        public override void OnPanelOpening()
        {
            base.OnPanelOpening();
            // Reloads on every opening, so the counts and the list are read again each time the
            // panel is shown.
            RefreshPanel();
        }

        public override void RefreshPanel()
        {
            using (new WaitCursor())
            {
                // Every row below reads one field of this object, so adding a row needs a matching
                // field on OverviewStatistics.
                OverviewStatistics stats = OverviewStatistics.GetAll();
                // BeginUpdate and EndUpdate hold back repainting while the rows are added one by
                // one.
                lvStatistics.BeginUpdate();
                lvStatistics.Items.Clear();
                AddStatistic("Parts", stats.TotalParts);
                // This row's label comes from GlobalSettings, so its wording follows the
                // configured container name rather than a fixed string.
                AddStatistic(GlobalSettings.Instance.PrimaryContainerName, stats.TotalChassis);
                AddStatistic("Lifed Components", stats.TotalLifedComponents);
                AddStatistic("Non-Lifed Components", stats.TotalNonLifedComponents);
                AddStatistic("Templates", stats.TotalTemplates);
                AddStatistic("Part Classes", stats.TotalPartClasses);
                AddStatistic("Out of Life", stats.ComponentsOutOfLife);
                AddStatistic("Less than 10% Life Left", stats.ComponentsLife10);
                AddStatistic("Less than 50% Life Left", stats.ComponentsLife50);
                AddStatistic("New", stats.ComponentsLifeNew);
                AddStatistic("In Holding", stats.ComponentsHolding);
                AddStatistic("Service Due", stats.ServiceDue);
                AddStatistic("Service within 10%", stats.Service10);
                AddStatistic("Service within 50%", stats.Service50);
                AddStatistic("Serviced in last 7 days", stats.Serviced7);
                AddStatistic("Serviced in last 30 days", stats.Serviced30);
                AddStatistic("Serviced in last year", stats.ServicedYear);
                AddStatistic("Sessions", stats.SessionsAll);
                AddStatistic("Sessions in last 7 days", stats.Sessions7);
                AddStatistic("Sessions in last 30 days", stats.Sessions30);
                AddStatistic("Sessions in last year", stats.SessionsYear);
                lvStatistics.EndUpdate();
            }
            // Runs after the WaitCursor block has closed, because DisplayComponents opens its own.
            DisplayComponents();
        }

        private void AddStatistic(string name, int value)
        {
            // Each row has two subitems, matching the Statistic and Count columns created in
            // InitializeComponent.
            lvStatistics.Items.Add(new ListViewItem(new[] { name, value.ToString() }));
        }

        private void DisplayComponents()
        {
            // InitializeComponent sets this to 0, so the first load uses the Out of Life filter.
            int filter = comboFilter.SelectedIndex;
            using (new WaitCursor())
            {
                // Worked example: index 4, Service within 10%, fails filter < 3 and calls
                // OverviewGetAllByService(1). Index 1 calls OverviewGetAllByLife(1).
                ComponentList components = filter < 3 ? ComponentList.OverviewGetAllByLife(filter) : ComponentList.OverviewGetAllByService(filter - 3);
                lvComponents.BeginUpdate();
                lvComponents.Items.Clear();
                foreach (Component component in components)
                {
                    ListViewItem item = new ListViewItem(new[] { component.PartNumber, component.LifeCode, component.Part.Description,
                        component.Location == null ? "" : component.Location.Name });
                    // The Component is kept in Tag so the double-click handler can open it without
                    // another lookup.
                    item.Tag = component;
                    lvComponents.Items.Add(item);
                }
                lvComponents.EndUpdate();
            }
        }

        private void lvComponents_DoubleClick(object sender, EventArgs e)
        {
            // Only the first selected row is opened. With no selection the double-click does
            // nothing.
            if (lvComponents.SelectedItems.Count > 0)
                new FormComponentProperties((Component)lvComponents.SelectedItems[0].Tag).ShowDialog(this);
        }

        /// <summary>
        /// The filter's SelectedIndexChanged handler is attached only after SelectedIndex is set to
        /// 0, so setting the initial index does not load components before the panel opens.
        /// </summary>
        private void InitializeComponent()
        {
            this.lvStatistics = new ListView();
            this.comboFilter = new ComboBox();
            this.lvComponents = new ListView();
            this.SuspendLayout();
            this.lvStatistics.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.lvStatistics.Columns.Add("Statistic", 200);
            this.lvStatistics.Columns.Add("Count", 80);
            this.lvStatistics.Location = new Point(8, 8);
            this.lvStatistics.Size = new Size(300, 584);
            this.lvStatistics.View = View.Details;
            this.comboFilter.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.comboFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboFilter.Items.AddRange(Filters);
            this.comboFilter.Location = new Point(316, 8);
            this.comboFilter.Size = new Size(250, 21);
            this.comboFilter.SelectedIndex = 0;
            this.comboFilter.SelectedIndexChanged += (s, e) => DisplayComponents();
            this.lvComponents.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvComponents.Columns.Add("Part Number", 160);
            this.lvComponents.Columns.Add("Life Code", 100);
            this.lvComponents.Columns.Add("Description", 240);
            this.lvComponents.Columns.Add("Location", 160);
            this.lvComponents.FullRowSelect = true;
            this.lvComponents.Location = new Point(316, 36);
            this.lvComponents.Size = new Size(676, 556);
            this.lvComponents.View = View.Details;
            this.lvComponents.DoubleClick += new EventHandler(this.lvComponents_DoubleClick);
            this.Controls.AddRange(new Control[] { this.lvStatistics, this.comboFilter, this.lvComponents });
            this.Dock = DockStyle.Fill;
            this.Size = new Size(1000, 600);
            this.ResumeLayout(false);
        }
    }
}
