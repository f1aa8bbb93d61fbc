/*
 * Shows the stored race series in a list box and lets the user add, edit or delete them. Opening
 * the panel loads the list from RaceSeriesList.GetAll and binds it by Name. Each confirmed add,
 * edit or delete saves the whole list and reloads it from GetAll. Edit and Delete are enabled only
 * while a series is selected.
 */
namespace CALDARIO.LifeCheck
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using CALDARIO.Common;
    using CALDARIO.DataAccess;

    public class RaceSeriesPanel : LifeCheckMainPanel
    {
        /// <summary>
        /// The list bound to lbSeries; it is replaced on every reload, and the add, edit and delete
        /// handlers call Add, Remove and Save on it.
        /// </summary>
        private RaceSeriesList _raceSeries;

        private IContainer components;
        private Label label8;
        private UltraButton bnEditSeries;
        private UltraButton bnDeleteSeries;
        private UltraButton bnAddSeries;
        private ListBox lbSeries;
        private UltraLabel ultraLabel94;

        public RaceSeriesPanel()
        {
            InitializeComponent();
        }

        public override void OnPanelClosing()
        {
        }

        public override void OnPanelOpening()
        {
            Initialise();
        }

        private void Initialise()
        {
            UpdateRaceSeries();
        }

        private void UpdateRaceSeries()
        {
            // Unbinding first, then setting DisplayMember before the new DataSource, makes the
            // reloaded box show each series by its Name property.
            lbSeries.DataSource = null;
            _raceSeries = RaceSeriesList.GetAll();
            lbSeries.DisplayMember = "Name";
            lbSeries.DataSource = _raceSeries;

            // With an empty list nothing is selected, so Edit and Delete stay disabled.
            if (lbSeries.Items.Count != 0)
            {
                lbSeries.SelectedIndex = 0;
            }
        }

        private void lbSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected.
            bnEditSeries.Enabled = bnDeleteSeries.Enabled = !(lbSeries.SelectedIndex == -1);
        }

        private void bnAddSeries_Click(object sender, EventArgs e)
        {
            // The dialog gets no existing series here; on OK its RaceSeries is appended, saved and
            // the box reloaded.
            FormAddRaceSeries dlg = new FormAddRaceSeries(null);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                _raceSeries.Add(dlg.RaceSeries);
                _raceSeries.Save();
                UpdateRaceSeries();
            }
        }

        private void bnEditSeries_Click(object sender, EventArgs e)
        {
            // show Modify race series form
            FormAddRaceSeries dlg = new FormAddRaceSeries((RaceSeries)lbSeries.SelectedItem);
            // On OK nothing is added, only saved, because the selected item already belongs to
            // _raceSeries.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // make sure the list is updated
                _raceSeries.Save();
                UpdateRaceSeries();
            }
        }

        private void bnDeleteSeries_Click(object sender, EventArgs e)
        {
            RaceSeries series = (RaceSeries)lbSeries.SelectedItem;
            // Answering No returns before anything is removed or saved.
            if (MessageBox.Show("Confirm Delete of Race Series '" + series.Name + "' - the database itself will be unaffected!", "Confirm Delete", MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            _raceSeries.Remove(series);
            _raceSeries.Save();
            UpdateRaceSeries();
        }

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
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            this.label8 = new System.Windows.Forms.Label();
            this.bnEditSeries = new Infragistics.Win.Misc.UltraButton();
            this.bnDeleteSeries = new Infragistics.Win.Misc.UltraButton();
            this.bnAddSeries = new Infragistics.Win.Misc.UltraButton();
            this.lbSeries = new System.Windows.Forms.ListBox();
            this.ultraLabel94 = new Infragistics.Win.Misc.UltraLabel();
            this.SuspendLayout();
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(58, 77);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(85, 17);
            this.label8.TabIndex = 32;
            this.label8.Text = "Race Series";
            // 
            // bnEditSeries
            // 
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
            this.bnEditSeries.Appearance = appearance1;
            this.bnEditSeries.Enabled = false;
            this.bnEditSeries.Location = new System.Drawing.Point(265, 139);
            this.bnEditSeries.Name = "bnEditSeries";
            this.bnEditSeries.Size = new System.Drawing.Size(75, 30);
            this.bnEditSeries.TabIndex = 30;
            this.bnEditSeries.Text = "&Edit";
            this.bnEditSeries.Click += new System.EventHandler(this.bnEditSeries_Click);
            // 
            // bnDeleteSeries
            // 
            appearance9.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnDeleteSeries.Appearance = appearance9;
            this.bnDeleteSeries.Enabled = false;
            this.bnDeleteSeries.Location = new System.Drawing.Point(265, 175);
            this.bnDeleteSeries.Name = "bnDeleteSeries";
            this.bnDeleteSeries.Size = new System.Drawing.Size(75, 30);
            this.bnDeleteSeries.TabIndex = 31;
            this.bnDeleteSeries.Text = "&Delete";
            this.bnDeleteSeries.Click += new System.EventHandler(this.bnDeleteSeries_Click);
            // 
            // bnAddSeries
            // 
            appearance10.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnAddSeries.Appearance = appearance10;
            this.bnAddSeries.Location = new System.Drawing.Point(265, 104);
            this.bnAddSeries.Name = "bnAddSeries";
            this.bnAddSeries.Size = new System.Drawing.Size(75, 30);
            this.bnAddSeries.TabIndex = 29;
            this.bnAddSeries.Text = "&Add";
            this.bnAddSeries.Click += new System.EventHandler(this.bnAddSeries_Click);
            // 
            // lbSeries
            // 
            this.lbSeries.HorizontalScrollbar = true;
            this.lbSeries.Location = new System.Drawing.Point(18, 104);
            this.lbSeries.Name = "lbSeries";
            this.lbSeries.Size = new System.Drawing.Size(241, 459);
            this.lbSeries.TabIndex = 28;
            this.lbSeries.SelectedIndexChanged += new System.EventHandler(this.lbSeries_SelectedIndexChanged);
            // 
            // ultraLabel94
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            appearance11.Image = global::CALDARIO.LifeCheck.Properties.Resources.lifecheck_48;
            appearance11.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance11.TextHAlignAsString = "Center";
            appearance11.TextVAlignAsString = "Middle";
            this.ultraLabel94.Appearance = appearance11;
            this.ultraLabel94.AutoSize = true;
            this.ultraLabel94.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel94.ImageSize = new System.Drawing.Size(48, 48);
            this.ultraLabel94.Location = new System.Drawing.Point(7, 5);
            this.ultraLabel94.Name = "ultraLabel94";
            this.ultraLabel94.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ultraLabel94.Size = new System.Drawing.Size(182, 48);
            this.ultraLabel94.TabIndex = 5;
            this.ultraLabel94.Text = "Race Series";
            // 
            // RaceSeriesPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraLabel94);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.bnEditSeries);
            this.Controls.Add(this.bnDeleteSeries);
            this.Controls.Add(this.bnAddSeries);
            this.Controls.Add(this.lbSeries);
            this.Name = "RaceSeriesPanel";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
