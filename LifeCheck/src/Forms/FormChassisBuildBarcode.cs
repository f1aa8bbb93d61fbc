/*
 * A modal dialog collects components from barcode scans into a list the caller reads after it
 * closes. Each Return in the text box passes the typed text to ProcessBarcode. That method decodes
 * the text, looks up the part and then the component, and rejects a component already in the list.
 * On success it adds the component to ScannedComponents and a row to the list view. Failures go
 * through RecordOrReportError, and several handlers push focus back to the text box so each scan
 * lands there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck.Forms

{
    /// <summary>
    /// Summary description for FormChassisBuildBarcode.
    /// </summary>
    public class FormChassisBuildBarcode : Form
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinListView.UltraListView lvComponents;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.Misc.UltraButton bnClose;
        private Infragistics.Win.Misc.UltraButton bnUpdateBuild;
        /// <summary>
        /// Target for scanner input; its KeyUp and Leave handlers are wired in InitializeComponent.
        /// </summary>
        private TextBox tbBarcodeData;
        /// <summary>
        /// Read afresh at each error in RecordOrReportError, so ticking or clearing it mid-session
        /// changes only later errors.
        /// </summary>
        private CheckBox cbRecordErrors;

        /// <summary>
        /// Only components that pass every check are added here. The caller reads this list after
        /// the dialog closes.
        /// </summary>
        public ComponentList ScannedComponents { get; private set; } = new ComponentList();

        public FormChassisBuildBarcode()
        {
            //
            // Required for Windows Form Designer support.
            //
            InitializeComponent();
        }

        private void FormChassisBuildBarcode_Load(System.Object sender, System.EventArgs e)
        {
            // Focus is forced in Load, Activated and Shown so scanner input lands in the text box
            // whenever the dialog is on screen.
            ActiveControl = tbBarcodeData;
            tbBarcodeData.Focus();
            tbBarcodeData.Text = "";
        }

        private void FormChassisBuildBarcode_Activated(System.Object sender, System.EventArgs e)
        {
            tbBarcodeData.Focus();
        }

        private void FormChassisBuildBarcode_Shown(System.Object sender, System.EventArgs e)
        {
            ActiveControl = tbBarcodeData;
            tbBarcodeData.Focus();
        }

        /// <summary>
        /// A Return marks the end of one scan; any other key just adds to the text in the box.
        /// </summary>
        private void tbBarcodeData_KeyUp(object sender, KeyEventArgs e)
        {
            // An Enter on an empty box is ignored, so a stray Return adds no error row.
            if (e.KeyCode == Keys.Return && tbBarcodeData.Text != "")
            {
                // The text is copied first, because the box is cleared before ProcessBarcode reads
                // it.
                var barcode = tbBarcodeData.Text;
                // Cleared before processing so the next scan starts empty, even while an error
                // message is open.
                tbBarcodeData.Text = "";

                ProcessBarcode(barcode);

                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void ProcessBarcode(string barcodeData)
        {
            try
            {
                // The out values are used only after Decode returns true; a false return ends this
                // scan with a format error.
                if (!Barcode.Decode(
                    barcodeData,
                    out var partNumber,
                    out var partDescription,
                    out var serialNumber,
                    out var lifeCode,
                    out var lifeAtUtc,
                    out var lifeAtHrs))
                {
                    RecordOrReportError("The barcode read is not in the correct format. Please re-scan the barcode.");
                    return;
                }

                // The part is checked before the component so the message says which lookup
                // failed.
                var part = Part.FindByName(partNumber);
                if (part == null)
                {
                    RecordOrReportError($"The Part '{partNumber}' scanned does not exist in the database.");
                    return;
                }

                // A component is matched by the pair of part number and life code, so one part
                // number can map to several components.
                var component = Component.Find(partNumber, lifeCode);
                if (component == null)
                {
                    RecordOrReportError($"The Component '{partNumber}' with LifeCode '{lifeCode}' scanned does not exist in the database.");
                    return;
                }

                // Duplicates are judged by component Id, not by the scanned text.
                if (ScannedComponents.Exists(c => c.Id == component.Id))
                {
                    RecordOrReportError($"The Component '{partNumber}' with LifeCode '{lifeCode}' has already been scanned.");
                    return;
                }

                // The Description column shows the description held for the part found by the
                // lookup.
                var subItems = new[]
                {
                    new Infragistics.Win.UltraWinListView.UltraListViewSubItem { Value = part.Description },
                    new Infragistics.Win.UltraWinListView.UltraListViewSubItem { Value = lifeCode }
                };

                // Part number goes in the main column; the two sub-items fill the Description and
                // Life Code columns in that order.
                var listViewItem = new Infragistics.Win.UltraWinListView.UltraListViewItem(partNumber, subItems);

                // Error rows go only to the list view, so its row count can exceed
                // ScannedComponents when errors are recorded.
                ScannedComponents.Add(component);
                lvComponents.Items.Add(listViewItem);
            }
            catch (Exception e)
            {
                // An exception from decoding, a lookup or the list view is written only to the
                // console. No row or message box appears, and nothing is added to either list.
                Console.WriteLine($"An error occurred: {e.Message}");
            }
            finally
            {
                // Runs on every path, including the early returns and exceptions, so the box is
                // always ready for the next scan.
                tbBarcodeData.Text = "";
                tbBarcodeData.Focus();
            }
        }

        /// <summary>
        /// Sends a failure to one of two places: a list row when cbRecordErrors is ticked,
        /// otherwise a modal message box.
        /// </summary>
        private void RecordOrReportError(string message)
        {
            // Recording errors as list rows avoids a modal box, so scanning can continue without
            // anyone acknowledging each error.
            if (cbRecordErrors.Checked)
            {
                // Add an error item to the ListView
                var subItems = new[]
                {
                    new Infragistics.Win.UltraWinListView.UltraListViewSubItem { Value = "-" },
                    new Infragistics.Win.UltraWinListView.UltraListViewSubItem { Value = "-" }
                };

                // An error row puts the message in the Part Number column with "-" in Description
                // and Life Code.
                var listViewItem = new Infragistics.Win.UltraWinListView.UltraListViewItem(message, subItems);

                lvComponents.Items.Add(listViewItem);
                Console.WriteLine("Error added to ListView");
            }
            else
            {
                // Report the error via a MessageBox
                System.Windows.Forms.MessageBox.Show(message, "Scan Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                Console.WriteLine("Error Reported");
            }

            // Puts focus back after a message box closes so the next scan is not lost.
            tbBarcodeData.Focus();
        }

        // Refocus the control if button bar buttons are used
        private void tbBarcodeData_Leave(object sender, EventArgs e)
        {
            tbBarcodeData.Focus();
        }

        /// <summary>
        /// This button has no DialogResult in the designer, so the result is set here. OK closes
        /// the modal dialog. None keeps it open so scanning can go on.
        /// </summary>
        private void bnUpdateBuild_Click(object sender, EventArgs e)
        {
            // Any answer other than Yes, including closing the box, counts as a refusal.
            if (MessageBox.Show(
                    "Please confirm you want to populate the current build with the scanned components shown in the list.",
                    "Update Build",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                // None leaves the dialog open with the scanned list intact.
                DialogResult = DialogResult.None;
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing is true only for an explicit Dispose call, so managed components are
            // released then and not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base Form releases its own controls and window handle after the components
            // container.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var subitem31 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Description");
            var subitem32 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Life Code");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            lvComponents = new Infragistics.Win.UltraWinListView.UltraListView();
            label3 = new System.Windows.Forms.Label();
            bnClose = new Infragistics.Win.Misc.UltraButton();
            bnUpdateBuild = new Infragistics.Win.Misc.UltraButton();
            tbBarcodeData = new TextBox();
            cbRecordErrors = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)lvComponents).BeginInit();
            SuspendLayout();
            //
            // lvComponents
            //
            lvComponents.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            lvComponents.ItemSettings.DefaultImage = Properties.Resources.component_16;
            lvComponents.Location = new System.Drawing.Point(12, 52);
            lvComponents.MainColumn.Text = "Part Number";
            lvComponents.MainColumn.VisiblePositionInDetailsView = 0;
            lvComponents.MainColumn.Width = 250;
            lvComponents.Name = "lvComponents";
            lvComponents.Size = new System.Drawing.Size(662, 321);
            subitem31.DataType = typeof(string);
            subitem31.Key = "Description";
            subitem31.Text = "Description";
            subitem31.VisiblePositionInDetailsView = 1;
            subitem31.Width = 300;
            subitem32.Key = "Life Code";
            subitem32.Text = "Life Code";
            subitem32.VisiblePositionInDetailsView = 2;
            lvComponents.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            subitem31,
            subitem32});
            lvComponents.TabIndex = 10;
            lvComponents.Text = "lvComponents";
            lvComponents.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            //
            // label3
            //
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(12, 23);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(201, 13);
            label3.TabIndex = 9;
            label3.Text = "Scan the Components to add to the Build";
            //
            // bnClose
            //
            bnClose.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            appearance1.Image = Properties.Resources.Cancel;
            bnClose.Appearance = appearance1;
            bnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            bnClose.Location = new System.Drawing.Point(584, 379);
            bnClose.Name = "bnClose";
            bnClose.Size = new System.Drawing.Size(90, 28);
            bnClose.TabIndex = 11;
            bnClose.Text = "&Close";
            //
            // bnUpdateBuild
            //
            bnUpdateBuild.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            appearance2.Image = Properties.Resources.chassis_import_16;
            bnUpdateBuild.Appearance = appearance2;
            bnUpdateBuild.Location = new System.Drawing.Point(468, 379);
            bnUpdateBuild.Name = "bnUpdateBuild";
            bnUpdateBuild.Size = new System.Drawing.Size(110, 28);
            bnUpdateBuild.TabIndex = 12;
            bnUpdateBuild.Text = "Update Build";
            bnUpdateBuild.Click += bnUpdateBuild_Click;
            //
            // tbBarcodeData
            //
            tbBarcodeData.Location = new System.Drawing.Point(12, 66);
            tbBarcodeData.Name = "tbBarcodeData";
            tbBarcodeData.Size = new System.Drawing.Size(100, 20);
            tbBarcodeData.TabIndex = 13;
            tbBarcodeData.KeyUp += tbBarcodeData_KeyUp;
            tbBarcodeData.Leave += tbBarcodeData_Leave;
            //
            // cbRecordErrors
            //
            cbRecordErrors.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            cbRecordErrors.AutoSize = true;
            cbRecordErrors.Location = new System.Drawing.Point(12, 385);
            cbRecordErrors.Name = "cbRecordErrors";
            cbRecordErrors.Size = new System.Drawing.Size(177, 17);
            cbRecordErrors.TabIndex = 14;
            cbRecordErrors.Text = "Record but do not Report Errors";
            cbRecordErrors.UseVisualStyleBackColor = true;
            //
            // FormChassisBuildBarcode
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(686, 419);
            Controls.Add(cbRecordErrors);
            Controls.Add(bnUpdateBuild);
            Controls.Add(bnClose);
            Controls.Add(lvComponents);
            Controls.Add(label3);
            Controls.Add(tbBarcodeData);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormChassisBuildBarcode";
            ShowIcon = false;
            Text = "Chassis Builder Scanner";
            Activated += FormChassisBuildBarcode_Activated;
            Load += FormChassisBuildBarcode_Load;
            Shown += FormChassisBuildBarcode_Shown;
            ((System.ComponentModel.ISupportInitialize)lvComponents).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
