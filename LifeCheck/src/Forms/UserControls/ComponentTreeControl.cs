/*
 * Hosts a ComponentTree docked to fill the control above an UltraStatusBar, and assigns that same
 * status bar to the tree's StatusBar property. Both child controls are exposed through read-only
 * properties so a containing form can configure them after construction.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck.Forms.UserControls
{
    public class ComponentTreeControl : UserControl
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar statusBar;
        private ComponentTree componentTree;

        public ComponentTree ComponentTree
        {
            get
            {
                return componentTree;
            }
        }

        /// <summary>
        /// Returns the same instance the tree was given during InitializeComponent, so the form and
        /// the tree share one bar.
        /// </summary>
        public Infragistics.Win.UltraWinStatusBar.UltraStatusBar StatusBar
        {
            get
            {
                return statusBar;
            }
        }

        public ComponentTreeControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.statusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.componentTree = new ComponentTree();
            ((System.ComponentModel.ISupportInitialize)(this.statusBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.componentTree)).BeginInit();
            this.SuspendLayout();
            // 
            // statusBar
            // 
            this.statusBar.Location = new System.Drawing.Point(0, 612);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(859, 23);
            this.statusBar.TabIndex = 3;
            // 
            // componentTree
            // 
            this.componentTree.AllowComponentRetireOption = false;
            this.componentTree.AllowDrop = true;
            this.componentTree.AutoScrollHorizontal = Infragistics.Win.DefaultableBoolean.False;
            this.componentTree.DisplayMode = ComponentTree.DISPLAYMODE.component;
            this.componentTree.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.WindowsVista;
            this.componentTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.componentTree.HideSelection = false;
            this.componentTree.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.componentTree.Location = new System.Drawing.Point(0, 0);
            this.componentTree.Name = "componentTree";
            this.componentTree.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.componentTree.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
            this.componentTree.ShowEmptyAssemblies = true;
            this.componentTree.SimulatedDistance = 0;
            this.componentTree.Size = new System.Drawing.Size(859, 612);
            this.componentTree.StatusBar = this.statusBar;
            this.componentTree.TabIndex = 4;
            this.componentTree.Title = "";
            this.componentTree.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Standard;
            // 
            // ComponentTreeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.componentTree);
            this.Controls.Add(this.statusBar);
            this.Name = "ComponentTreeControl";
            this.Size = new System.Drawing.Size(859, 635);
            ((System.ComponentModel.ISupportInitialize)(this.statusBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.componentTree)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
