/*
 * Shows a centered loading panel over its parent while a caller-supplied action is applied to each
 * node in a list on a thread-pool thread. ProcessNodesAsync makes the control visible, runs
 * ProcessNodes through Task.Run, updates the label from a Progress<int> counter, and hides itself
 * once the work completes. The control needs a Parent before the call, since the parent's width is
 * used for centering.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck.Forms.UserControls
{
    public class TreeNodeProgressControl : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblLoading;

        public string LoadingText
        {
            get { return this.lblLoading.Text; }
            set { this.lblLoading.Text = value; }
        }

        public TreeNodeProgressControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the action on all nodes passed in
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="action"></param>
        public async Task ProcessNodesAsync(List<Infragistics.Win.UltraWinTree.UltraTreeNode> nodes, Action<Infragistics.Win.UltraWinTree.UltraTreeNode> action)
        {
            // Position this control in the middle of the tree view
            this.Left = (this.Parent.Width - this.Width) / 2;
            this.Visible = true;
            this.BringToFront();

            // With an empty list the loop reports nothing, so this text, 0 / 0, stays until the
            // control hides.
            lblLoading.Text = $"0 / {nodes.Count} items processed";

            // Progress<T> posts its callback to the synchronization context captured here, so
            // label updates run on the calling thread rather than the worker.
            var progress = new Progress<int>(value =>
            {
                this.lblLoading.Text = $"{value} / {nodes.Count} items processed";
            });
            await Task.Run(() => ProcessNodes(nodes, action, progress));

            this.Visible = false;
        }

        private void ProcessNodes(List<Infragistics.Win.UltraWinTree.UltraTreeNode> nodes, Action<Infragistics.Win.UltraWinTree.UltraTreeNode> action, IProgress<int> progress)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                action(nodes[i]);

                // Reports the completed count, not the index: for three nodes the values are 1, 2,
                // 3, ending at 3 / 3.
                progress.Report(i + 1);
            }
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblLoading = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Image = global::CALDARIO.LifeCheck.Properties.Resources.loading;
            this.pictureBox1.Location = new System.Drawing.Point(0, 56);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(178, 143);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblLoading
            // 
            this.lblLoading.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLoading.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoading.Location = new System.Drawing.Point(0, 0);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(178, 53);
            this.lblLoading.TabIndex = 1;
            this.lblLoading.Text = "  Loading, \r\nPlease Wait...";
            this.lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LoadingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblLoading);
            this.Controls.Add(this.pictureBox1);
            this.Name = "LoadingControl";
            this.Size = new System.Drawing.Size(178, 199);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
