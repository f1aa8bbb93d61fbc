/*
 * Shows a list view of the chassis components that ComponentList reports as used in the given
 * sessions, one row per component with part number, life code, part description and location.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Lists the components of the chassis that were used in the sessions handed in.
    /// </summary>
    public class FormComponentUsage : CALDARIO.Common.ShadedForm
    {
        public FormComponentUsage(ChassisHistoryList sessions)
        {
            Text = "Components Used (" + sessions.Count + " sessions)";
            ClientSize = new Size(700, 460);
            StartPosition = FormStartPosition.CenterParent;
            ListView lvComponents = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            lvComponents.Columns.Add("Part Number", 160);
            lvComponents.Columns.Add("Life Code", 100);
            lvComponents.Columns.Add("Description", 260);
            lvComponents.Columns.Add("Location", 160);
            // A component with no location gets an empty Location cell instead of reading Name
            // from null.
            foreach (Component component in ComponentList.GetChassisComponentsUsedInSessions(sessions))
                lvComponents.Items.Add(new ListViewItem(new[] { component.PartNumber, component.LifeCode, component.Part.Description,
                    component.Location == null ? "" : component.Location.Name }));
            Controls.Add(lvComponents);
        }
    }
}
