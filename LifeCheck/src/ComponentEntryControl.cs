/*
 * Drives a panel where the user picks a location, sees its component tree and adds new instances
 * of parts to it. Load restores the column layout and last location, and every later redraw
 * (opening, refresh, timer, column change, lock, filter) runs through OnPanelOpening into
 * UpdateTree. The part fields are filled from the tree selection, from the part-list cache when
 * leaving the part number box, or by Prev/Next. Add resolves or creates the Part, works out where
 * in the tree it belongs, runs FormAddComponent and inserts the result, then recomputes the next
 * life code.
 */
namespace CALDARIO.LifeCheck {
    using System;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinTree;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinGrid.ExcelExport;
    using Forms.UserControls;
    using System.Drawing;
    using Common;
    using System.Linq;
    using Properties;

    public partial class ComponentEntryControl : LifeCheckMainPanel {
        /// <summary>
        /// Holds the part list and a cursor for Next/Previous and for matching typed part numbers;
        /// reset on every Load.
        /// </summary>
        private readonly PartListCache _cachePartsList = new PartListCache();
        /// <summary>
        /// Location whose tree is shown; null makes UpdateTree clear the tree. Add and lock/unlock
        /// read selectLocationControl.SelectedLocation directly rather than this field.
        /// </summary>
        private Location _selectedLocation;

        #region ILifeCheckMainPanel Members
        public override void OnPanelClosing() {
            base.OnPanelClosing();

            // The find form belongs to the tree, so it is closed here before the panel goes away.
            tvComponents.CloseFindForm();

            // The current column layout is stored as a string in user settings, where Load parses
            // it back next time.
            var columns = tvComponents.GetLayout();
            Settings.Default.ComponentEntryFormColumns = columns.ToString();
        }

        #endregion

        private void ComponentEntryControl_Load(object sender, EventArgs e) {
            // Lets the designer host the control without reaching settings, the logged-in user or
            // location data.
            if(DesignMode)
                return;

            // Both the default and the user's saved layout are parsed from setting strings and
            // handed to the tree together.
            var defaultCols = ColumnLayoutList.FromString(Settings.Default.DefaultComponentEntryFormColumns);
            var columns = ColumnLayoutList.FromString(Settings.Default.ComponentEntryFormColumns);
            this.tvComponents.InitializeDisplay(BasicComponentTree.DISPLAYMODE.component, defaultCols, columns, false, false);
            this.tvComponents.Title = "Component Entry";
            // A column change saves the layout and redraws; see tvComponents_OnTreeColumnsChanged.
            this.tvComponents.OnTreeColumnsChanged += this.tvComponents_OnTreeColumnsChanged;
            this._cachePartsList.Reset();

            // The label text is configurable, falling back to "Life Code" when the setting is
            // absent.
            this.labelLifeCode.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LifeCodeLabel, "Life Code" );

            if(Settings.Default.UpperCasePartNumbers) {
                this.tbPartNumber.CharacterCasing = CharacterCasing.Upper;
            }

            this._exportGrid.Visible = false;

            // Read-only users, or users without add rights, get the whole add group disabled
            // rather than being refused later.
            if(GlobalSettings.Instance.LoggedInUser.IsReadOnly || !GlobalSettings.Instance.LoggedInUser.CanAddComponents) {
                this.gbAddComponents.Enabled = false;
            }

            this.selectLocationControl.OnSelectedLocationChanged += this.LocationControl_OnSelectedLocationChanged;
            this.selectLocationControl.TextColor( Color.White );
            // Restores the last location by name within the logged-in department; an empty setting
            // or a name that is no longer found falls back to whatever the location control
            // already selects. The tree itself is drawn later, by OnPanelOpening.
            if(string.IsNullOrEmpty( Settings.Default.LastLocation )) {
                this._selectedLocation = this.selectLocationControl.SelectedLocation;
            } else {
                var location = GlobalSettings.Instance.Locations.FindByName( Settings.Default.LastLocation, GlobalSettings.Instance.LoggedInDepartment.Id );
                if(location == null) {
                    this._selectedLocation = this.selectLocationControl.SelectedLocation;
                } else {
                    this._selectedLocation = location;
                    this.selectLocationControl.SelectLocation( location );
                }
            }
        }

        /// <summary>
        /// Called when the panel is brought to the front for display
        /// </summary>
        public override void OnPanelOpening() {
            this.UpdateTree();
        }

        private void UpdateTree() {
            // With no location the tree is emptied and LastLocation is left untouched.
            if(this._selectedLocation == null) {
                this.tvComponents.Nodes.Clear();
                return;
            } else {
                // Lock/unlock buttons are only shown to users allowed to lock; exactly one of the
                // two is visible, chosen by the location's lock state. Others keep them hidden as
                // set in the designer.
                if(GlobalSettings.Instance.LoggedInUser.CanLockLocation) {
                    this.bnLock.Visible = !this._selectedLocation.IsLocked;
                    this.bnUnlock.Visible = !this.bnLock.Visible;
                }

                // The locked picture is shown to every user, whatever their rights.
                this.pbLocked.Visible = this._selectedLocation.IsLocked;
                this.tvComponents.RefreshTree( this._selectedLocation, null );

                // Saved so Load can reselect this location in the next session.
                Settings.Default.LastLocation = this._selectedLocation == null? "" : this._selectedLocation.Name;
                Settings.Default.Save();
            }
        }

        private void LocationControl_OnSelectedLocationChanged(Location newLocation) {
            this._selectedLocation = newLocation;
            this.UpdateTree();
        }

        private bool tvComponents_OnTreeColumnsChanged(ColumnLayoutList columns) {
            Settings.Default.ComponentEntryFormColumns = columns.ToString();
            Settings.Default.Save();
            // Redraws the tree so the new columns take effect; the true return is passed back to
            // the tree.
            this.OnPanelOpening();
            return true;
        }

        private void tvComponents_AfterSelect(object sender, SelectEventArgs e) {
            // Only the first selected node drives the entry fields.
            if(tvComponents.SelectedNodes.Count == 0)
                return;

            var node = tvComponents.SelectedNodes[0];
            // Selecting a location node clears the fields; any other node's Tag is treated as a
            // Component and its part shown with its next life code.
            if(node.Tag is Location) {
                tbPartNumber.Text = "";
                tbDescription.Text = "";
                tbLifeCode.Text = "";
            } else {
                var component = node.Tag as Component;
                tbPartNumber.Text = component.Part.PartNumber;
                tbDescription.Text = component.Part.Description;
                tbLifeCode.Text = LifeCode.GetNextLifeCode( component.Part, false );
            }
        }

        #region part entry and part list navigation
        private void tbPartNumber_Leave(object sender, EventArgs e) {
            // Matching is done by the cache; a typed number with no match keeps the typed text,
            // blanks the description and sets life code "1" (see DisplayPart).
            var part = this._cachePartsList.FindMatchingPart( this.tbPartNumber.Text );
            this.DisplayPart( part );
        }

        private void bnNextPart_Click(object sender, EventArgs e) {
            var part = this._cachePartsList.NextPart();
            // A null part marks the end of the list; the fields are left as they were.
            if(part == null) {
                MessageBox.Show( @"No more parts on file" );
                return;
            } else {
                this.DisplayPart( part );
            }
        }

        private void bnPreviousPart_Click(object sender, EventArgs e) {
            var part = this._cachePartsList.PreviousPart();
            // Same as Next: null means the start of the list, so nothing changes.
            if(part == null) {
                MessageBox.Show( @"No previous parts on file" );
                return;
            } else {
                this.DisplayPart( part );
            }
        }

        /// <summary>
        /// Part number is only overwritten when a part was found, so a new number the user typed
        /// survives.
        /// </summary>
        private void DisplayPart( Part part ) {
            if(part != null) {
                this.tbPartNumber.Text = part.PartNumber;
                this.tbDescription.Text = part.Description;
                this.tbLifeCode.Text = LifeCode.GetNextLifeCode(part, false);
            } else {
                this.tbDescription.Text = "";
                this.tbLifeCode.Text = "1";
            }
        }		

        private void bnAddComponent_Click(object sender, EventArgs e) {
            // All three fields must be non-empty; the part number is trimmed only after this
            // check.
            if(this.tbPartNumber.Text == "" || this.tbDescription.Text == "" || this.tbLifeCode.Text == "") {
                MessageBox.Show( "Please enter a Part Number, Description and LifeCode for this component", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
            } else {
                var partNumber = this.tbPartNumber.Text.Trim();
                var part = Part.FindByName( partNumber );

                if(part == null) {
                    // Unknown numbers become a new Part in memory from the typed number and
                    // description, optionally after a Yes/No prompt.
                    if(Settings.Default.AskBeforeCreateNewPart) {
                        if(MessageBox.Show( @"Part Number [" + partNumber + @"] does not exist.  Would you like to create a new part\component?", "Confirm Create", MessageBoxButtons.YesNo ) == DialogResult.No)
                            return;
                    }

                    part = new Part {
                        PartNumber = partNumber,
                        Description = this.tbDescription.Text
                    };
                } else if(!GlobalSettings.Instance.DetachedMode) {
                    if(part.IsDetached()) {
                        if(MessageBox.Show( @"An instance of this Part has been detached from the Factory database - Please take care when creating new instances of this part to avoid conflicts with parts created by a Detached user.  Life Codes MUST be unique!", "Detached Part", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1 ) == DialogResult.Cancel)
                            return;
                    }
                } else if(!part.IsDetached()) {
                    if(MessageBox.Show( @"This Part has not been detached from the Factory database - Please take care when creating new instances of this part to avoid conflicts with parts created by Factory users.  Life Codes MUST be unique!", "Non-Detached Part", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1 ) == DialogResult.Cancel)
                        return;
                }

                var selLocation = this.selectLocationControl.SelectedLocation;

                Component parentComponent = null; // for when an assembly is selected
                Component brotherComponent = null; // for when a child is selected
                UltraTreeNode parentNode = null; // for when an assembly is selected

                // Placement only applies with exactly one selected component node: an assembly
                // becomes the parent; a plain child uses its parent node when that node is a
                // component, otherwise the new item goes to the location level.
                if(this.tvComponents.SelectedNodes.Count == 1 && this.tvComponents.SelectedNodes[0].Tag is Component) {
                    // new part will be added to a selected assembly
                    if(((Component) this.tvComponents.SelectedNodes[0].Tag).Part.IsAssembly) {
                        parentNode = this.tvComponents.SelectedNodes[0];
                        parentComponent = (Component) parentNode.Tag;
                        // or a sibling of a selected child component
                    } else {
                        var node = this.tvComponents.SelectedNodes[0];
                        if(node.Parent.Tag is Component) {
                            parentNode = node.Parent;
                            parentComponent = parentNode.Tag as Component;
                        }
                    }

                    // Adding the same part number as the chosen parent makes the new item a
                    // sibling of it instead. Example: selecting assembly A of part P and adding P
                    // gives brother A and parent A's parent; if that parent is not a component,
                    // parentComponent becomes null but parentNode still points at that node for
                    // the insert.
                    if(parentComponent != null && part != null && part.PartNumber == parentComponent.PartNumber) {
                        parentNode = parentNode.Parent;
                        brotherComponent = parentComponent;

                        if(parentNode != null && parentNode.Tag is Component) {
                            parentComponent = parentNode.Tag as Component;
                        } else {
                            parentComponent = null;
                        }
                    }
                }

                // The typed life code is passed as the starting value; nothing is inserted unless
                // the dialog returns OK.
                var form = new FormAddComponent( parentComponent, part, brotherComponent, selLocation, this.tbLifeCode.Text );
                if(form.ShowDialog() == DialogResult.OK) {
                    if(parentNode != null) {
                        // Results go under the resolved node, or at the top of the location when
                        // no parent node was found.
                        this.tvComponents.AddComponentsToNode( parentNode, form.AddedComponents(), null );
                    } else {
                        this.tvComponents.AddComponents( selLocation, form.AddedComponents(), null );
                    }
                    this.RefreshCacheForPart( part );
                }
            }
        }

        protected void RefreshCacheForPart(Part part) {
            if(part == null)
                return;

            // Reloads the part by its ID so the next life code is worked out from current data.
            part = new Part( part.ID );

            // The life code is only replaced while the part number box still shows this part.
            if(this.tbPartNumber.Text == part.PartNumber) {
                this.tbLifeCode.Text = LifeCode.GetNextLifeCode( part, false );
            }
        }

        private void bnRefresh_Click(object sender, EventArgs e) {
            this.OnPanelOpening();
        }

        private void btnDisplay_Click(object sender, EventArgs e) {
            // Needs a part number or description; the search starts at the selected node, or the
            // first root node when nothing is selected.
            if(tbPartNumber.Text == "" && tbDescription.Text == "")
                return;

            UltraTreeNode startNode;
            if(tvComponents.SelectedNodes.Count == 0) {
                if(tvComponents.Nodes.Count == 0)
                    return;
                startNode = tvComponents.Nodes[0];
            } else {
                startNode = tvComponents.SelectedNodes[0];
            }

            var node = FindNodeByText( startNode, tbPartNumber.Text, tbDescription.Text );
            if(node != null) {
                this.tvComponents.SelectedNodes.Clear();
                node.Selected = true;
                node.BringIntoView();
            } else {
                MessageBox.Show( "Part Number [" + tbPartNumber.Text + "] does not exist in this Department and Location.", "No Such Part" );
            }
        }

        /// <summary>
        /// Depth-first search: each child of startNode is tested and then searched, after which the
        /// next sibling is tested and searched from in the same way, so later siblings and their
        /// subtrees are covered. startNode itself is never tested. Matches are case-sensitive
        /// substrings, and an empty criterion is ignored; for example part "12" matches part number
        /// "A-123".
        /// </summary>
        protected UltraTreeNode FindNodeByText(UltraTreeNode startNode, string part, string description) {
            foreach(UltraTreeNode node in startNode.Nodes) {
                if(node.Tag is Component) {
                    Component component = node.Tag as Component;
                    if(part != "" && component.Part.PartNumber.Contains( part ) || description != "" && component.Part.Description.Contains( description )) {
                        return node;
                    }
                }

                var node2 = FindNodeByText( node, part, description );
                if(node2 != null)
                    return node2;
            }

            var sibling = startNode.GetSibling( NodePosition.Next );
            if(sibling == null)
                return null;

            if(sibling.Tag is Component) {
                Component component = sibling.Tag as Component;
                if(part != "" && component.Part.PartNumber.Contains( part ) || description != "" && component.Part.Description.Contains( description )) {
                    return sibling;
                }
            }

            return FindNodeByText( sibling, part, description );
        }
        #endregion // part entry and part list navigation

        #region DB find, timed refresh, and key handling
        private void bnFind_Click(object sender, EventArgs e) {
            this.tvComponents.CreateFindForm();
        }

        private void bnDatabaseFind_Click(object sender, EventArgs e) {
            var form = new FormFindComponents();
            form.ShowDialog();
            // A chosen component switches the main form to the Relocate panel and shows it there.
            if(form.JumpToComponent != null) {
                ((RelocateControl) ((FormMain) GlobalSettings.Instance.GetMainForm).DisplayPanel( "Relocate" )).DisplayComponent( form.JumpToComponent );
            }
        }

        private void tvComponents_RaiseComponentDeletedEvent(object sender, DeleteComponentEventArgs e) {
            // A deletion changes the next free life code for that part, so the displayed one is
            // recomputed.
            Component c = e.Component;

            // current part has changed
            this.RefreshCacheForPart( c.Part );
        }

        private bool tvComponents_OnTimedRefresh() {
            // Timed refreshes redraw through the same path as opening the panel; true is returned
            // to the tree.
            this.OnPanelOpening();
            return true;
        }

        /// <summary>
        /// Handles several hot keys:
        ///   Alt Control I: Import Parts dialog
        ///   Alt Control R: Reset Settings dialog
        ///   Alt Control M: Database Maintenance dialog
        ///   Alt Control D: Database Diagnostics dialog
        /// </summary>
        private void tbPartNumber_KeyDown(object sender, KeyEventArgs e) {
            // Only the import dialog is modal and marks the key handled; the other three dialogs
            // open modeless and the key continues.
            if(e.KeyCode == Keys.I && e.Alt && e.Control) {
                var frmImpParts = new FormImportParts();
                frmImpParts.ShowDialog();
                e.Handled = true;
            } else if(e.KeyCode == Keys.R && e.Alt && e.Control) {
                var frmReset = new FormResetSettings();
                frmReset.Show();
                
            } else if(e.KeyCode == Keys.M && e.Alt && e.Control) {
                var frmDBMaint = new FormDatabaseMaintenance();
                frmDBMaint.Show();
            } else if(e.KeyCode == Keys.D && e.Alt && e.Control) {
                var frmDBMaint = new FormDatabaseDiagnostics();
                frmDBMaint.Show();
            }
        }
        #endregion // DB find, timed refresh, and key handling

        #region lock and unlock location

        private void bnUnlock_Click(object sender, EventArgs e) {
            var location = this.selectLocationControl.SelectedLocation;
            // Unlocks, sets the buttons from the resulting state, then redraws the tree.
            location.Lock( false );

            this.bnLock.Visible = !location.IsLocked;
            this.bnUnlock.Visible = !this.bnLock.Visible;
            this.pbLocked.Visible = false;
            this.OnPanelOpening();
        }

        private void bnLock_Click(object sender, EventArgs e) {
            var location = this.selectLocationControl.SelectedLocation;
            // Locks, sets the buttons from the resulting state, then redraws the tree.
            location.Lock( true );

            this.bnLock.Visible = !location.IsLocked;
            this.bnUnlock.Visible = !this.bnLock.Visible;
            this.pbLocked.Visible = true;
            this.OnPanelOpening();
        }
        #endregion

        #region key management
        private void ComponentEntryControl_KeyDown(object sender, KeyEventArgs e) {
        }
        #endregion

        private void bnFilter_Click(object sender, EventArgs e) {
            // Toggles: an active filter is cleared and the plain icon restored; otherwise the user
            // is asked for a filter (blank allowed), and on OK it is applied with the clear icon
            // shown. Both paths redraw.
            if(this.tvComponents.FilterText != "") {
                this.tvComponents.FilterText = "";
                this.bnFilter.Appearance.Image = Resources.filter ;
                this.OnPanelOpening();
            } else {
                var form = new FormSingleInput( "Filter Parts", "Filter String:", this.tvComponents.FilterText );
                form.AllowBlank = true;
                if(form.ShowDialog() == DialogResult.OK) {
                    this.tvComponents.FilterText = form.InputValue;
                    this.bnFilter.Appearance.Image = Resources.filter_clear ;
                    this.OnPanelOpening();
                }
            }
        }
	}
}
