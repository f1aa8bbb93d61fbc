/*
 * Shows a given component list in a tree in life-display mode and lets the user pass one chosen
 * component to whoever subscribes. The constructor stores the list and simulated distance, then
 * Load sets up the tree's columns from saved settings, hooks the column-change handler and fills
 * the tree. A selection change enables the goto button only when exactly one node is selected, and
 * clicking it raises OnGotoComponent. When the columns change, the new layout is saved to settings
 * and the tree is rebuilt.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using CALDARIOCommon;
using CALDARIO.LifeCheck;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace CALDARIO.LifeCheck.Forms
{
    public class FormDisplayComponents : Form
    {
        public delegate void GotoComponent(Component component);
        ComponentList _components = null;
        /// <summary>
        /// Raised with the Component held in the selected node's Tag.
        /// </summary>
        public event GotoComponent OnGotoComponent;

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraButton bnOk;
        private Infragistics.Win.Misc.UltraButton bnGotoComponent;
        private ComponentTree tvComponents;

        public FormDisplayComponents(ComponentList components, int simulatedDistance = 0)
        {
			InitializeComponent();
            // The tree is not filled here; Load does that with this list.
            _components = components;
            // Set after InitializeComponent because the designer code sets SimulatedDistance to 0
            // and would otherwise overwrite this value.
            tvComponents.SimulatedDistance = simulatedDistance;
        }


        #region Events & Event Handlers
		

		private void FormDisplayComponents_Load(object sender, System.EventArgs e)
		{
			ColumnLayoutList partTreeColumnDefaultLayout = ColumnLayoutList.FromString(Properties.Settings.Default.DefaultPartViewFormColumns);
			ColumnLayoutList ScanSelectComponentDefaultColumns = ColumnLayoutList.FromString(Properties.Settings.Default.ChassisBuilderSelecterColumns);

			// Both column layouts are applied before RefreshTree, so the first fill already uses
			// them.
			tvComponents.InitializeDisplay(BasicComponentTree.DISPLAYMODE.showlife, partTreeColumnDefaultLayout,
				ScanSelectComponentDefaultColumns,
				false, false);

			tvComponents.OnTreeColumnsChanged += this.tvComponents_OnTreeColumnsChanged;

			tvComponents.RefreshTree(_components, true);
		}

		private bool tvComponents_OnTreeColumnsChanged(ColumnLayoutList columns)
		{
			// Column changes are saved at once, then the tree is rebuilt so the new columns
			// appear.
			Properties.Settings.Default.ShowLifeFormColumns = columns.ToString();
			Properties.Settings.Default.Save();
			tvComponents.RefreshTree(_components, true);

			return true; // return true to indicate user wants to save layout.....
		}
		#endregion

		private void tvAvailableComponents_RaiseSelectionChangedEvent(object sender, EventArgs e)
		{
			// Runs on every selection change, so no selection or a multi-selection keeps the goto
			// button disabled.
			bnGotoComponent.Enabled = tvComponents.SelectedNodes.Count == 1;
		}


		private void bnGotoComponent_Click(object sender, EventArgs e)
		{
			// Same rule as the button's enabled state: act only on exactly one selected node.
			if (tvComponents.SelectedNodes.Count != 1)
				return;

			// Direct cast: every selected node's Tag must hold a Component, or this throws
			// InvalidCastException.
			Component comp = (Component)tvComponents.SelectedNodes[0].Tag;
			// With no subscriber the click does nothing, and the dialog stays open either way.
			OnGotoComponent?.Invoke(comp);
		}


		private void bnOk_Click(object sender, EventArgs e)
		{
			// The button's DialogResult only closes the form when it is shown modally, so Close is
			// needed when it is shown modelessly.
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			// The container only exists when the designer has added non-control components.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// The tree is anchored on all four sides, so it resizes with the form while the buttons
		/// stay pinned to the bottom corners.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDisplayComponents));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			this.bnOk = new Infragistics.Win.Misc.UltraButton();
			this.bnGotoComponent = new Infragistics.Win.Misc.UltraButton();
			this.tvComponents = new ComponentTree();
			((System.ComponentModel.ISupportInitialize)(this.tvComponents)).BeginInit();
			this.SuspendLayout();
			// 
			// bnOk
			// 
			this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearance1.Image = resources.GetObject("appearance1.Image");
			this.bnOk.Appearance = appearance1;
			this.bnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bnOk.Location = new System.Drawing.Point(785, 409);
			this.bnOk.Name = "bnOk";
			this.bnOk.Size = new System.Drawing.Size(90, 28);
			this.bnOk.TabIndex = 12;
			this.bnOk.Text = "&Close";
			this.bnOk.Click += new System.EventHandler(this.bnOk_Click);
			// 
			// bnGotoComponent
			// 
			this.bnGotoComponent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
			this.bnGotoComponent.Appearance = appearance2;
			this.bnGotoComponent.Enabled = false;
			this.bnGotoComponent.Location = new System.Drawing.Point(12, 409);
			this.bnGotoComponent.Name = "bnGotoComponent";
			this.bnGotoComponent.Size = new System.Drawing.Size(124, 28);
			this.bnGotoComponent.TabIndex = 16;
			this.bnGotoComponent.Text = "&Goto Component";
			this.bnGotoComponent.Click += new System.EventHandler(this.bnGotoComponent_Click);
			// 
			// tvComponents
			// 
			this.tvComponents.AllowComponentRetireOption = false;
			this.tvComponents.AllowDrop = true;
			this.tvComponents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tvComponents.AutoScrollHorizontal = Infragistics.Win.DefaultableBoolean.True;
			this.tvComponents.DisplayMode = BasicComponentTree.DISPLAYMODE.showlife;
			this.tvComponents.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.WindowsVista;
			this.tvComponents.HideSelection = false;
			this.tvComponents.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.tvComponents.Location = new System.Drawing.Point(12, 21);
			this.tvComponents.Name = "tvComponents";
			this.tvComponents.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
			this.tvComponents.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToLastItem;
			this.tvComponents.ShowEmptyAssemblies = true;
			this.tvComponents.SimulatedDistance = 0;
			this.tvComponents.Size = new System.Drawing.Size(863, 382);
			this.tvComponents.StatusBar = null;
			this.tvComponents.TabIndex = 17;
			this.tvComponents.Title = "";
			this.tvComponents.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.OutlookExpress;
			this.tvComponents.RaiseSelectionChangedEvent += new System.EventHandler<System.EventArgs>(this.tvAvailableComponents_RaiseSelectionChangedEvent);
			// 
			// FormDisplayComponents
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(892, 449);
			this.Controls.Add(this.tvComponents);
			this.Controls.Add(this.bnGotoComponent);
			this.Controls.Add(this.bnOk);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormDisplayComponents";
			this.ShowIcon = false;
			this.Text = "Display Components";
			this.Load += new System.EventHandler(this.FormDisplayComponents_Load);
			((System.ComponentModel.ISupportInitialize)(this.tvComponents)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
    }
}
