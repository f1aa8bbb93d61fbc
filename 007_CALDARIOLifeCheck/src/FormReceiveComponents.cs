using System;
using System.Drawing;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Books in goods against a purchase order: how many of each line arrived now, under one advice
    /// note and a new goods received number. Each item is recorded as received and the line's
    /// received count goes up.
    /// </summary>
    public class FormReceiveComponents : ShadedForm
    {
        private readonly PurchaseOrder _purchaseOrder;
        private readonly DataGridView gridLines;
        private readonly TextBox tbAdviceNote;

        public FormReceiveComponents(PurchaseOrder purchaseOrder)
        {
            _purchaseOrder = purchaseOrder;
            Text = "Receive - Purchase Order " + purchaseOrder.Number;
            ClientSize = new Size(640, 380);
            StartPosition = FormStartPosition.CenterParent;

            gridLines = new DataGridView { Location = new Point(8, 8), Size = new Size(624, 290), AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, RowHeadersVisible = false };
            gridLines.Columns.Add("Description", "Description");
            gridLines.Columns.Add("Ordered", "Ordered");
            gridLines.Columns.Add("Received", "Received");
            gridLines.Columns.Add("Receive", "Receive Now");
            gridLines.Columns[0].Width = 300;
            for (int i = 0; i < 3; i++)
                gridLines.Columns[i].ReadOnly = true;
            foreach (PurchaseOrderLine line in purchaseOrder.Lines)
            {
                int row = gridLines.Rows.Add(line.Description, line.OrderedCount, line.ReceivedCount, Math.Max(line.OrderedCount - line.ReceivedCount, 0));
                gridLines.Rows[row].Tag = line;
            }

            Label lblAdvice = new Label { Text = "Advice Note :", Location = new Point(8, 311), Size = new Size(90, 20), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            tbAdviceNote = new TextBox { Location = new Point(104, 308), Size = new Size(250, 20), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            Button bnReceive = new Button { Text = "Receive", Location = new Point(466, 344), Size = new Size(80, 26), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button bnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(552, 344), Size = new Size(80, 26), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            bnReceive.Click += bnReceive_Click;
            CancelButton = bnCancel;
            Controls.AddRange(new Control[] { gridLines, lblAdvice, tbAdviceNote, bnReceive, bnCancel });
        }

        private void bnReceive_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in gridLines.Rows)
            {
                if (!int.TryParse(Convert.ToString(row.Cells["Receive"].Value), out int count) || count < 0)
                {
                    MessageBox.Show(this, "The counts received must be whole numbers.", Text);
                    return;
                }
            }

            using (new WaitCursor())
            {
                string grn = GRNItem.AllocateGRNNumber().ToString();
                foreach (DataGridViewRow row in gridLines.Rows)
                {
                    int count = int.Parse(Convert.ToString(row.Cells["Receive"].Value));
                    if (count == 0)
                        continue;
                    PurchaseOrderLine line = (PurchaseOrderLine)row.Tag;
                    string partNumber = line.PartID == 0 ? "" : Part.Find(line.PartID)?.PartNumber ?? "";
                    for (int i = 0; i < count; i++)
                        new ReceivedComponent(line.ID, partNumber, "", tbAdviceNote.Text.Trim(), grn, line.Description).Add();
                    line.ReceivedCount += count;
                    line.Update();
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
