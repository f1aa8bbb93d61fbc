using System;
using System.Drawing;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Adds a fault priority (null handed in) or edits the one handed in: its name and colour.
    /// FaultPriority is the stored priority.
    /// </summary>
    public class FormAddFaultPriority : EditDialog
    {
        private readonly TextBox tbName;
        private readonly Button bnColour;

        public FaultPriority FaultPriority { get; private set; }

        public FormAddFaultPriority(FaultPriority priority)
        {
            FaultPriority = priority;
            Text = priority == null ? "Add Fault Priority" : "Edit Fault Priority";
            tbName = AddField("Name :", new TextBox { Text = priority?.Name ?? "" });
            bnColour = AddField("Colour :", new Button { Text = "Choose..." });
            bnColour.BackColor = priority == null || string.IsNullOrEmpty(priority.DisplayColor) ? Color.White : ColorTranslator.FromHtml(priority.DisplayColor);
            bnColour.Click += (s, e) =>
            {
                using (ColorDialog dlg = new ColorDialog { Color = bnColour.BackColor })
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        bnColour.BackColor = dlg.Color;
            };
        }

        protected override bool Save()
        {
            if (tbName.Text.Trim() == "")
                return Fail("Please enter a name for the priority.");
            string colour = ColorTranslator.ToHtml(bnColour.BackColor);
            if (FaultPriority == null)
            {
                FaultPriority = new FaultPriority(tbName.Text.Trim(), colour);
                FaultPriority.Add();
            }
            else
            {
                FaultPriority.Name = tbName.Text.Trim();
                FaultPriority.DisplayColor = colour;
                FaultPriority.Update();
            }
            return true;
        }
    }
}
