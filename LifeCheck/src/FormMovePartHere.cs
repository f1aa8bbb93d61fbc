/*
 * Lets the user move instances of one part to whatever is selected in another ComponentTree, the
 * main view, handed in at construction. A part is picked by typing its number or stepping with
 * Next and Previous through a PartListCache, and DisplayPart fills tvComponents with that part's
 * instances, skipping those the OnBeforeComponentAdded filter rejects. Each activation reads the
 * main view's first selected node into _targetLocation and the two read-only boxes. Move walks the
 * selected instances, refuses chassis-bound ones, moves and saves each, removes its node and then
 * refreshes the main view.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win.UltraWinTree;

using CALDARIOCommon;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Moves selected part instances to the location or assembly selected in the main view.
    /// </summary>
    public class FormMovePartHere : ShadedForm
    {
        /// <summary>
        /// The main view's tree; it is read on every activation and again when Move is clicked, and
        /// it is refreshed after a move.
        /// </summary>
        private ComponentTree _parentTree;
        /// <summary>
        /// Set by the Activated handler and read both by the move to a location and by the instance
        /// filter; it stays null until a Location or Component node is seen selected in the main
        /// view.
        /// </summary>
        private Location _targetLocation;

        #region Designer Variables and Methods

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraButton bnPreviousPart;
        private Infragistics.Win.Misc.UltraButton bnNextPart;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.TextBox tbPartNumber;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        /// <summary>
        /// Lists the instances of the part currently shown; its selection enables Move and supplies
        /// the nodes that are moved.
        /// </summary>
        private ComponentTree tvComponents;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton bnCancel;
        /// <summary>
        /// Starts disabled in the designer and is enabled only through the tree's selection-changed
        /// handler or cleared on activation.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton bnOk;
        /// <summary>
        /// Checked by default; when cleared, the form stays open after a move so another part can
        /// be handled against the same target.
        /// </summary>
        private System.Windows.Forms.CheckBox cbCloseFormOnMove;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private System.Windows.Forms.TextBox tbTargetLocation;
        private System.Windows.Forms.TextBox tbParentAssembly;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;

        public FormMovePartHere(ComponentTree parentTree)
        {
            _parentTree = parentTree;

            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMovePartHere));
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.bnPreviousPart = new Infragistics.Win.Misc.UltraButton();
            this.bnNextPart = new Infragistics.Win.Misc.UltraButton();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.tbPartNumber = new System.Windows.Forms.TextBox();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.bnOk = new Infragistics.Win.Misc.UltraButton();
            this.cbCloseFormOnMove = new System.Windows.Forms.CheckBox();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.tbTargetLocation = new System.Windows.Forms.TextBox();
            this.tbParentAssembly = new System.Windows.Forms.TextBox();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.tvComponents = new CALDARIO.LifeCheck.ComponentTree();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvComponents)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BorderColor = System.Drawing.Color.DarkGray;
            this.ultraGroupBox1.Appearance = appearance1;
            this.ultraGroupBox1.Controls.Add(this.bnPreviousPart);
            this.ultraGroupBox1.Controls.Add(this.bnNextPart);
            this.ultraGroupBox1.Controls.Add(this.tbDescription);
            this.ultraGroupBox1.Controls.Add(this.tbPartNumber);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox1.Location = new System.Drawing.Point(12, 96);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(580, 109);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "Select Part";
            // 
            // bnPreviousPart
            // 
            appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.Left_24;
            this.bnPreviousPart.Appearance = appearance2;
            this.bnPreviousPart.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.bnPreviousPart.Location = new System.Drawing.Point(19, 72);
            this.bnPreviousPart.Name = "bnPreviousPart";
            this.bnPreviousPart.Size = new System.Drawing.Size(75, 23);
            this.bnPreviousPart.TabIndex = 4;
            this.bnPreviousPart.Text = "Prev";
            this.bnPreviousPart.Click += new System.EventHandler(this.bnPreviousPart_Click);
            // 
            // bnNextPart
            // 
            appearance3.Image = global::CALDARIO.LifeCheck.Properties.Resources.Right_24;
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Right;
            this.bnNextPart.Appearance = appearance3;
            this.bnNextPart.Location = new System.Drawing.Point(106, 72);
            this.bnNextPart.Name = "bnNextPart";
            this.bnNextPart.Size = new System.Drawing.Size(75, 23);
            this.bnNextPart.TabIndex = 5;
            this.bnNextPart.Text = "Next";
            this.bnNextPart.Click += new System.EventHandler(this.bnNextPart_Click);
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(207, 44);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(354, 20);
            this.tbDescription.TabIndex = 3;
            // 
            // tbPartNumber
            // 
            this.tbPartNumber.Location = new System.Drawing.Point(19, 44);
            this.tbPartNumber.Name = "tbPartNumber";
            this.tbPartNumber.Size = new System.Drawing.Size(162, 20);
            this.tbPartNumber.TabIndex = 1;
            this.tbPartNumber.Leave += new System.EventHandler(this.tbPartNumber_Leave);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(207, 24);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(100, 23);
            this.ultraLabel3.TabIndex = 2;
            this.ultraLabel3.Text = "Description";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(19, 24);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(100, 23);
            this.ultraLabel2.TabIndex = 0;
            this.ultraLabel2.Text = "Part Number";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(12, 220);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(53, 14);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "Instances";
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnCancel.Appearance = appearance4;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(515, 556);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 5;
            this.bnCancel.Text = "&Close";
            this.bnCancel.Click += new System.EventHandler(this.bnCancel_Click);
            // 
            // bnOk
            // 
            this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = resources.GetObject("appearance5.Image");
            this.bnOk.Appearance = appearance5;
            this.bnOk.Enabled = false;
            this.bnOk.Location = new System.Drawing.Point(419, 556);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new System.Drawing.Size(90, 28);
            this.bnOk.TabIndex = 4;
            this.bnOk.Text = "&Move";
            this.bnOk.Click += new System.EventHandler(this.bnOk_Click);
            // 
            // cbCloseFormOnMove
            // 
            this.cbCloseFormOnMove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbCloseFormOnMove.AutoSize = true;
            this.cbCloseFormOnMove.Checked = true;
            this.cbCloseFormOnMove.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCloseFormOnMove.Location = new System.Drawing.Point(12, 562);
            this.cbCloseFormOnMove.Name = "cbCloseFormOnMove";
            this.cbCloseFormOnMove.Size = new System.Drawing.Size(181, 17);
            this.cbCloseFormOnMove.TabIndex = 3;
            this.cbCloseFormOnMove.Text = "Close this form after moving parts";
            this.cbCloseFormOnMove.UseVisualStyleBackColor = true;
            // 
            // ultraLabel4
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel4.Appearance = appearance6;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(12, 26);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(121, 14);
            this.ultraLabel4.TabIndex = 6;
            this.ultraLabel4.Text = "Move Components To : ";
            // 
            // tbTargetLocation
            // 
            this.tbTargetLocation.Location = new System.Drawing.Point(174, 25);
            this.tbTargetLocation.Name = "tbTargetLocation";
            this.tbTargetLocation.ReadOnly = true;
            this.tbTargetLocation.Size = new System.Drawing.Size(399, 20);
            this.tbTargetLocation.TabIndex = 7;
            // 
            // tbParentAssembly
            // 
            this.tbParentAssembly.Location = new System.Drawing.Point(174, 54);
            this.tbParentAssembly.Name = "tbParentAssembly";
            this.tbParentAssembly.ReadOnly = true;
            this.tbParentAssembly.Size = new System.Drawing.Size(399, 20);
            this.tbParentAssembly.TabIndex = 9;
            // 
            // ultraLabel5
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel5.Appearance = appearance7;
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(12, 55);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(96, 14);
            this.ultraLabel5.TabIndex = 8;
            this.ultraLabel5.Text = "Parent Assembly : ";
            // 
            // tvComponents
            // 
            this.tvComponents.AllowComponentRetireOption = false;
            this.tvComponents.AllowDrop = true;
            this.tvComponents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvComponents.AutoScrollHorizontal = Infragistics.Win.DefaultableBoolean.True;
            this.tvComponents.DataOnly = false;
            this.tvComponents.DisplayMode = CALDARIO.LifeCheck.BasicComponentTree.DISPLAYMODE.part;
            this.tvComponents.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.WindowsVista;
            this.tvComponents.HideSelection = false;
            this.tvComponents.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tvComponents.Location = new System.Drawing.Point(13, 243);
            this.tvComponents.Name = "tvComponents";
            this.tvComponents.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.tvComponents.OfflineMode = false;
            _override1.ColumnSetIndex = 0;
            _override1.NodeSpacingBefore = 4;
            _override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended;
            _override1.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnExpand;
            _override1.Sort = Infragistics.Win.UltraWinTree.SortType.Ascending;
            this.tvComponents.Override = _override1;
            this.tvComponents.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
            this.tvComponents.SelectionBehavior = Infragistics.Win.UltraWinTree.SelectionBehavior.Select;
            this.tvComponents.ShowEmptyAssemblies = true;
            this.tvComponents.SimulatedDistance = 0;
            this.tvComponents.Size = new System.Drawing.Size(579, 307);
            this.tvComponents.StatusBar = null;
            this.tvComponents.TabIndex = 2;
            this.tvComponents.TargetChassis = null;
            this.tvComponents.Title = "";
            this.tvComponents.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.OutlookExpress;
            this.tvComponents.OnBeforeComponentAdded += new CALDARIO.LifeCheck.ComponentTree.BeforeComponentAdded(this.tvComponents_OnBeforeComponentAdded);
            this.tvComponents.RaiseSelectionChangedEvent += new System.EventHandler<System.EventArgs>(this.tvComponents_RaiseSelectionChangedEvent);
            // 
            // FormMovePartHere
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 596);
            this.Controls.Add(this.tbParentAssembly);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.tbTargetLocation);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.cbCloseFormOnMove);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOk);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.tvComponents);
            this.Controls.Add(this.ultraGroupBox1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FormMovePartHere";
            this.Text = "Select Part(s) To Move";
            this.Activated += new System.EventHandler(this.FormMovePartHere_Activated);
            this.Load += new System.EventHandler(this.FormMovePartHere_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvComponents)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion

        /// <summary>
        /// Supplies the Next, Previous and number-lookup results; its position is reset on each
        /// Load.
        /// </summary>
        private PartListCache _cachePartsList = new PartListCache();
        /// <summary>
        /// Filled by SetPartNumber and copied to the part number box on Load; an empty value leaves
        /// the box empty.
        /// </summary>
        private String _initialPartNumber = "";

        private void FormMovePartHere_Load(object sender, System.EventArgs e)
        {
            // The cache is reset on each load so Next and Previous start from the beginning of the
            // part list.
            _cachePartsList.Reset();

            // The two column layouts are read from saved settings strings and passed straight to
            // the tree's display setup.
            ColumnLayoutList cll1 = ColumnLayoutList.FromString(Properties.Settings.Default.DefaultPartViewFormColumns);
            ColumnLayoutList cll2 = ColumnLayoutList.FromString(Properties.Settings.Default.PartsViewFormColumns);
            this.tvComponents.InitializeDisplay(BasicComponentTree.DISPLAYMODE.part, cll1, cll2, false, false);

            // Setting the text does not raise Leave, so the instance tree is not filled from this
            // number until the box loses focus or Next or Previous is used.
            this.tbPartNumber.Text = _initialPartNumber;
        }

        /// <summary>
        /// Runs on every activation, so the target follows whatever the user selects in the main
        /// view while this form stays open.
        /// </summary>
        private void FormMovePartHere_Activated(object sender, System.EventArgs e)
        {
            // With nothing selected in the main view there is no target, so Move stays disabled.
            if (this._parentTree.SelectedNodes.Count == 0)
            {
                this.tbTargetLocation.Text = "";
                this.tbParentAssembly.Text = "";
                this.bnOk.Enabled = false;
                return;
            }

            // Only the first selected node in the main view is used as the target; nodes tagged as
            // neither Location nor Component leave the previous target in place.
            UltraTreeNode parentNode = this._parentTree.SelectedNodes[0];
            if (parentNode.Tag is Location)
            {
                _targetLocation = (Location)parentNode.Tag;
                this.tbParentAssembly.Text = "";
                // For a department named Stores and a location named Bin 4 this shows Stores\Bin
                // 4.
                this.tbTargetLocation.Text = "" + _targetLocation.Department.Name + "\\" + _targetLocation.Name;
            }
            else if (parentNode.Tag is Component)
            {
                Component targetComponent = (Component)parentNode.Tag;
                // A parent assembly target still sets the location, taken from the assembly
                // itself, so the locked and same-location filters have a location to compare
                // against.
                _targetLocation = targetComponent.Location;
                // Shows the part number then the life code in brackets, for example ABC-1 [7].
                this.tbParentAssembly.Text = "" + targetComponent.PartNumber + " [" + targetComponent.LifeCode + "]";
                this.tbTargetLocation.Text = "" + _targetLocation.Department.Name + "\\" + _targetLocation.Name;
            }
        }

        /// <summary>
        /// Must be called before the form loads; Load copies the value into the part number box.
        /// </summary>
        public void SetPartNumber(string partNumber)
        {
            _initialPartNumber = partNumber;
        }

        private void tbPartNumber_Leave(object sender, System.EventArgs e)
        {
            // Only a part found in the cache is shown; an unmatched number leaves the description
            // and tree unchanged.
            Part cachedPart = _cachePartsList.FindMatchingPart(this.tbPartNumber.Text);
            if (cachedPart != null)
                DisplayPart(cachedPart);
        }

        private void bnNextPart_Click(object sender, System.EventArgs e)
        {
            // Each click advances the cache's position; a null result means the end was reached
            // and the current display is kept.
            Part nextPart = _cachePartsList.NextPart();
            if (nextPart == null)
            {
                MessageBox.Show("No more parts on file");
                return;
            }
            DisplayPart(nextPart);
        }

        private void bnPreviousPart_Click(object sender, System.EventArgs e)
        {
            // Mirrors Next, stepping backwards; a null result at the start keeps the current
            // display.
            Part previousPart = _cachePartsList.PreviousPart();
            if (previousPart == null)
            {
                MessageBox.Show("No previous parts on file");
                return;
            }
            DisplayPart(previousPart);
        }

        private void DisplayPart(Part part)
        {
            if (part != null)
            {
                this.tbPartNumber.Text = part.PartNumber;
                this.tbDescription.Text = part.Description;
                // Rebuilding the tree runs the OnBeforeComponentAdded filter for each instance, so
                // locked and already-at-target instances drop out here.
                this.tvComponents.RefreshTree(part, null, 0, false, -1);
            }
            else
            {
                this.tbDescription.Text = "";
            }
        }

        protected void RefreshCacheForPart(Part part)
        {
            if (part == null) return;
            part = new Part(part.ID);
        }

        private void tvComponents_RaiseSelectionChangedEvent(object sender, EventArgs e)
        {
            // Move is enabled only while at least one instance is selected.
            this.bnOk.Enabled = (this.tvComponents.SelectedNodes.Count == 0) ? false : true;
        }

        private void bnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void bnOk_Click(object sender, System.EventArgs e)
        {
            // The main view node is read afresh at click time; for a component target this node is
            // used directly, while a location target uses the _targetLocation captured at the last
            // activation.
            UltraTreeNode parentTreeNode = (this._parentTree.SelectedNodes.Count == 0) ? null : this._parentTree.SelectedNodes[0];
            if (parentTreeNode == null)
            {
                MessageBox.Show("No Component was selected in the main view", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The index only advances when a component is skipped; a moved node is removed from
            // the tree, which shifts the next selected node into slot i. Incrementing after a move
            // would skip every other selection.
            for (int i = 0; i < this.tvComponents.SelectedNodes.Count; )
            {
                UltraTreeNode foundTreeNode = this.tvComponents.SelectedNodes[i];
                // The tag is cast with as, so the component is whatever object the tree attached
                // to the node.
                Component thisComponent = foundTreeNode.Tag as Component;

                if (RefuseChassisMove(thisComponent))
                {
                    // A refused component stays selected, so the index must step past it or the
                    // loop would never end.
                    ++i;
                    continue;
                }

                // When a component is selected in the main view the part is linked under it as
                // parent assembly, with no location passed; otherwise it moves to the location
                // captured in the Activated handler.
                if (parentTreeNode.Tag is Component)
                {
                    //Link the selected component to the component selected in the main view
                    Component parentComponent = (Component)parentTreeNode.Tag;
                    // No location is passed here, so where the component ends up follows the
                    // parent assembly rather than _targetLocation.
                    thisComponent.Move(null, parentComponent, false);
                }
                else
                {
                    thisComponent.Move(this._targetLocation, null, false);
                }
                // The move is persisted per component before its node is removed, so a failure
                // part way leaves earlier components already saved.
                thisComponent.Update();

                //Remove this part from the list
                this.tvComponents.Nodes.Remove(foundTreeNode);
            }
            // A component target only needs its own node refreshed; a location target refreshes
            // the whole main tree.
            if (parentTreeNode.Tag is Component)
            {
                // Refreshing is done once after the loop rather than per component, so the main
                // view updates a single time however many instances moved.
                this._parentTree.RefreshComponentNode(parentTreeNode, null);
            }
            else
            {
                this._parentTree.Refresh();
            }
            // The target node is expanded whichever refresh branch ran, so the moved instances can
            // be seen under it.
            parentTreeNode.Expanded = true;

            // When the box is cleared, the form stays open with refused instances still listed and
            // selected.
            if (this.cbCloseFormOnMove.Checked == true)
            {
                this.Close();
            }
        }

        /// <summary>
        /// A component on a chassis is refused, and the user told, when the user lacks chassis
        /// build rights or when direct chassis modification is disabled by setting; the setting
        /// defaults to "N" when absent.
        /// </summary>
        internal static bool RefuseChassisMove(Component component)
        {
            // For example, a component on a chassis with a user who can build chassis and the
            // setting at N is allowed, but the same component with the setting at Y is refused
            // even for that user; off a chassis, nothing is refused.
            if (component.Location.IsChassis && (GlobalSettings.Instance.LoggedInUser.CanBuildChassis == false || GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DisableChassisEditing, "N") == "Y"))
            {
                MessageBox.Show("Cannot move component " + component.PartNumber + " " + component.LifeCode + " as it is currently on a Chassis" +
                    " and you do not have rights to modify a chassis build", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning true makes the Move loop skip this instance and leave it in the tree.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Filters instances offered in the tree: those in a locked location, or already in the
        /// target location, are never listed. Before Activated has set _targetLocation, no
        /// instance is left out as being in the target location.
        /// </summary>
        private bool tvComponents_OnBeforeComponentAdded(Component component)
        {
            // Returning false keeps the instance out of the tree, so it can never be selected for
            // a move.
            Location location = component.Location;

            //Check if the location is locked
            if (location.IsLocked == true)
            {
                return false;
            }

            //Make sure you're not trying to revert to the same location
            if (this._targetLocation != null && location.Id == this._targetLocation.Id)
            {
                return false;
            }

            return true;
        }
    }
}
