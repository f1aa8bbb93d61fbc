/*
 * Shows the stored circuits in a list box and lets the user add, edit, delete and reorder them,
 * and edit each circuit's weighting factor values. Opening the panel loads every circuit into
 * _circuitList, which is the list box's data source, so later adds, removes and moves in that list
 * show up in the list box. Each selection change rebuilds one label and one NumericTextBox per
 * factor, with the box's Tag holding its FactorValue record. Save walks those same boxes and
 * writes back changed values. Moving a circuit up or down swaps the Order values of two
 * neighbours, saves both, then swaps their places in the bound list.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using CALDARIO.Common;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck {
    public class CircuitsPanel : LifeCheckMainPanel {
        /// <summary>
        /// Holds the index read before the edit dialog opens, so ResetItem afterwards refreshes
        /// that same row.
        /// </summary>
        private int _itemSelected;
        private IContainer components;
        private Infragistics.Win.Misc.UltraButton bnCircuitDown;
        private Infragistics.Win.Misc.UltraButton bnCircuitUp;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton bnEditCircuit;
        private Infragistics.Win.Misc.UltraButton bnSave;
        private Panel panelFactors;
        private Panel panelTitles;
        private Label label6;
        private Label label5;
        private Infragistics.Win.Misc.UltraButton bnDelete;
        private Infragistics.Win.Misc.UltraButton bnAdd;
        private ListBox lbCircuits;
        private Label label4;
        private Label label3;
        private Label label1;
        /// <summary>
        /// Adding to or removing from this list updates lbCircuits directly, so the DataSource is
        /// set only once per opening.
        /// </summary>
        private readonly BindingList<Circuit> _circuitList = new BindingList<Circuit>();

        public CircuitsPanel() {
            InitializeComponent();
        }
        /// <summary>
        /// Does nothing, so factor edits that were not saved with Save are not written when the
        /// panel closes.
        /// </summary>
        public override void OnPanelClosing() {

        }

        /// <summary>
        /// Each opening reloads the circuits from storage, so changes made elsewhere since the last
        /// opening are picked up here.
        /// </summary>
        public override void OnPanelOpening() {
            Initialise();
        }

        private void Initialise() {
            // Clearing first stops reopening the panel from listing every circuit twice.
            _circuitList.Clear();
            foreach (Circuit c in CircuitList.GetAll()) {
                _circuitList.Add(c);
            }

            lbCircuits.DataSource = _circuitList;
            // Selecting the first item raises SelectedIndexChanged, which fills the factor panel.
            if (_circuitList.Count > 0) lbCircuits.SelectedIndex = 0;
        }

        /// <summary>
        /// Rows are laid out from the top: with three factors the label and box pairs sit at Top
        /// 10, 35 and 60. Labels sit at Left 10 and boxes at Left 120.
        /// </summary>
        private void lbCircuits_SelectedIndexChanged(object sender, EventArgs e) {
            bool selected = lbCircuits.SelectedIndex != -1;
            if (selected) {
                var circuit = lbCircuits.SelectedItem as Circuit;
                // The global factor list decides which rows appear. The circuit's stored values
                // are then matched to it by factor ID.
                FactorNames factorList = GlobalSettings.Instance.FactorList;
                FactorValueList factorValueList = FactorValueList.GetAll(circuit.ID);
                int top = 10;
                int leftLabel = 10;
                int leftText = 120;

                // The factor rows are rebuilt on every selection change, one row per factor, 25
                // pixels apart.
                panelFactors.Controls.Clear();
                foreach (FactorName factorName in factorList) {
                    var factorLabel = new Label {
                        Text = factorName.Name,
                        Left = leftLabel,
                        Top = top
                    };
                    panelFactors.Controls.Add(factorLabel);

                    var factorTextBox = new NumericTextBox();
                    // Every factor gets a box even when the circuit has no stored value for it;
                    // the new FactorValue carries both IDs so Save can write it later.
                    FactorValue value = factorValueList.FindForFactor(factorName.ID) ?? new FactorValue(circuit.ID, factorName.ID);
                    factorTextBox.Text = value.Value.ToString();
                    factorTextBox.Left = leftText;
                    factorTextBox.Top = top;
                    // The Tag links each box to its FactorValue record, and Save relies on this
                    // link.
                    factorTextBox.Tag = value;
                    panelFactors.Controls.Add(factorTextBox);
                    top += 25;
                }
            }

            // With nothing selected the factor boxes stay visible but cannot be edited.
            panelFactors.Enabled = selected;
        }

        /// <summary>
        /// A cancelled dialog leaves the list unchanged. On OK the new circuit is appended at the
        /// end of the list without being selected.
        /// </summary>
        private void bnAddCircuit_Click(object sender, EventArgs e) {
            var circuit = new Circuit();
            var f = new FormCircuit(circuit);
            if (f.ShowDialog() == DialogResult.OK) {
                _circuitList.Add(circuit);
            }
        }

        /// <summary>
        /// Does nothing when no row is selected. The dialog edits the bound Circuit object in
        /// place.
        /// </summary>
        private void bnEditCircuit_Click(object sender, EventArgs e) {
            _itemSelected = lbCircuits.SelectedIndex;
            if (_itemSelected == -1) return;
            var item = lbCircuits.Items[_itemSelected] as Circuit;
            var f = new FormCircuit(item);
            if (f.ShowDialog() == DialogResult.OK) {
                // Put this line of code here in case a new circuit has been added from the 
                // Session Types panel...
                _circuitList.ResetItem(_itemSelected);
            }
        }

        /// <summary>
        /// Only Yes goes on. No, Cancel and closing the box all return with nothing deleted.
        /// </summary>
        private void bnDelete_Click(object sender, EventArgs e) {
            if (lbCircuits.SelectedIndex == -1) return;
            if (MessageBox.Show("Are you sure that you want to delete this circuit?  Deleting this circuit may delete events in the calendar which are associated with the circuit",
                Resources.ConfirmDelete, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes) {
                return;
            }

            var circuit = (Circuit)lbCircuits.SelectedItem;
            // The circuit leaves the list before it is deleted from storage.
            _circuitList.Remove(circuit);
            circuit.Delete();
        }

        /// <summary>
        /// Example: selected index 2, where the item at 1 has Order 5 and the item at 2 has Order
        /// 7. After the swap the item at 1 has Order 7 and the item at 2 has Order 5. The moved
        /// circuit is reinserted at index 1 and selected there. Index 0 or no selection returns at
        /// once.
        /// </summary>
        private void bnCircuitUp_Click(object sender, EventArgs e) {
            if (lbCircuits.SelectedIndex <= 0) return;
            var upperCircuit = (Circuit)lbCircuits.Items[lbCircuits.SelectedIndex - 1];
            var lowerCircuit = (Circuit)lbCircuits.Items[lbCircuits.SelectedIndex];
            // The two Order values are swapped and both saved, then the list entries are swapped
            // to match.
            int order = upperCircuit.Order;
            upperCircuit.Order = lowerCircuit.Order;
            lowerCircuit.Order = order;
            upperCircuit.Update();
            lowerCircuit.Update();

            _circuitList.Remove(lowerCircuit);
            // lowerCircuit goes back in at upperCircuit's index, so it now comes before upperCircuit.
            _circuitList.Insert(_circuitList.IndexOf(upperCircuit), lowerCircuit);
            lbCircuits.SelectedIndex = _circuitList.IndexOf(lowerCircuit);
        }

        /// <summary>
        /// Returns when nothing is selected or the last item is selected, since there is no lower
        /// neighbour. Otherwise it mirrors the Up handler, with the selected circuit as the upper
        /// one.
        /// </summary>
        private void bnCircuitDown_Click(object sender, EventArgs e) {
            if (lbCircuits.SelectedIndex == -1) return;
            if (lbCircuits.SelectedIndex == lbCircuits.Items.Count - 1) return;
            var upperCircuit = (Circuit)lbCircuits.Items[lbCircuits.SelectedIndex];
            var lowerCircuit = (Circuit)lbCircuits.Items[lbCircuits.SelectedIndex + 1];
            int order = upperCircuit.Order;
            upperCircuit.Order = lowerCircuit.Order;
            lowerCircuit.Order = order;
            upperCircuit.Update();
            lowerCircuit.Update();

            _circuitList.Remove(lowerCircuit);
            // lowerCircuit goes in at the selected item's index, which moves the selected circuit one
            // place down.
            _circuitList.Insert(_circuitList.IndexOf(upperCircuit), lowerCircuit);
        }

        /// <summary>
        /// If any box holds exactly 1 the total is forced to 1 and the loop stops, so the warning
        /// is skipped whatever the other boxes hold. Only text boxes tagged with a FactorValue are
        /// counted; the row labels are skipped.
        /// </summary>
        private void bnSave_Click(object sender, EventArgs e) {
            // Does nothing unless a circuit is selected, because the boxes belong to the selected
            // circuit.
            if (lbCircuits.SelectedIndex == -1) return;
            double total = 0;
            foreach (Control c in panelFactors.Controls) {
                if (c is NumericTextBox && c.Tag is FactorValue) {
                    if (((NumericTextBox)c).FloatValue == 1) {//consider if one value is 1 the others are 0
                        total = 1;
                        break;
                    }
                    total += ((NumericTextBox)c).FloatValue;
                }
            }
            // Initially Factors did not need to add up to 1 but now with most brake test machines anyway they will.

            if ((total != 0) && Math.Round(total + 0.0001, 3) != 1) {
                // Reached only for a nonzero total outside the tolerance. Adding 0.0001 before
                // rounding to three places lets 0.9996 pass, since 0.9997 rounds to 1.000. A total
                // of 0.998 becomes 0.9981, rounds to 0.998 and warns. A total of 0 skips the
                // warning. No, the default button, leaves everything unsaved.
                if (MessageBox.Show("Factor values should normally total 1 but in this case the total is " + total.ToString()
                                    + ".  This maybe correct if factors are being used for different purposes, for example some are gears whereas others are suspension factors." +
                                    "\n\nPlease confirm that you are happy to continue...",
                                    "Factor Error",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) {
                    return;
                }
            }

            // Do database save

            FactorValueList factorValueList = FactorValueList.GetAll(((Circuit)lbCircuits.SelectedItem).ID);
            // Uses the FactorValue held in each box's Tag, which is the record that was found or
            // created when the rows were built.
            foreach (Control c in panelFactors.Controls) {
                if (c is NumericTextBox && c.Tag is FactorValue) {
                    var value = c.Tag as FactorValue;
                    var text = (NumericTextBox)c;
                    // Only boxes whose text differs from the stored value are written back, so
                    // unchanged factors cause no Update call.
                    if (value.Value != double.Parse(text.Text)) {
                        // The stored value is a float, so the parsed text is narrowed before
                        // Update writes it.
                        value.Value = float.Parse(text.Text);
                        value.Update();
                    }
                }
            }
            // Shown after every save that gets past the warning, even when no box had changed.
            MessageBox.Show("Your changes have been saved", "Changes Saved");
        }

        /// <summary>
        /// IndexFromPoint needs client coordinates, so the screen mouse position is converted
        /// first.
        /// </summary>
        private void lbCircuits_DoubleClick(object sender, EventArgs e) {
            Point pt = lbCircuits.PointToClient(Control.MousePosition);
            // A double-click on empty space adds a circuit; a double-click on an item edits the
            // selected one.
            if (lbCircuits.IndexFromPoint(pt) == -1) {
                bnAddCircuit_Click(sender, e);
            }
            else {
                bnEditCircuit_Click(sender, e);
            }
        }

        /// <summary>
        /// KeyData must equal F2 exactly, so F2 pressed with Shift, Ctrl or Alt does not open the
        /// editor.
        /// </summary>
        private void lbCircuits_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyData == Keys.F2) {
                bnEditCircuit_Click(sender, e);
            }
        }

        /// <summary>
        /// Enter adds a new circuit instead of editing the selected one.
        /// </summary>
        private void lbCircuits_KeyPress(object sender, KeyPressEventArgs e) {
            // 13 is the Enter key.
            if (e.KeyChar == 13) {
                bnAddCircuit_Click(sender, e);
            }
        }

        /// <summary>
        /// Frees the components container when disposing managed resources, then lets the base
        /// class dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the panel's controls and wires the button and list box handlers.
        /// panelFactors starts disabled until a selection enables it.
        /// </summary>
        private void InitializeComponent() {
            var appearance1 = new Infragistics.Win.Appearance();
            var appearance2 = new Infragistics.Win.Appearance();
            var appearance3 = new Infragistics.Win.Appearance();
            var appearance4 = new Infragistics.Win.Appearance();
            var appearance5 = new Infragistics.Win.Appearance();
            var appearance6 = new Infragistics.Win.Appearance();
            var appearance7 = new Infragistics.Win.Appearance();
            bnCircuitDown = new Infragistics.Win.Misc.UltraButton();
            bnCircuitUp = new Infragistics.Win.Misc.UltraButton();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            bnEditCircuit = new Infragistics.Win.Misc.UltraButton();
            bnSave = new Infragistics.Win.Misc.UltraButton();
            panelFactors = new System.Windows.Forms.Panel();
            panelTitles = new System.Windows.Forms.Panel();
            label6 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            bnDelete = new Infragistics.Win.Misc.UltraButton();
            bnAdd = new Infragistics.Win.Misc.UltraButton();
            lbCircuits = new System.Windows.Forms.ListBox();
            label4 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            panelTitles.SuspendLayout();
            SuspendLayout();
            // 
            // bnCircuitDown
            // 
            appearance1.Image = Resources.Navigation_Blue_Down;
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            bnCircuitDown.Appearance = appearance1;
            bnCircuitDown.Location = new System.Drawing.Point(224, 274);
            bnCircuitDown.Name = "bnCircuitDown";
            bnCircuitDown.Size = new System.Drawing.Size(32, 32);
            bnCircuitDown.TabIndex = 49;
            bnCircuitDown.Click += bnCircuitDown_Click;
            // 
            // bnCircuitUp
            // 
            appearance2.Image = Resources.Navigation_Blue_Up;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            bnCircuitUp.Appearance = appearance2;
            bnCircuitUp.Location = new System.Drawing.Point(224, 236);
            bnCircuitUp.Name = "bnCircuitUp";
            bnCircuitUp.Size = new System.Drawing.Size(32, 32);
            bnCircuitUp.TabIndex = 48;
            bnCircuitUp.Click += bnCircuitUp_Click;
            // 
            // ultraLabel1
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.Image = Resources.circuit_64;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Middle";
            ultraLabel1.Appearance = appearance3;
            ultraLabel1.AutoSize = true;
            ultraLabel1.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            ultraLabel1.ImageSize = new System.Drawing.Size(48, 48);
            ultraLabel1.Location = new System.Drawing.Point(18, 3);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            ultraLabel1.Size = new System.Drawing.Size(136, 48);
            ultraLabel1.TabIndex = 5;
            ultraLabel1.Text = "Circuits";
            // 
            // bnEditCircuit
            // 
            appearance4.Image = Resources.Edit_16;
            bnEditCircuit.Appearance = appearance4;
            bnEditCircuit.Location = new System.Drawing.Point(224, 141);
            bnEditCircuit.Name = "bnEditCircuit";
            bnEditCircuit.Size = new System.Drawing.Size(75, 30);
            bnEditCircuit.TabIndex = 40;
            bnEditCircuit.Text = "&Edit";
            bnEditCircuit.Click += bnEditCircuit_Click;
            // 
            // bnSave
            // 
            appearance5.Image = Resources.Save_16;
            bnSave.Appearance = appearance5;
            bnSave.Location = new System.Drawing.Point(596, 458);
            bnSave.Name = "bnSave";
            bnSave.Size = new System.Drawing.Size(75, 30);
            bnSave.TabIndex = 44;
            bnSave.Text = "&Save";
            bnSave.Click += bnSave_Click;
            // 
            // panelFactors
            // 
            panelFactors.AutoScroll = true;
            panelFactors.BackColor = System.Drawing.Color.Transparent;
            panelFactors.Enabled = false;
            panelFactors.Location = new System.Drawing.Point(411, 170);
            panelFactors.Name = "panelFactors";
            panelFactors.Size = new System.Drawing.Size(255, 268);
            panelFactors.TabIndex = 45;
            // 
            // panelTitles
            // 
            panelTitles.AutoScroll = true;
            panelTitles.BackColor = System.Drawing.Color.WhiteSmoke;
            panelTitles.Controls.Add(label6);
            panelTitles.Controls.Add(label5);
            panelTitles.Enabled = false;
            panelTitles.Location = new System.Drawing.Point(411, 138);
            panelTitles.Name = "panelTitles";
            panelTitles.Size = new System.Drawing.Size(255, 32);
            panelTitles.TabIndex = 46;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.BackColor = System.Drawing.Color.Transparent;
            label6.Location = new System.Drawing.Point(182, 11);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(34, 13);
            label6.TabIndex = 25;
            label6.Text = "Value";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.BackColor = System.Drawing.Color.Transparent;
            label5.Location = new System.Drawing.Point(27, 11);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(37, 13);
            label5.TabIndex = 24;
            label5.Text = "Factor";
            // 
            // bnDelete
            // 
            appearance6.Image = Resources.delete16;
            bnDelete.Appearance = appearance6;
            bnDelete.Location = new System.Drawing.Point(224, 177);
            bnDelete.Name = "bnDelete";
            bnDelete.Size = new System.Drawing.Size(75, 30);
            bnDelete.TabIndex = 41;
            bnDelete.Text = "&Delete";
            bnDelete.Click += bnDelete_Click;
            // 
            // bnAdd
            // 
            appearance7.Image = Resources.add16;
            bnAdd.Appearance = appearance7;
            bnAdd.Location = new System.Drawing.Point(224, 105);
            bnAdd.Name = "bnAdd";
            bnAdd.Size = new System.Drawing.Size(75, 30);
            bnAdd.TabIndex = 39;
            bnAdd.Text = "&Add";
            bnAdd.Click += bnAddCircuit_Click;
            // 
            // lbCircuits
            // 
            lbCircuits.Location = new System.Drawing.Point(18, 105);
            lbCircuits.Name = "lbCircuits";
            lbCircuits.Size = new System.Drawing.Size(200, 342);
            lbCircuits.TabIndex = 38;
            lbCircuits.SelectedIndexChanged += lbCircuits_SelectedIndexChanged;
            // 
            // label4
            // 
            label4.BackColor = System.Drawing.Color.Transparent;
            label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            label4.Location = new System.Drawing.Point(408, 101);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(251, 34);
            label4.TabIndex = 43;
            label4.Text = "To change, enter the new value and press Return.   Click Save when finished.";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = System.Drawing.Color.Transparent;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)0));
            label3.Location = new System.Drawing.Point(449, 75);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(122, 17);
            label3.TabIndex = 42;
            label3.Text = "Weighting Factors";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)0));
            label1.Location = new System.Drawing.Point(28, 75);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(107, 17);
            label1.TabIndex = 37;
            label1.Text = "Circuits Defined";
            // 
            // CircuitsPanel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(ultraLabel1);
            Controls.Add(bnCircuitDown);
            Controls.Add(bnCircuitUp);
            Controls.Add(bnEditCircuit);
            Controls.Add(bnSave);
            Controls.Add(panelFactors);
            Controls.Add(panelTitles);
            Controls.Add(bnDelete);
            Controls.Add(bnAdd);
            Controls.Add(lbCircuits);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label1);
            Name = "CircuitsPanel";
            Size = new System.Drawing.Size(800, 600);
            panelTitles.ResumeLayout(false);
            panelTitles.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
