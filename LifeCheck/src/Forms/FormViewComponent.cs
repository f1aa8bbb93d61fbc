/*
 * Shows one component as a tree in a dialog. On load it restores the window size and column layout
 * from the application settings, then fills the tree. Column changes made in the tree are saved to
 * the settings at once and the tree is redrawn. On closing, the current layout and size are copied
 * back into the settings so the next load restores them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck.Forms
{
	/// <summary>
	/// Summary description for FormViewComponent.
	/// </summary>
	public class FormViewComponent : CALDARIO.Common.ShadedForm
	{

		#region Private Variables
		/// <summary>
		/// Set by the constructor and wrapped in a one-item list each time the tree is rebuilt.
		/// </summary>
		private Component _component = null;
		#endregion Private Variables

		#region Windows Components
		private System.ComponentModel.IContainer components;
		private ComponentTree tvComponents;
		private Infragistics.Win.Misc.UltraButton bnCancel;
		#endregion

		#region Constructor/Deinit

		public FormViewComponent(Component component)
		{
			InitializeComponent();
			this._component = component;
		}

		#endregion

		#region Form Events

		private void FormViewComponent_Load(object sender, System.EventArgs e)
		{
			base.Size = CALDARIO.LifeCheck.Properties.Settings.Default.ViewComponentWindowSize;

			// Both layouts are kept as strings in the settings and parsed here; the tree gets the
			// defaults and the user's saved columns side by side.
			ColumnLayoutList DefaultColumns = ColumnLayoutList.FromString(CALDARIO.LifeCheck.Properties.Settings.Default.DefaultViewComponentColumns);
			ColumnLayoutList UserColumns = ColumnLayoutList.FromString(CALDARIO.LifeCheck.Properties.Settings.Default.ViewComponentColumns);

			this.tvComponents.InitializeDisplay(ComponentTree.DISPLAYMODE.showlife, DefaultColumns, UserColumns, false, false);
			this.tvComponents.Title = "View Assembly";
			this.tvComponents.OnTreeColumnsChanged += new ComponentTree.TreeColumnsChanged(tvComponents_OnTreeColumnsChanged);
			DisplayComponent();

		}

		private bool tvComponents_OnTreeColumnsChanged(ColumnLayoutList columns)
		{
			// The new layout is saved right away, and the tree is rebuilt so its rows match the
			// new columns.
			CALDARIO.LifeCheck.Properties.Settings.Default.ViewComponentColumns = columns.ToString();
			CALDARIO.LifeCheck.Properties.Settings.Default.Save();

			DisplayComponent();

			return true;
		}

		private void DisplayComponent()
		{
			// BeginUpdate and EndUpdate stop repaints while the nodes are cleared and refilled, so
			// the user never sees an empty tree.
			tvComponents.BeginUpdate();
			tvComponents.Nodes.Clear();

			ComponentList Components = new ComponentList();
			Components.Add(this._component);

			tvComponents.RefreshTree(Components, true, null);

			tvComponents.EndUpdate();
		}

		/// <summary>
		/// The button's DialogResult of Cancel closes the dialog when it is shown modally, so
		/// nothing is needed here.
		/// </summary>
		private void bnCancel_Click(object sender, System.EventArgs e)
		{
		}

		private void FormViewComponent_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			ColumnLayoutList UserColumns = this.tvComponents.GetLayout();
			CALDARIO.LifeCheck.Properties.Settings.Default.ViewComponentColumns = UserColumns.ToString();
			CALDARIO.LifeCheck.Properties.Settings.Default.ViewComponentWindowSize = base.Size;
		}

		#endregion Form Events

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
			this.bnCancel = new Infragistics.Win.Misc.UltraButton();
			this.tvComponents = new ComponentTree();
			((System.ComponentModel.ISupportInitialize)(this.tvComponents)).BeginInit();
			this.SuspendLayout();
			// 
			// bnCancel
			// 
			this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
			this.bnCancel.Appearance = appearance1;
			this.bnCancel.CausesValidation = false;
			this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bnCancel.Location = new System.Drawing.Point(597, 421);
			this.bnCancel.Name = "bnCancel";
			this.bnCancel.Size = new System.Drawing.Size(75, 28);
			this.bnCancel.TabIndex = 26;
			this.bnCancel.Text = "Close";
			this.bnCancel.Click += new System.EventHandler(this.bnCancel_Click);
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
			this.tvComponents.DisplayMode = ComponentTree.DISPLAYMODE.component;
			this.tvComponents.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.WindowsVista;
			this.tvComponents.HideSelection = false;
			this.tvComponents.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.tvComponents.Location = new System.Drawing.Point(12, 24);
			this.tvComponents.Name = "tvComponents";
			this.tvComponents.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
			this.tvComponents.OfflineMode = false;
			_override1.ColumnSetIndex = 0;
			_override1.NodeSpacingBefore = 4;
			_override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.ExtendedAutoDrag;
			_override1.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnExpand;
			_override1.Sort = Infragistics.Win.UltraWinTree.SortType.Ascending;
			this.tvComponents.Override = _override1;
			this.tvComponents.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
			this.tvComponents.SelectionBehavior = Infragistics.Win.UltraWinTree.SelectionBehavior.OnFirstClick;
			this.tvComponents.ShowEmptyAssemblies = true;
			this.tvComponents.SimulatedDistance = 0;
			this.tvComponents.Size = new System.Drawing.Size(660, 391);
			this.tvComponents.StatusBar = null;
			this.tvComponents.TabIndex = 7;
			this.tvComponents.TargetChassis = null;
			this.tvComponents.Title = "";
			this.tvComponents.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Enhanced;
			// 
			// FormViewComponent
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(684, 461);
			this.Controls.Add(this.bnCancel);
			this.Controls.Add(this.tvComponents);
			this.Name = "FormViewComponent";
			this.Text = "View Component";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormViewComponent_FormClosing);
			this.Load += new System.EventHandler(this.FormViewComponent_Load);
			((System.ComponentModel.ISupportInitialize)(this.tvComponents)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion Component Designer generated code
	}
}
