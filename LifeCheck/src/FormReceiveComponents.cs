using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CALDARIO.Common;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinDataSource;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Books in goods against a purchase order: how many of each line arrived now, under one advice
    /// note and a new goods received number. Each item of a lifed part becomes a component in the
    /// receive location of the purchasing settings and is recorded as received under its life code;
    /// any other line is recorded once, as the GRN and the received report count it. The line's
    /// received count goes up, and the GRN is written from its template into the output folder.
    /// </summary>
    public class FormReceiveComponents : ShadedForm
    {
        private readonly PurchaseOrder _purchaseOrder;
        private readonly DataGridView gridLines;
        private readonly TextBox tbAdviceNote;
        private readonly TextBox tbGRN;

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
            Label lblGRN = new Label { Text = "GRN Number :", Location = new Point(8, 337), Size = new Size(90, 20), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            // With auto-numbering the number is allocated on Receive, as a purchase order's is on its first save.
            bool autoGRN = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.AutoGRNNumbering, "YES") == "YES";
            tbGRN = new TextBox { Location = new Point(104, 334), Size = new Size(250, 20), Anchor = AnchorStyles.Bottom | AnchorStyles.Left, Enabled = !autoGRN, Text = autoGRN ? "Click 'Receive' to Auto-Generate" : "" };
            Button bnReceive = new Button { Text = "Receive", Location = new Point(466, 344), Size = new Size(80, 26), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button bnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(552, 344), Size = new Size(80, 26), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            bnReceive.Click += bnReceive_Click;
            CancelButton = bnCancel;
            Controls.AddRange(new Control[] { gridLines, lblAdvice, tbAdviceNote, lblGRN, tbGRN, bnReceive, bnCancel });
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

            if (tbGRN.Enabled && tbGRN.Text.Trim() == "")
            {
                MessageBox.Show(this, "You must specify the GRN Number", Text);
                return;
            }

            using (new WaitCursor())
            {
                string grn = tbGRN.Enabled ? tbGRN.Text.Trim() : GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.GRNPrefix, "GRN#") + GRNItem.AllocateGRNNumber().ToString();
                CALDARIO.LifeCheck.Location receiveLocation = CALDARIO.LifeCheck.Location.FindById(Properties.Settings.Default.ReceiveLocation);
                // One row per item received, its line in the Tag, as the GRN layout lists them.
                UltraDataSource receivedItems = new UltraDataSource();
                List<UltraDataRow> listReceived = new List<UltraDataRow>();
                foreach (DataGridViewRow row in gridLines.Rows)
                {
                    int count = int.Parse(Convert.ToString(row.Cells["Receive"].Value));
                    if (count == 0)
                        continue;
                    PurchaseOrderLine line = (PurchaseOrderLine)row.Tag;
                    Part part = line.PartID == 0 ? null : Part.Find(line.PartID);
                    bool lifed = part != null && part.PartType != Part.PARTTYPE.sundry && part.Lifed;
                    for (int i = 0; i < (lifed ? count : 1); i++)
                    {
                        string lifeCode = "";
                        if (lifed)
                        {
                            // A new component takes the part's next life code.
                            Component component = new Component(part, receiveLocation);
                            component.Add(GlobalSettings.Instance.LoggedInUser);
                            lifeCode = component.LifeCode;
                        }
                        new ReceivedComponent(line.ID, part?.PartNumber ?? "", lifeCode, tbAdviceNote.Text.Trim(), grn, line.Description).Add();
                        UltraDataRow item = receivedItems.Rows.Add();
                        item.Tag = line;
                        listReceived.Add(item);
                    }
                    line.ReceivedCount += count;
                    line.Update();
                }
                if (listReceived.Count != 0)
                    PrintGRN(listReceived, grn);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Fills the GRN template by its layout and saves it in the purchasing output folder under
        /// the GRN's name, where View GRN finds it.
        /// </summary>
        private void PrintGRN(List<UltraDataRow> listReceived, string grn)
        {
            LifeCheckSettings settings = GlobalSettings.Instance.LifeCheckSettings;
            string inputTemplate = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.GRNPrintTemplate, "");
            Workbook outputWorkbook;
            try
            {
                outputWorkbook = Workbook.Load(inputTemplate);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Failed to read the GRN Template file [" + inputTemplate + "].  The error was " + ex.Message, "Print Error");
                return;
            }
            new POLayout(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.GRNPrintLayout, "")).DisplayGRN(_purchaseOrder, outputWorkbook.Worksheets[0], listReceived, tbAdviceNote.Text.Trim(), grn, GlobalSettings.Instance.LoggedInUser.Name);
            string outputPath = Path.Combine(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PurchasingOutputFolder, ""), (grn + ".xlsx").Replace(":", "-").Replace("\\", "-"));
            try
            {
                outputWorkbook.Save(outputPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Failed to create the output GRN file [" + outputPath + "].  The error was " + ex.Message, "Print Failed");
            }
        }
    }
}
