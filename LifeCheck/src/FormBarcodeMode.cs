/*
 * Runs a scan-driven workflow for acting on components. Each submitted code goes through
 * ProcessBarcode: codes starting with "A>" pick an action or trigger completion, codes starting
 * with "L>" set the target location, and anything else is decoded as a component and queued in
 * lvComponents. The state shared between scans is _lastAction, the queued rows in lvComponents and
 * the Location held in lblLocation.Tag. An action must be chosen before components are accepted.
 * Display runs on each scan and swap runs on the second scan; add, service and move wait for the
 * Complete code. PerformAction dispatches on _lastAction, each action method writes one row per
 * outcome to lvResults through ReportStatus, and the component queue is then cleared.
 */
using System;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    public partial class FormBarcodeMode : CALDARIO.Common.ShadedForm
    {
        /// <summary>
        /// Holds the current action code, such as "A&gt;addcp", or "" when no action is active.
        /// ProcessBarcodeComponent rejects component scans while this is "", and PerformAction uses
        /// it to choose which method runs.
        /// </summary>
        string _lastAction = "";

        public FormBarcodeMode()
        {
            InitializeComponent();
        }

        private void FormBarcodeMode_Load(object sender, EventArgs e)
        {
            // Get focus on entry control for barcode data
            tbBarcodeData.Focus();

            // Clear action and component lists
            Reset();

            // Default Location
            Department d = GlobalSettings.Instance.LoggedInDepartment;
            // Takes the first entry of d.Locations(0) as the default target, so add and move have
            // a Location in the Tag even if no "L>" code is ever scanned.
            lblLocation.Text = d.Name + " > " + d.Locations(0)[0].Name;
            // The Tag, not the label text, is what AddComponent and MoveComponent cast back to
            // Location and use.
            lblLocation.Tag = d.Locations(0)[0];

            comboActions.BeginUpdate();
            // Each item's data value is the same code a scanned action barcode carries, so
            // choosing from the list follows exactly the same path through ProcessBarcode. The
            // first item has an empty value and only serves as a placeholder.
            Infragistics.Win.ValueListItem vl1 = new Infragistics.Win.ValueListItem("", "<select>");
            Infragistics.Win.ValueListItem vl2 = new Infragistics.Win.ValueListItem("A>addcp", "Add Component");
            Infragistics.Win.ValueListItem vl3 = new Infragistics.Win.ValueListItem("A>depcp", "Display Component");
            Infragistics.Win.ValueListItem vl4 = new Infragistics.Win.ValueListItem("A>movcp", "Move Component");
            Infragistics.Win.ValueListItem vl5 = new Infragistics.Win.ValueListItem("A>svccp", "Service Component");
            Infragistics.Win.ValueListItem vl6 = new Infragistics.Win.ValueListItem("A>swpcp", "Swap Component");
            Infragistics.Win.ValueListItem vl7 = new Infragistics.Win.ValueListItem("A>compl", "Complete Action");
            comboActions.Items.AddRange(new Infragistics.Win.ValueListItem[] { vl1, vl2, vl3, vl4, vl5, vl6, vl7 });
            // comboActions_SelectionChanged only dispatches for indexes above 0, so selecting the
            // placeholder here never starts an action.
            comboActions.SelectedIndex = 0;
            comboActions.EndUpdate();
        }

        /// <summary>
        /// Checks the preconditions of the pending action before Complete runs it and explains any
        /// shortfall in a message box. Codes with no case, including "", pass straight through.
        /// </summary>
        private bool ValidateActionComplete()
        {
            switch (_lastAction)
            {
                case "A>addcp":
                case "A>depcp":
                case "A>svccp":
                    // Display is listed here as well, although it normally runs as soon as its
                    // component is scanned and so rarely reaches Complete.
                    if (lvComponents.Items.Count == 0) {
                        MessageBox.Show("Please scan one or more components to be acted on", "No Components", System.Windows.Forms.MessageBoxButtons.OK);
                        return false;
                    }
                    break;

                case "A>movcp":
                    // Move needs no component count check, so Complete with an empty queue
                    // produces no result rows.
                    if (lblLocation.Text == "<Location>") {
                        MessageBox.Show("Please scan the location to which the component(s) are to be re-located", "No Location", System.Windows.Forms.MessageBoxButtons.OK);
                        return false;
                    }
                    break;

                case "A>swpcp":
                    // Complete on a swap with a single component scanned fails here, because the
                    // swap itself fires automatically as soon as the second component is scanned.
                    if (lvComponents.Items.Count != 2) {
                        MessageBox.Show("Please scan the 2 components which are to be swapped over", "2 Components Required", System.Windows.Forms.MessageBoxButtons.OK);
                        return false;
                    }
                    break;
            }
            return true;
        }

        private void PerformAction()
        {
            // Clearing first means lvResults only ever shows the outcome of the most recent run.
            lvResults.Items.Clear();

            switch (_lastAction)
            {
                case "A>addcp": AddComponent();
                    break;

                case "A>depcp": DisplayComponent();
                    break;

                case "A>svccp": ServiceComponent();
                    break;

                case "A>movcp": MoveComponent();
                    break;

                // Any other code, including "" or "A>compl", runs nothing but still reaches the
                // Reset below.
                case "A>swpcp": SwapComponents();
                    break;

            }

            // Reset all the data
            Reset();
        }

        /// <summary>
        /// A code is submitted when Return is released in the entry box. The box is emptied
        /// afterwards in ProcessBarcode's finally block.
        /// </summary>
        private void tbBarcodeData_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ProcessBarcode(tbBarcodeData.Text);
                e.Handled = true;
            }
        }

        private void ProcessBarcode(string barcodeData)
        {

            try
            {
                if (barcodeData.StartsWith("A>"))
                {
                    // Any action code hides the location panel first, so only the move case below
                    // shows it again.
                    panelLocation.Visible = false;
                    switch (barcodeData)
                    {
                        // It's an action
                        case "A>addcp":
                            // Every action code clears the component queue, so components scanned
                            // under an earlier action never carry over into a new one.
                            Reset();
                            _lastAction = "A>addcp";
                            lblAction.Text = "Add Component";
                            lblNextAction.Text = "Now scan the component(s) to be added and a location to create them within - scan 'Complete' when finished...";
                            break;

                        case "A>depcp":
                            Reset();
                            _lastAction = "A>depcp";
                            lblAction.Text = "Display Component(s)";
                            lblNextAction.Text = "Now scan the component to be displayed...";
                            break;

                        case "A>svccp":
                            Reset();
                            _lastAction = "A>svccp";
                            lblAction.Text = "Service Component(s)";
                            lblNextAction.Text = "Now scan the component(s) to be serviced - scan 'Complete' when finished...";
                            break;

                        case "A>movcp":
                            Reset();
                            _lastAction = "A>movcp";
                            lblAction.Text = "Relocate Component(s)";
                            lblNextAction.Text = "Now scan the component(s) to be relocated and the location to re-locate to - scan 'Complete' when finished...";
                            panelLocation.Visible = true;
                            break;

                        case "A>swpcp":
                            Reset();
                            _lastAction = "A>swpcp";
                            lblAction.Text = "Swap Components";
                            lblNextAction.Text = "Now scan the components to be swapped - the swap will be performed immediately that the second component is scanned...";
                            break;

                        case "A>compl":
                            // _lastAction is cleared whether or not validation passes. After a
                            // failed Complete, the queued components stay listed until the next
                            // action code clears them.
                            if (ValidateActionComplete())
                            {
                                PerformAction();
                            }
                            _lastAction = "";
                            break;

                        default:
                            _lastAction = "";
                            // An unknown "A>" code leaves the queue as it is, but clears
                            // _lastAction, so components are refused until a valid action is
                            // scanned.
                            lblAction.Text = "Invalid Action - please try again";
                            break;
                    }
                }
                else if (barcodeData.StartsWith("L>"))
                {
                    int id;
                    // Takes the text after the prefix as the id, so "L>17" looks up Location 17.
                    // Text that is not an integer, or an id that finds nothing, is silently
                    // ignored and keeps the previous location. Location scans are accepted
                    // whatever the current action is.
                    if (int.TryParse(barcodeData.Substring("L>".Length),out id))
                    {
                        Location l = CALDARIO.LifeCheck.Location.FindById(id);
                        if (l != null)
                        {
                            lblLocation.Text = l.Department.Name + " > " + l.Name;
                            lblLocation.Tag = l;
                        }
                    }
                }
                else
                {
                    // It could be a component - attempt to decode as such...
                    ProcessBarcodeComponent(barcodeData);
                }
            }
            catch (Exception ex)
            {
                // Any exception from decoding, lookups or the action methods ends up here. If it
                // is thrown partway through PerformAction, the Reset call is skipped and the
                // queued components remain.
                MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            finally
            {
                tbBarcodeData.Text = "";
            }
        
        }

        private void comboActions_SelectionChanged(object sender, EventArgs e)
        {
            if (comboActions.SelectedIndex > 0)
            {
                // The combo passes its item's data value, such as "A>movcp", as if that code had
                // been scanned.
                ProcessBarcode(comboActions.SelectedItem.DataValue as string);
            }
            // Focus goes back to the entry box so the next scan lands there rather than in the
            // combo.
            tbBarcodeData.Focus();
        }

        /// <summary>
        /// Returns false, after a message box, when no action is active or when the barcode does
        /// not decode. Otherwise it queues the component and may run the action immediately.
        /// </summary>
        private bool ProcessBarcodeComponent(string barcode)
        {
            string partNumber, mfrPartNumber, partClass, lifeCode, issueNumber, batchNumber;

            // First ensure that an Action has been selected
            if (_lastAction == "")
            {
                MessageBox.Show("Please scan an Action before scanning components",
                    "Action Required", System.Windows.Forms.MessageBoxButtons.OK);
                return false;
            }

            if (!Barcode.Decode(barcode, out partNumber, out mfrPartNumber, out partClass, out lifeCode, out issueNumber, out batchNumber))
            {
                MessageBox.Show("The Component barcode read\n\n" + barcode + "\n\nIs not in the format defined under Admin>GlobalSettings.  Please re-check the barcode format and try again.", 
                    "Invalid Barcode Format", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }

            // Add the barcode data to our component information list
            Infragistics.Win.UltraWinListView.UltraListViewItem lvi = new Infragistics.Win.UltraWinListView.UltraListViewItem(partNumber,
                new Infragistics.Win.UltraWinListView.UltraListViewSubItem[] {
                        new Infragistics.Win.UltraWinListView.UltraListViewSubItem { Value = mfrPartNumber },
                        new Infragistics.Win.UltraWinListView.UltraListViewSubItem { Value = lifeCode },
                        new Infragistics.Win.UltraWinListView.UltraListViewSubItem { Value = batchNumber },
                        new Infragistics.Win.UltraWinListView.UltraListViewSubItem { Value = issueNumber },
                        new Infragistics.Win.UltraWinListView.UltraListViewSubItem { Value = partClass }});

            // No duplicate check is made, so scanning the same component twice queues two rows.
            lvComponents.Items.Add(lvi);

            // If this entry is for individually Displaying components, then perform the action now
            if (_lastAction == "A>depcp")
                PerformAction();

            // If this entry is for swapping components, then perform the action now once the second component is scanned
            if (_lastAction == "A>swpcp")
                if (lvComponents.Items.Count == 2)
                    PerformAction();

            return true;
        }

        /// <summary>
        /// Clears only the component queue. _lastAction, the location and the results list are left
        /// unchanged.
        /// </summary>
        private void Reset()
        {
            lvComponents.Items.Clear();
        }

        /// <summary>
        /// For each queued row, the component is looked up by part number when that is non-empty
        /// and by manufacturer part number otherwise. Only when no component is found is the Part
        /// looked up the same way and a new component created at the Tag location.
        /// </summary>
        private void AddComponent()
        {
            foreach (Infragistics.Win.UltraWinListView.UltraListViewItem lvi in lvComponents.Items)
            {
                string partNumber = lvi.Text;
                string mfrPartNumber = lvi.SubItems[0].Text;
                string lifeCode = lvi.SubItems[1].Text;
                // Get the Component cp
                Component cp = (partNumber != "") ?
                                    Component.Find(partNumber, lifeCode) :
                                    Component.FindByMfrPartNumber(mfrPartNumber, lifeCode);

                if (cp == null)
                {
                    Part p = (partNumber != "") ? Part.FindByName(partNumber) : Part.FindByMfrPartNumber(mfrPartNumber);
                    if (p == null)
                    {
                        ReportStatus(true, "Part not Defined");
                    }
                    else
                    {
                        Location l = (Location)lblLocation.Tag;
                        // The new component gets the scanned life code, batch number and issue
                        // number before Add is called.
                        cp = p.AddComponent(l, "");
                        cp.LifeCode = lifeCode;
                        cp.BatchNumber = lvi.SubItems[2].Text;
                        cp.IssueNumber = lvi.SubItems[3].Text;
                        cp.Add(null, true);
                        ReportStatus(false, "Component Added");
                    }
                }
                else
                {
                    ReportStatus(false, "Component Already Exists in database - NOT ADDED");
                }
            }
        }

        /// <summary>
        /// Handles only Items[0]. Display runs PerformAction after every single scan, and Reset
        /// empties the queue each time, so that row is always the component just scanned.
        /// </summary>
        private void DisplayComponent()
        {
            Infragistics.Win.UltraWinListView.UltraListViewItem lvi = lvComponents.Items[0];
            string partNumber = lvi.Text;
            string mfrPartNumber = lvi.SubItems[0].Text;
            string lifeCode = lvi.SubItems[1].Text;
            // Get the Component cp
            Component cp = (partNumber != "") ?
                                Component.Find(partNumber, lifeCode) :
                                Component.FindByMfrPartNumber(mfrPartNumber, lifeCode);

            if (cp == null)
            {
                ReportStatus(true, "No such Component");
            }
            else
            {
                FormComponentProperties f = new FormComponentProperties(cp);
                // Shown modally, so scanning resumes only after the properties dialog is closed.
                // FormBarcodeMode_Activated then returns focus to the entry box.
                f.ShowDialog();
            }
        }
        private void ServiceComponent()
        {
            // One CheckName, built from CheckName.ServiceCheck, is shared by every queued
            // component. Each found component gets a Reset call with empty document and note lists
            // and the current time.
            CheckName cn = new CheckName(CheckName.ServiceCheck);

            foreach (Infragistics.Win.UltraWinListView.UltraListViewItem lvi in lvComponents.Items)
            {
                string partNumber = lvi.Text;
                string mfrPartNumber = lvi.SubItems[0].Text;
                string lifeCode = lvi.SubItems[1].Text;
                // Get the Component cp
                Component cp = (partNumber != "") ?
                                    Component.Find(partNumber, lifeCode) :
                                    Component.FindByMfrPartNumber(mfrPartNumber, lifeCode);

                if (cp == null)
                {
                    ReportStatus(true, "No such Component");
                }
                else
                {
                    cn.Reset(cp, new DocumentList(), new NoteList(), DateTime.Now);
                    ReportStatus(false, "Component Serviced");
                }
            }
        }

        private void MoveComponent()
        {
            // Read once for the whole batch, so every queued component moves to the same Location.
            // That is the last "L>" code scanned, or the default set in Load if none was.
            Location l = (Location)lblLocation.Tag;

            foreach (Infragistics.Win.UltraWinListView.UltraListViewItem lvi in lvComponents.Items)
            {
                string partNumber = lvi.Text;
                string mfrPartNumber = lvi.SubItems[0].Text;
                string lifeCode = lvi.SubItems[1].Text;
                // Get the Component cp
                Component cp = (partNumber != "") ?
                                    Component.Find(partNumber, lifeCode) :
                                    Component.FindByMfrPartNumber(mfrPartNumber, lifeCode);

                if (cp == null)
                {
                    ReportStatus(true, "No such Component");
                }
                else
                {
                    cp.Move(l, (Component)null, false);
                    ReportStatus(false, "Component Re-located to " + l.Department.Name + " > " + l.Name);
                }
            }
        }

        private void SwapComponents()
        {
            // Returns quietly for any count other than two, which covers a Complete scanned before
            // the queue is full.
            if (lvComponents.Items.Count != 2)
                return;

            Component cp1 = FindComponent(lvComponents.Items[0]),
                      cp2 = FindComponent(lvComponents.Items[1]);

            // If either component is missing, nothing is swapped and only one error row is
            // reported.
            if (cp1 == null || cp2 == null)
            {
                ReportStatus(true, "No such Component");
                return;
            }

            // The team passed to the swap comes from the SwapToTeam application setting.
            Component.SwapComponents(cp1, cp2, Properties.Settings.Default.SwapToTeam, null, null, "");
            ReportStatus(false, "Components Swapped");
        }

        /// <summary>
        /// Uses the same lookup rule as the inline lookups in the other action methods: part number
        /// when non-empty, otherwise manufacturer part number, each combined with the life code.
        /// </summary>
        private Component FindComponent(Infragistics.Win.UltraWinListView.UltraListViewItem lvi)
        {
            string partNumber = lvi.Text;
            string mfrPartNumber = lvi.SubItems[0].Text;
            string lifeCode = lvi.SubItems[1].Text;

            if (partNumber != "")
            {
                return Component.Find(partNumber, lifeCode);
            }
            else
            {
                return Component.FindByMfrPartNumber(mfrPartNumber, lifeCode);
            }

        }

        /// <summary>
        /// Each result row is labelled with the current action label text. The second parameter
        /// carries the status text for both outcomes, and the error flag only chooses the icon:
        /// delete16 for errors, Check_16 for successes.
        /// </summary>
        private void ReportStatus(bool error, string errorText)
        {
            Infragistics.Win.UltraWinListView.UltraListViewItem lvi = new 
                Infragistics.Win.UltraWinListView.UltraListViewItem(lblAction.Text,
                new Infragistics.Win.UltraWinListView.UltraListViewSubItem[] {
                        new Infragistics.Win.UltraWinListView.UltraListViewSubItem { Value = errorText }});

            lvi.Appearance.Image = error ? Properties.Resources.delete16 : Properties.Resources.Check_16;

            lvResults.Items.Add(lvi);
        }

        /// <summary>
        /// Runs whenever the form is activated again, for example after a message box or the
        /// component dialog closes, so the next scan goes into the entry box.
        /// </summary>
        private void FormBarcodeMode_Activated(object sender, EventArgs e)
        {
            // Get focus on entry control for barcode data
            tbBarcodeData.Focus();
        }
    }
}
