/*
 * Lets the user create a service sheet or rename an existing one, manage its questions, and see
 * which parts and checks use it. The constructor stores the sheet or null, and Load chooses create
 * or edit mode from that field. In create mode, bnAdd rejects a name that is already in use,
 * stores a new sheet and switches the form to edit mode. Question add, edit and delete either open
 * FormServiceSheetQuestion or call Delete, and then PopulateQuestions reloads the list from
 * storage. OK saves a changed name, and the caller reads the sheet back through GetServiceSheet.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using CALDARIO.Common;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Summary description for FormServiceSheet.
    /// </summary>
    public class FormServiceSheet : ShadedForm
    {
        #region Variables

        /// <summary>
        /// Null means create mode; bnAdd_Click sets it. The Load, TextChanged and question handlers
        /// all test or pass this field.
        /// </summary>
        ServiceSheet _servicesheet = null;

        private System.ComponentModel.IContainer components = null;
        private TextBox tbName;
        private Label label1;
        private Infragistics.Win.Misc.UltraButton bnEditQuestion;
        private Infragistics.Win.Misc.UltraButton bnDeleteQuestion;
        private Infragistics.Win.Misc.UltraButton bnAddQuestion;
        private Label label19;
        private UltraListView lvQuestions;
        private Infragistics.Win.Misc.UltraButton bnAdd;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.Misc.UltraButton bnCancel;
        private Infragistics.Win.Misc.UltraButton bnOK;
        private UltraListView lvUsedByParts;
        private Label label2;

        #endregion

        #region Class Properties
        /// <summary>
        /// Returns the sheet passed in, the one created by Add, or null if none was created.
        /// </summary>
        public ServiceSheet GetServiceSheet
        {
            get { return _servicesheet; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Pass null to create a new sheet, or an existing sheet to edit it.
        /// </summary>
        public FormServiceSheet(ServiceSheet servicesheet)
        {
            // Controls are built before the sheet is stored, but Load reads the field only later,
            // when the form is shown.
            InitializeComponent();

            _servicesheet = servicesheet;
        }

        #endregion

        #region Form Level Event Handlers

        /// <summary>
        /// Wired at the end of InitializeComponent. Setting tbName.Text in edit mode raises
        /// tbName_TextChanged, which enables bnOK for a non-empty name.
        /// </summary>
        private void FormServiceSheet_Load(object sender, EventArgs e)
        {
            // A null sheet means create mode: questions need a stored sheet, so their buttons stay
            // disabled until bnAdd runs.
            if (_servicesheet != null)
            {
                //EDIT EXISTING SERVICE SHEET
                tbName.Text = _servicesheet.Name;

                //Controls
                bnOK.Visible = true;
                // bnAddQuestion keeps its enabled default in edit mode; only the Add-sheet button
                // is hidden.
                bnAdd.Visible = false;
                bnDeleteQuestion.Enabled = bnEditQuestion.Enabled = false;

                //Populate Questions
                PopulateQuestions();
                // The parts list is filled only here, because nothing on this form changes which
                // parts use the sheet.
                PopulateParts();
            }
            else
            {
                //ADD NEW SERVICE SHEET
                bnDeleteQuestion.Enabled = bnEditQuestion.Enabled = bnAddQuestion.Enabled = false;

                //Controls
                bnOK.Visible = false;
                bnAdd.Visible = true;
            }
        }

        #endregion

        #region Private Methods
        private void PopulateQuestions()
        {
            lvQuestions.BeginUpdate();
            // Clearing first lets this run after every add, edit or delete without duplicating
            // rows.
            lvQuestions.Items.Clear();

            // Needs a stored sheet. That is why every path that calls this either follows the edit
            // branch of Load or runs after bnAdd.
            List<ServiceSheetQuestion> sheetquestions = ServiceSheetQuestionList.GetAll(_servicesheet);

            foreach (ServiceSheetQuestion ssq in sheetquestions)
            {
                // Two sub-items, in the same order as the designer's subcategory and text columns;
                // the category goes in the main column.
                UltraListViewSubItem[] subItems = new UltraListViewSubItem[2];

                subItems[0] = new UltraListViewSubItem();
                subItems[0].Value = ssq.SubCategory;

                subItems[1] = new UltraListViewSubItem();
                subItems[1].Value = ssq.Text;

                UltraListViewItem item = new UltraListViewItem(ssq.Category, subItems);
                item.Tag = ssq;

                lvQuestions.Items.Add(item);
            }

            // Pairs with BeginUpdate, so the cleared and refilled list is redrawn once.
            this.lvQuestions.EndUpdate();
        }
        /// <summary>
        /// Called only from Load; unlike PopulateQuestions it does not clear the list first.
        /// </summary>
        private void PopulateParts()
        {
            // The casts on the two nulls select which GetAll overload the call binds to.
            List<ServiceSheetPart> parts = ServiceSheetPartList.GetAll(_servicesheet, (Part)null, (CheckName)null);

            foreach (ServiceSheetPart ssp in parts)
            {
                UltraListViewSubItem[] subItems = new UltraListViewSubItem[2];

                subItems[0] = new UltraListViewSubItem();
                // GetPart and GetCheck are dereferenced directly. Each row shows part number,
                // description and check name, and the designer sorts the list ascending by part
                // number.
                subItems[0].Value = ssp.GetPart.Description;

                subItems[1] = new UltraListViewSubItem();
                subItems[1].Value = ssp.GetCheck.Name;

                UltraListViewItem item = new UltraListViewItem(ssp.GetPart.PartNumber, subItems);
                item.Tag = ssp;


                lvUsedByParts.Items.Add(item);
            }
        }
        #endregion

        #region Control Event Handlers
        /// <summary>
        /// Example: in create mode, typing "A" enables bnAdd and deleting it disables bnAdd again.
        /// After bnAdd runs, the same keystrokes toggle bnOK.
        /// </summary>
        private void tbName_TextChanged(object sender, EventArgs e)
        {
            // An empty name disables whichever of Add or OK is showing.
            if (_servicesheet == null) bnAdd.Enabled = tbName.Text != "";
            else bnOK.Enabled = tbName.Text != "";
        }

        private void lvQuestions_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            // Edit and Delete read SelectedItems[0], so they are enabled only while exactly one
            // item is selected.
            bnEditQuestion.Enabled = bnDeleteQuestion.Enabled = lvQuestions.SelectedItems.Count == 1;
        }

        private void lvQuestions_ItemDoubleClick(object sender, ItemDoubleClickEventArgs e)
        {
            // Tag holds the ServiceSheetQuestion set in PopulateQuestions.
            ServiceSheetQuestion question = (ServiceSheetQuestion)e.Item.Tag;

            FormServiceSheetQuestion formq = new FormServiceSheetQuestion(_servicesheet, question);

            // A result other than OK leaves the list as it was, with no reload.
            if (formq.ShowDialog() == DialogResult.OK)
            {
                PopulateQuestions();
            }
        }

        private void bnAddQuestion_Click(object sender, EventArgs e)
        {
            // Passes null as the question, where the edit paths pass the selected question.
            FormServiceSheetQuestion formq = new FormServiceSheetQuestion(_servicesheet, null);

            if (formq.ShowDialog() == DialogResult.OK)
            {
                PopulateQuestions();
            }
        }

        private void bnEditQuestion_Click(object sender, EventArgs e)
        {
            // The selection handler enables this button only with exactly one item selected, so
            // SelectedItems[0] exists here.
            ServiceSheetQuestion question = (ServiceSheetQuestion)lvQuestions.SelectedItems[0].Tag;
            FormServiceSheetQuestion formq = new FormServiceSheetQuestion(_servicesheet, question);

            if (formq.ShowDialog() == DialogResult.OK)
            {
                PopulateQuestions();
            }
        }

        private void bnDeleteQuestion_Click(object sender, EventArgs e)
        {
            ServiceSheetQuestion question = (ServiceSheetQuestion)lvQuestions.SelectedItems[0].Tag;

            // Only answered questions ask for confirmation, and the default button is No;
            // unanswered questions are deleted at once.
            if (question.HasAnswers() && MessageBox.Show("This Service Sheet Question has been Answered.  Deleting this question will cause any previous answers to be deleted.  Are you sure that you want to do this?", "Confirm Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            // The reload after the delete rebuilds the list from storage, so the deleted row
            // disappears.
            question.Delete();

            PopulateQuestions();
        }

        //Adding New ServiceSheet
        private void bnAdd_Click(object sender, EventArgs e)
        {
            // From here on _servicesheet is non-null, so tbName_TextChanged drives bnOK instead of
            // bnAdd.
            if (ServiceSheetList.GetAll().Find(tbName.Text) != null)
            {
                MessageBox.Show("Service sheet name matches an existing sheet", "Duplicate Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The name is checked before the sheet is built and stored. If the name is a
            // duplicate, _servicesheet stays null and the form stays in create mode.
            _servicesheet = new ServiceSheet(tbName.Text);
            _servicesheet.Add();

            MessageBox.Show("Service Sheet Created - now add questions to the sheet", "Success");

            // Questions can be added now that a stored sheet exists for PopulateQuestions and the
            // question form.
            bnAddQuestion.Enabled = true;
            // The questions list is still empty, so nothing can be selected for edit or delete.
            bnDeleteQuestion.Enabled = bnEditQuestion.Enabled = false;

            bnOK.Visible = true;
            // The sheet is already stored by Add, so Cancel is hidden and the form switches to
            // edit mode.
            bnCancel.Visible = false;
            bnAdd.Visible = false;
        }

        //Ok, updatin the service sheet
        private void bnOK_Click(object sender, EventArgs e)
        {
            // An unchanged name skips both the duplicate check and the update, so the sheet is
            // never reported as a duplicate of itself.
            if (tbName.Text != _servicesheet.Name)
            {
                // The check runs against every stored sheet, including this one, so it must stay
                // inside the name-changed branch.
                if (ServiceSheetList.GetAll().Find(tbName.Text) != null)
                {
                    MessageBox.Show("Service sheet name matches an existing sheet", "Duplicate Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Keeps the modal dialog open so the user can correct the name.
                    this.DialogResult = DialogResult.None;
                    return;
                }

                _servicesheet.Name = tbName.Text;

                // Name is assigned before Update, so the stored record gets the new name.
                _servicesheet.Update();
            }
            // Closes the dialog when it was shown with ShowDialog. bnOK has no DialogResult of its
            // own, so this assignment is what ends the dialog.
            this.DialogResult = DialogResult.OK;
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer container when managed resources are released, then lets the base
        /// form do the same.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and wires every control. bnAdd starts disabled because the name box starts empty.
        /// bnCancel closes the dialog through its DialogResult and needs no Click handler.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new UltraListViewSubItemColumn("subcategory");
            UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new UltraListViewSubItemColumn("text");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormServiceSheet));
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            UltraListViewSubItemColumn ultraListViewSubItemColumn3 = new UltraListViewSubItemColumn("Description");
            UltraListViewSubItemColumn ultraListViewSubItemColumn4 = new UltraListViewSubItemColumn("For Check");
            this.tbName = new TextBox();
            this.label1 = new Label();
            this.bnEditQuestion = new Infragistics.Win.Misc.UltraButton();
            this.bnDeleteQuestion = new Infragistics.Win.Misc.UltraButton();
            this.bnAddQuestion = new Infragistics.Win.Misc.UltraButton();
            this.label19 = new Label();
            this.lvQuestions = new UltraListView();
            this.bnAdd = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.bnOK = new Infragistics.Win.Misc.UltraButton();
            this.lvUsedByParts = new UltraListView();
            this.label2 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.lvQuestions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvUsedByParts)).BeginInit();
            this.SuspendLayout();
            // 
            // tbName
            // 
            this.tbName.Location = new Point(136, 22);
            this.tbName.Name = "tbName";
            this.tbName.Size = new Size(204, 20);
            this.tbName.TabIndex = 3;
            this.tbName.TextChanged += new EventHandler(this.tbName_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new Point(18, 25);
            this.label1.Name = "label1";
            this.label1.Size = new Size(111, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Service Sheet Name :";
            // 
            // bnEditQuestion
            // 
            appearance1.Image = Resources.Edit_16;
            this.bnEditQuestion.Appearance = appearance1;
            this.bnEditQuestion.Location = new Point(590, 120);
            this.bnEditQuestion.Name = "bnEditQuestion";
            this.bnEditQuestion.Size = new Size(75, 30);
            this.bnEditQuestion.TabIndex = 51;
            this.bnEditQuestion.Text = "&Edit";
            this.bnEditQuestion.Click += new EventHandler(this.bnEditQuestion_Click);
            // 
            // bnDeleteQuestion
            // 
            appearance2.Image = Resources.delete16;
            this.bnDeleteQuestion.Appearance = appearance2;
            this.bnDeleteQuestion.Location = new Point(590, 156);
            this.bnDeleteQuestion.Name = "bnDeleteQuestion";
            this.bnDeleteQuestion.Size = new Size(75, 30);
            this.bnDeleteQuestion.TabIndex = 52;
            this.bnDeleteQuestion.Text = "&Delete";
            this.bnDeleteQuestion.Click += new EventHandler(this.bnDeleteQuestion_Click);
            // 
            // bnAddQuestion
            // 
            appearance3.Image = Resources.add16;
            this.bnAddQuestion.Appearance = appearance3;
            this.bnAddQuestion.Location = new Point(590, 84);
            this.bnAddQuestion.Name = "bnAddQuestion";
            this.bnAddQuestion.Size = new Size(75, 30);
            this.bnAddQuestion.TabIndex = 50;
            this.bnAddQuestion.Text = "&Add";
            this.bnAddQuestion.Click += new EventHandler(this.bnAddQuestion_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = Color.Transparent;
            this.label19.Location = new Point(18, 59);
            this.label19.Name = "label19";
            this.label19.Size = new Size(54, 13);
            this.label19.TabIndex = 48;
            this.label19.Text = "Questions";
            // 
            // lvQuestions
            // 
            this.lvQuestions.ItemSettings.HideSelection = false;
            this.lvQuestions.ItemSettings.SelectionType = SelectionType.Single;
            this.lvQuestions.Location = new Point(21, 84);
            appearance4.Image = Resources.checks_48;
            this.lvQuestions.MainColumn.ItemAppearance = appearance4;
            this.lvQuestions.MainColumn.Key = "category";
            this.lvQuestions.MainColumn.Text = "Category";
            this.lvQuestions.MainColumn.Width = 130;
            this.lvQuestions.Name = "lvQuestions";
            this.lvQuestions.Size = new Size(563, 152);
            ultraListViewSubItemColumn1.Key = "subcategory";
            ultraListViewSubItemColumn1.Text = "Sub-Category";
            ultraListViewSubItemColumn1.Width = 130;
            ultraListViewSubItemColumn2.Key = "text";
            ultraListViewSubItemColumn2.Text = "Question Text";
            ultraListViewSubItemColumn2.Width = 300;
            this.lvQuestions.SubItemColumns.AddRange(new UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1,
            ultraListViewSubItemColumn2});
            this.lvQuestions.TabIndex = 53;
            this.lvQuestions.Text = "ultraListView1";
            this.lvQuestions.View = UltraListViewStyle.Details;
            this.lvQuestions.ViewSettingsDetails.FullRowSelect = true;
            this.lvQuestions.ItemDoubleClick += new ItemDoubleClickEventHandler(this.lvQuestions_ItemDoubleClick);
            this.lvQuestions.ItemSelectionChanged += new ItemSelectionChangedEventHandler(this.lvQuestions_ItemSelectionChanged);
            // 
            // bnAdd
            // 
            this.bnAdd.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            appearance5.Image = Resources.add16;
            this.bnAdd.Appearance = appearance5;
            this.bnAdd.Enabled = false;
            this.bnAdd.Location = new Point(346, 18);
            this.bnAdd.Name = "bnAdd";
            this.bnAdd.Size = new Size(75, 28);
            this.bnAdd.TabIndex = 54;
            this.bnAdd.Text = "&Add";
            this.bnAdd.Click += new EventHandler(this.bnAdd_Click);
            // 
            // ultraButton1
            // 
            this.ultraButton1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            appearance6.Image = Resources.importv3_32;
            this.ultraButton1.Appearance = appearance6;
            this.ultraButton1.Location = new Point(21, 447);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new Size(90, 28);
            this.ultraButton1.TabIndex = 57;
            this.ultraButton1.Text = "&Import";
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            appearance7.Image = Resources.Cancel;
            this.bnCancel.Appearance = appearance7;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = DialogResult.Cancel;
            this.bnCancel.Location = new Point(589, 447);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new Size(75, 28);
            this.bnCancel.TabIndex = 59;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnOK
            // 
            this.bnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            appearance8.Image = resources.GetObject("appearance8.Image");
            this.bnOK.Appearance = appearance8;
            this.bnOK.Location = new Point(508, 447);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new Size(75, 28);
            this.bnOK.TabIndex = 58;
            this.bnOK.Text = "&OK";
            this.bnOK.Click += new EventHandler(this.bnOK_Click);
            // 
            // lvUsedByParts
            // 
            this.lvUsedByParts.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.lvUsedByParts.ItemSettings.SelectionType = SelectionType.Single;
            this.lvUsedByParts.Location = new Point(21, 280);
            this.lvUsedByParts.MainColumn.DataType = typeof(string);
            this.lvUsedByParts.MainColumn.Format = "g";
            appearance9.Image = Resources.note_16;
            this.lvUsedByParts.MainColumn.ItemAppearance = appearance9;
            this.lvUsedByParts.MainColumn.Sorting = Sorting.Ascending;
            this.lvUsedByParts.MainColumn.Text = "Part Number";
            this.lvUsedByParts.MainColumn.VisiblePositionInDetailsView = 0;
            this.lvUsedByParts.MainColumn.Width = 80;
            this.lvUsedByParts.Name = "lvUsedByParts";
            this.lvUsedByParts.Size = new Size(563, 150);
            ultraListViewSubItemColumn3.DataType = typeof(string);
            ultraListViewSubItemColumn3.Key = "Description";
            ultraListViewSubItemColumn3.Text = "Description";
            ultraListViewSubItemColumn3.VisiblePositionInDetailsView = 1;
            ultraListViewSubItemColumn3.Width = 120;
            ultraListViewSubItemColumn4.Key = "For Check";
            ultraListViewSubItemColumn4.Text = "For Check";
            ultraListViewSubItemColumn4.VisiblePositionInDetailsView = 2;
            this.lvUsedByParts.SubItemColumns.AddRange(new UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn3,
            ultraListViewSubItemColumn4});
            this.lvUsedByParts.TabIndex = 60;
            this.lvUsedByParts.Text = "ultraListView1";
            this.lvUsedByParts.View = UltraListViewStyle.Details;
            this.lvUsedByParts.ViewSettingsDetails.AutoFitColumns = AutoFitColumns.ResizeAllColumns;
            this.lvUsedByParts.ViewSettingsDetails.ColumnAutoSizeMode = ColumnAutoSizeMode.AllItems;
            this.lvUsedByParts.ViewSettingsDetails.FullRowSelect = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(18, 264);
            this.label2.Name = "label2";
            this.label2.Size = new Size(73, 13);
            this.label2.TabIndex = 61;
            this.label2.Text = "Used by Parts";
            // 
            // FormServiceSheet
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(676, 487);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lvUsedByParts);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.ultraButton1);
            this.Controls.Add(this.bnAdd);
            this.Controls.Add(this.lvQuestions);
            this.Controls.Add(this.bnEditQuestion);
            this.Controls.Add(this.bnDeleteQuestion);
            this.Controls.Add(this.bnAddQuestion);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FormServiceSheet";
            this.Text = "Service Sheet";
            this.Load += new EventHandler(this.FormServiceSheet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lvQuestions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvUsedByParts)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
