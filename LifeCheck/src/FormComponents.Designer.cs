namespace CALDARIO.LifeCheck
{
   partial class FormComponents
   {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 0");
         Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Life Code");
         Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn3 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Department");
         Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn4 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Location");
         Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn5 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Parent Assembly");
         this.bnClose = new Infragistics.Win.Misc.UltraButton();
         this.bnGoto = new Infragistics.Win.Misc.UltraButton();
         this.lvResults = new Infragistics.Win.UltraWinListView.UltraListView();
         ((System.ComponentModel.ISupportInitialize)(this.lvResults)).BeginInit();
         this.SuspendLayout();
         // 
         // bnClose
         // 
         this.bnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
         this.bnClose.Appearance = appearance1;
         this.bnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.bnClose.Location = new System.Drawing.Point(743, 397);
         this.bnClose.Name = "bnClose";
         this.bnClose.Size = new System.Drawing.Size(90, 28);
         this.bnClose.TabIndex = 22;
         this.bnClose.Text = "&Close";
         // 
         // bnGoto
         // 
         this.bnGoto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.Arrow_Down;
         this.bnGoto.Appearance = appearance2;
         this.bnGoto.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.bnGoto.Enabled = false;
         this.bnGoto.Location = new System.Drawing.Point(647, 397);
         this.bnGoto.Name = "bnGoto";
         this.bnGoto.Size = new System.Drawing.Size(90, 28);
         this.bnGoto.TabIndex = 21;
         this.bnGoto.Text = "&Display";
         this.bnGoto.Click += new System.EventHandler(this.bnGoto_Click);
         // 
         // lvResults
         // 
         this.lvResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.lvResults.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
         this.lvResults.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
         this.lvResults.Location = new System.Drawing.Point(12, 27);
         this.lvResults.MainColumn.Text = "Part Number";
         this.lvResults.MainColumn.Width = 100;
         this.lvResults.Name = "lvResults";
         this.lvResults.Size = new System.Drawing.Size(821, 351);
         ultraListViewSubItemColumn1.DataType = typeof(string);
         ultraListViewSubItemColumn1.Key = "SubItemColumn 0";
         ultraListViewSubItemColumn1.Text = "Description";
         ultraListViewSubItemColumn1.Width = 200;
         ultraListViewSubItemColumn2.DataType = typeof(string);
         ultraListViewSubItemColumn2.Key = "Life Code";
         ultraListViewSubItemColumn2.Width = 75;
         ultraListViewSubItemColumn3.Key = "Department";
         ultraListViewSubItemColumn3.Width = 150;
         ultraListViewSubItemColumn4.Key = "Location";
         ultraListViewSubItemColumn4.Width = 150;
         ultraListViewSubItemColumn5.Key = "Parent Assembly";
         this.lvResults.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1,
            ultraListViewSubItemColumn2,
            ultraListViewSubItemColumn3,
            ultraListViewSubItemColumn4,
            ultraListViewSubItemColumn5});
         this.lvResults.TabIndex = 20;
         this.lvResults.Text = "ultraListView1";
         this.lvResults.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
         this.lvResults.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
         this.lvResults.ViewSettingsDetails.FullRowSelect = true;
         this.lvResults.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.lvResults_ItemSelectionChanged);
         // 
         // FormComponents
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(845, 437);
         this.Controls.Add(this.bnClose);
         this.Controls.Add(this.bnGoto);
         this.Controls.Add(this.lvResults);
         this.Name = "FormComponents";
         this.Text = "Matching Components";
         this.Load += new System.EventHandler(this.FormComponents_Load);
         ((System.ComponentModel.ISupportInitialize)(this.lvResults)).EndInit();
         this.ResumeLayout(false);
      }

      private Infragistics.Win.Misc.UltraButton bnClose;
      private Infragistics.Win.Misc.UltraButton bnGoto;
      private Infragistics.Win.UltraWinListView.UltraListView lvResults;
   }
}
