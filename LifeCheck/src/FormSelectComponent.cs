/*
 * Shows a dialog for picking one unit of a part, for example one to fit to a chassis. On Load the
 * dialog builds the list of candidate parts and binds it to the part combo. Each change of the
 * combo runs DisplayComponents, which rebuilds the list view from the selected part's units and
 * drops units that fail the swapping or chassis filters. Find and New Component work on that list,
 * and Select stores the chosen unit for the caller to read through SelectedComponent once
 * ShowDialog returns. Closing the dialog saves its window size for the next Load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALDARIO.Common;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView.ViewSettings;
using Infragistics.Win.Misc;

namespace CALDARIO.LifeCheck
{
    public class FormSelectComponent : CALDARIO.Common.ShadedForm
    {
        /// <summary>
        /// Optional part class; when set it decides which parts the combo offers, ahead of _part.
        /// </summary>
        private PartClass _partclass;
        /// <summary>
        /// Must be non-null when _partclass is null, because Load then reads its PartClassID.
        /// </summary>
        private Part _part;
        /// <summary>
        /// May be null; when set, units whose location name ends with this chassis name are left
        /// out of the list.
        /// </summary>
        private Location _existingChassis;
        /// <summary>
        /// Set only by bnOk_Click, so it stays null after Cancel or a close without Select.
        /// </summary>
        private Component _selectedComponent;
        /// <summary>
        /// Disposed in Dispose when non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblPart;
        private UltraListView lvComponents;
        private UltraButton bnCancel;
        private UltraButton bnOk;
        private UltraButton bnFind;
        private System.Windows.Forms.TextBox tbSelectLifeCode;
        private System.Windows.Forms.Label label9;
        private UltraButton bnNewComponent;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbPartNumber;

        /// <summary>
        /// Read this after ShowDialog returns OK; the value is null otherwise.
        /// </summary>
        public Component SelectedComponent() { 
            return _selectedComponent;
        }

        /// <summary>
        /// Only stores the arguments; parts and units are loaded later, in the Load handler.
        /// </summary>
        public FormSelectComponent(Location chassis, Part part, PartClass partclass)
        {
            InitializeComponent();
            _existingChassis = chassis;
            _part = part;
            _partclass = partclass;
        }

        private void FormSelectComponent_Load(object sender, EventArgs e)
        {
            // Restores the size written by FormSelectComponent_FormClosing.
            Size = Properties.Settings.Default.SelectComponent_WindowSize;

            // This empty list is kept only by the third branch, which adds the single given part.
            PartList parts = new PartList();

            // An explicit part class wins over the part's own class; a part with class id 0 is
            // offered on its own.
            if (_partclass != null)
            {
                // The two GetAll calls differ only in the class id they pass.
                parts = PartList.GetAll(false, 0, null, false, FindEventArgs.FINDBY.NA, "", null, _partclass.Id, 0, false);
            }
            else if (_part.PartClassID != 0)
            {
                parts = PartList.GetAll(false, 0, null, false, FindEventArgs.FINDBY.NA, "", null, _part.PartClassID, 0, false);
            }
            else
            {
                parts.Add(_part);
            }

            // With no parts the combo stays unbound and DisplayComponents is never run, so the
            // list stays empty and Select stays disabled.
            if (parts.Count == 0)
            {
                MessageBox.Show("There are no available parts to select.", "No Parts");
                return;
            }

            // The combo shows each part's PartNumber and uses its ID as the value;
            // DisplayComponents reads the Part object back from ListObject.
            cbPartNumber.DataSource = parts;
            cbPartNumber.DisplayMember = "PartNumber";
            cbPartNumber.ValueMember = "ID";
            // Setting the index raises SelectionChanged, which already fills the list; the call
            // below fills it again.
            cbPartNumber.SelectedIndex = 0;

            DisplayComponents();
        }

        private void DisplayComponents()
        {
            // WhenSwappingComponents decides which units are listed: nonzero shows only detached
            // units, zero shows only units that are not detached, so one of the two filters below
            // always drops a unit.
            bool when_swapping = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.WhenSwappingComponents, 0) != 0;
            // This empty list is replaced by the selected part's own Components a few lines down.
            ComponentList components = new ComponentList();
            // Service check values are loaded once for the selected part and then looked up per
            // unit id in the loop.
            CheckName cn = CheckNameList.GetAll().Find(CheckName.ServiceCheck);
            CheckValues checkVals;
            // Assumes the combo has a selected item; DisplayComponents is only reached after the
            // combo has been bound with at least one part.
            Part selectedPart = (Part)cbPartNumber.SelectedItem.ListObject;
            components = selectedPart.Components;
            checkVals = CheckValues.PopulateForPart(cn, selectedPart);
            // Clearing first keeps repeated calls (combo change, Load, new unit) from adding the
            // same rows twice.
            lvComponents.Items.Clear();
            foreach (Component component in components)
            {
                // Example: with the setting at 0, a detached unit is skipped here; with it at 1,
                // an attached unit is skipped by the next test.
                if (component.IsDetached() && !when_swapping)
                {
                    continue;
                }

                if (when_swapping && !component.IsDetached())
                {
                    continue;
                }

                // Units already at the given chassis are left out, matched by the location name
                // ending with the chassis name; with no chassis nothing is dropped here.
                if (_existingChassis != null && component.CurrentLocationName.EndsWith(_existingChassis.Name))
                {
                    continue;
                }

                // A unit with no service check value shows "0" under To Next Service.
                CheckValue cv = checkVals.FindForComponent(component.Id);
                Color backColour, foreColour;
                bool strike_out;
                // backColour and strike_out are applied only to rows whose location is not a
                // chassis.
                component.GetDisplayCharacteristics(out backColour, out foreColour, out strike_out);
                // The Direction column is shown only when the selected part is directional; this
                // is the same for every row.
                lvComponents.SubItemColumns["Direction"].VisibleInDetailsView = selectedPart.Directional ? Infragistics.Win.DefaultableBoolean.True : Infragistics.Win.DefaultableBoolean.False;
                // The last slot is left null so the direction subitem can be filled in below;
                // index 6 matches the Direction column.
                UltraListViewSubItem[] subitems =
                {
                    new UltraListViewSubItem {Value = component.LifeCode},
                    new UltraListViewSubItem {Value = Utility.FormatDouble(component.LifeLeft, Properties.Settings.Default.DistanceDecimalPlaces)},
                    new UltraListViewSubItem {Value = cv == null ? "0" : Utility.FormatDouble(cv.LifeLeft, Properties.Settings.Default.DistanceDecimalPlaces)},
                    new UltraListViewSubItem {Value = component.Part.Description},
                    new UltraListViewSubItem {Value = (component.Location.DepartmentId == 0 ? Department.SharedDepartmentName:component.Location.Department.Name)+"\\" + component.Location.Name},
                    new UltraListViewSubItem {Value = component.ComponentStatus.Name},
                    null
                };

                // The direction cell turns red with white text when the direction is locked and
                // light grey when it is undefined; otherwise it keeps the default look.
                if (component.Part.Directional)
                {
                    UltraListViewSubItem direction = new UltraListViewSubItem { Value = component.CurrentDirectionString };
                    if (component.DirectionLocked)
                    {
                        direction.Appearance.BackColor = Color.Red;
                        direction.Appearance.ForeColor = Color.White;
                    }
                    else if (component.CurrentDirection == Component.Direction.Undefined)
                    {
                        direction.Appearance.BackColor = Color.LightGray;
                    }
                    subitems[6] = direction;
                }
                else
                {
                    // Inside this branch the part is not directional, so the cell always shows
                    // "-".
                    subitems[6] = new UltraListViewSubItem { Value = component.Part.Directional ? component.CurrentDirectionString : "-" };
                }

                // The unit is kept in Tag so Find and Select can get it back from a row; the row
                // text is the part number.
                UltraListViewItem lvItem = new UltraListViewItem(component.PartNumber, subitems) { Tag = component };
                // Units sitting on a chassis get a fixed yellow row and chassis icon instead of
                // the colours from the unit's display characteristics.
                if (component.Location.IsChassis)
                {
                    lvItem.Appearance.BackColor = ColorTranslator.FromHtml("#FFFF80");
                    lvItem.Appearance.ForeColor = Color.Black;
                    lvItem.Appearance.Image = Properties.Resources.chassis_16;
                }
                else
                {
                    lvItem.Appearance.BackColor = backColour;
                    lvItem.Appearance.FontData.Strikeout = strike_out ? Infragistics.Win.DefaultableBoolean.True : Infragistics.Win.DefaultableBoolean.False;
                }

                lvComponents.Items.Add(lvItem);

            }

            // Both branches sort the main column ascending, overriding the Descending set in
            // InitializeComponent; with a part given, the life code column is sorted ascending as
            // well.
            if (_part == null)
            {
                lvComponents.MainColumn.Sorting = Infragistics.Win.UltraWinListView.Sorting.Ascending;
            }
            else
            {
                lvComponents.MainColumn.Sorting = Infragistics.Win.UltraWinListView.Sorting.Ascending;
                lvComponents.SubItemColumns["lifecode"].Sorting = Infragistics.Win.UltraWinListView.Sorting.Ascending;
            }

        }

        private void lvComponents_ItemSelectionChanged(object sender, Infragistics.Win.UltraWinListView.ItemSelectionChangedEventArgs e)
        {
            // Select is enabled only with exactly one item, although the list allows extended
            // selection, because only the first selected item is returned.
            bnOk.Enabled = lvComponents.SelectedItems.Count == 1;
        }

        private void bnFind_Click(object sender, EventArgs e)
        {
            // An empty box does nothing and shows no message.
            string life_code = tbSelectLifeCode.Text;

            if (String.IsNullOrEmpty(life_code))
            {
                return;
            }
            // The search starts just after the first selected item, so pressing Find again moves
            // to the next match instead of finding the same one.
            int startIndex = lvComponents.SelectedItems.Count == 0 ? 0 : lvComponents.SelectedItems[0].Index + 1;
            bool foundMatch = false;
            for (int i = startIndex; i < lvComponents.Items.Count; i++)
            {
                UltraListViewItem item = lvComponents.Items[i];
                // Every row is built with its unit in Tag by DisplayComponents, so the cast gets
                // the unit back.
                Component component = item.Tag as Component;
                // The match is a case-sensitive substring test, so a partial life code selects the
                // first unit that contains it.
                if (component.LifeCode.Contains(life_code))
                {
                    lvComponents.SelectedItems.Clear();
                    lvComponents.SelectedItems.Add(item);
                    item.BringIntoView();
                    foundMatch = true;
                    break;
                }
            }

            if (!foundMatch)
            {
                // A search that began at the top has covered every item, so there is nothing to
                // wrap around to.
                if (startIndex == 0)
                {
                    MessageBox.Show("No Components Found with matching life code", "No Matches");
                }
                else if (MessageBox.Show("No more matches found. Do you want to start from the top?", "No Matches", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Clearing the selection makes the recursive call start at index 0, so it
                    // recurses at most once.
                    lvComponents.SelectedItems.Clear();
                    bnFind_Click(sender, e);
                }
            }
        }


        /// <summary>
        /// Adds a unit of the part shown in the combo, then refreshes the list so the new unit can
        /// be picked.
        /// </summary>
        private void bnNewComponent_Click(object sender, EventArgs e)
        {
            Part part = (Part)cbPartNumber.SelectedItem.ListObject;
            Location location;
            // The new unit goes to the first location of the logged in department unless a
            // configured department and location name resolves to a location.
            if (Properties.Settings.Default.UserCreateComponentPartsViewDefault)
            {
                // Takes the first location of the logged in department, so that department needs
                // at least one location.
                location = GlobalSettings.Instance.LoggedInDepartment.Locations(0)[0];
            }
            else
            {
                location = CALDARIO.LifeCheck.Location.FindByName(Properties.Settings.Default.UserCreateComponentPartsViewDepartment, Properties.Settings.Default.UserCreateComponentPartsViewLocation);
                if (location == null)
                {
                    location = GlobalSettings.Instance.LoggedInDepartment.Locations(0)[0];
                }
            }
            // The add dialog is given the part, the chosen location and the part's next life code.
            FormAddComponent ac = new FormAddComponent(null, part, null, location, LifeCode.GetNextLifeCode(part, false));
            if (ac.ShowDialog() == DialogResult.OK)
            {
                // The part's component list is reset before redisplaying so the newly added unit
                // is listed.
                part.ResetComponentList();
                DisplayComponents();
            }
        }

        /// <summary>
        /// Also fires when Load sets SelectedIndex, so the list is first filled from here.
        /// </summary>
        private void cbPartNumber_SelectionChanged(object sender, EventArgs e)
        {
            DisplayComponents();
        }

        /// <summary>
        /// bnOk has DialogResult OK, so the form closes after this handler runs. It is enabled only
        /// with exactly one selected row, so SelectedItems[0] exists.
        /// </summary>
        private void bnOk_Click(object sender, EventArgs e)
        {
            // Runs before the dialog closes with OK, so SelectedComponent holds the unit when
            // ShowDialog returns.
            _selectedComponent = lvComponents.SelectedItems[0].Tag as Component;
        }

        /// <summary>
        /// The size is saved on every close, whatever the dialog result.
        /// </summary>
        private void FormSelectComponent_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When maximized or minimized, RestoreBounds gives the normal size, so the window
            // reopens at a usable size.
            if (WindowState == FormWindowState.Normal)
            {
                Properties.Settings.Default.SelectComponent_WindowSize = Size;
            }
            else
            {
                Properties.Settings.Default.SelectComponent_WindowSize = RestoreBounds.Size;
            }
            // Save writes the setting so it lasts to the next run; FormSelectComponent_Load reads
            // it back.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Disposes the container, when there is one, before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the handlers. The subitem columns are added in the same
        /// order as the subitems array in DisplayComponents: life code, life left, to next service,
        /// description, current location, status, direction, indexes 0 to 6.
        /// VisiblePositionInDetailsView only changes the order on screen, so array slots must
        /// follow this order. Select starts disabled and is also the AcceptButton, so Enter picks a
        /// row only once exactly one row is selected. Cancel closes the dialog with DialogResult
        /// Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("lifecode");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("lifeleft");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn3 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("ToNextService");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn4 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Description");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn5 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Current Location");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn6 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Status");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn7 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Direction");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelectComponent));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.lblPart = new System.Windows.Forms.Label();
            this.lvComponents = new Infragistics.Win.UltraWinListView.UltraListView();
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.bnOk = new Infragistics.Win.Misc.UltraButton();
            this.bnFind = new Infragistics.Win.Misc.UltraButton();
            this.tbSelectLifeCode = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.bnNewComponent = new Infragistics.Win.Misc.UltraButton();
            this.cbPartNumber = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.lvComponents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPartNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPart
            // 
            this.lblPart.AutoSize = true;
            this.lblPart.BackColor = System.Drawing.Color.Transparent;
            this.lblPart.Location = new System.Drawing.Point(12, 33);
            this.lblPart.Name = "lblPart";
            this.lblPart.Size = new System.Drawing.Size(75, 13);
            this.lblPart.TabIndex = 6;
            this.lblPart.Text = "Part Number : ";
            // 
            // lvComponents
            // 
            this.lvComponents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvComponents.ItemSettings.DefaultImage = global::CALDARIO.LifeCheck.Properties.Resources.component_16;
            this.lvComponents.ItemSettings.HideSelection = false;
            this.lvComponents.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Extended;
            this.lvComponents.Location = new System.Drawing.Point(15, 91);
            this.lvComponents.MainColumn.Sorting = Infragistics.Win.UltraWinListView.Sorting.Descending;
            this.lvComponents.MainColumn.Text = "Part Number";
            this.lvComponents.MainColumn.VisiblePositionInDetailsView = 0;
            this.lvComponents.MainColumn.Width = 140;
            this.lvComponents.Name = "lvComponents";
            this.lvComponents.Size = new System.Drawing.Size(832, 378);
            ultraListViewSubItemColumn1.DataType = typeof(string);
            ultraListViewSubItemColumn1.Key = "lifecode";
            ultraListViewSubItemColumn1.Text = "Life Code";
            ultraListViewSubItemColumn1.VisiblePositionInDetailsView = 2;
            ultraListViewSubItemColumn2.DataType = typeof(double);
            ultraListViewSubItemColumn2.Key = "lifeleft";
            ultraListViewSubItemColumn2.Text = "Life Left";
            ultraListViewSubItemColumn2.VisiblePositionInDetailsView = 3;
            ultraListViewSubItemColumn3.DataType = typeof(double);
            ultraListViewSubItemColumn3.Key = "ToNextService";
            ultraListViewSubItemColumn3.Text = "To Next Service";
            ultraListViewSubItemColumn3.VisiblePositionInDetailsView = 4;
            ultraListViewSubItemColumn4.Key = "Description";
            ultraListViewSubItemColumn4.Text = "Description";
            ultraListViewSubItemColumn4.VisiblePositionInDetailsView = 1;
            ultraListViewSubItemColumn4.Width = 180;
            ultraListViewSubItemColumn5.Key = "Current Location";
            ultraListViewSubItemColumn5.Text = "Current Location";
            ultraListViewSubItemColumn5.VisiblePositionInDetailsView = 6;
            ultraListViewSubItemColumn6.Key = "Status";
            ultraListViewSubItemColumn6.Text = "Status";
            ultraListViewSubItemColumn6.VisiblePositionInDetailsView = 5;
            ultraListViewSubItemColumn7.Key = "Direction";
            this.lvComponents.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1,
            ultraListViewSubItemColumn2,
            ultraListViewSubItemColumn3,
            ultraListViewSubItemColumn4,
            ultraListViewSubItemColumn5,
            ultraListViewSubItemColumn6,
            ultraListViewSubItemColumn7});
            this.lvComponents.TabIndex = 8;
            this.lvComponents.Text = "ultraListView1";
            this.lvComponents.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lvComponents.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
            this.lvComponents.ViewSettingsDetails.FullRowSelect = true;
            this.lvComponents.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.lvComponents_ItemSelectionChanged);
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnCancel.Appearance = appearance1;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(772, 475);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 9;
            this.bnCancel.Text = "&Cancel";
            //
            // bnOk
            // 
            this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.bnOk.Appearance = appearance2;
            this.bnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOk.Enabled = false;
            this.bnOk.Location = new System.Drawing.Point(676, 475);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new System.Drawing.Size(90, 28);
            this.bnOk.TabIndex = 10;
            this.bnOk.Text = "&Select";
            this.bnOk.Click += new System.EventHandler(this.bnOk_Click);
            // 
            // bnFind
            // 
            appearance3.Image = global::CALDARIO.LifeCheck.Properties.Resources.Search_16;
            this.bnFind.Appearance = appearance3;
            this.bnFind.Location = new System.Drawing.Point(529, 26);
            this.bnFind.Name = "bnFind";
            this.bnFind.Size = new System.Drawing.Size(65, 28);
            this.bnFind.TabIndex = 14;
            this.bnFind.Text = "&Find";
            this.bnFind.Click += new System.EventHandler(this.bnFind_Click);
            // 
            // tbSelectLifeCode
            // 
            this.tbSelectLifeCode.Location = new System.Drawing.Point(365, 30);
            this.tbSelectLifeCode.Name = "tbSelectLifeCode";
            this.tbSelectLifeCode.Size = new System.Drawing.Size(158, 20);
            this.tbSelectLifeCode.TabIndex = 13;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(301, 35);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(61, 13);
            this.label9.TabIndex = 12;
            this.label9.Text = "Life Code : ";
            // 
            // bnNewComponent
            // 
            this.bnNewComponent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance4.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnNewComponent.Appearance = appearance4;
            this.bnNewComponent.Location = new System.Drawing.Point(15, 475);
            this.bnNewComponent.Name = "bnNewComponent";
            this.bnNewComponent.Size = new System.Drawing.Size(124, 28);
            this.bnNewComponent.TabIndex = 15;
            this.bnNewComponent.Text = "&New Component";
            this.bnNewComponent.Click += new System.EventHandler(this.bnNewComponent_Click);
            // 
            // cbPartNumber
            // 
            this.cbPartNumber.Location = new System.Drawing.Point(102, 29);
            this.cbPartNumber.MaxDropDownItems = 40;
            this.cbPartNumber.Name = "cbPartNumber";
            this.cbPartNumber.Size = new System.Drawing.Size(169, 21);
            this.cbPartNumber.TabIndex = 16;
            this.cbPartNumber.Text = "ultraComboEditor1";
            this.cbPartNumber.SelectionChanged += new System.EventHandler(this.cbPartNumber_SelectionChanged);
            // 
            // FormSelectComponent
            // 
            this.AcceptButton = this.bnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(859, 515);
            this.Controls.Add(this.cbPartNumber);
            this.Controls.Add(this.bnNewComponent);
            this.Controls.Add(this.bnFind);
            this.Controls.Add(this.tbSelectLifeCode);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOk);
            this.Controls.Add(this.lblPart);
            this.Controls.Add(this.lvComponents);
            this.Name = "FormSelectComponent";
            this.Text = "Select Component";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSelectComponent_FormClosing);
            this.Load += new System.EventHandler(this.FormSelectComponent_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lvComponents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPartNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
