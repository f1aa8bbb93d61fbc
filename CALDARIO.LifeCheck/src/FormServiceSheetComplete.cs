/*
 * Shows a service sheet's questions as label and combo box pairs in a scrolling panel. The dialog
 * either collects answers for a component or shows a completed sheet read-only and exports it to
 * an Excel workbook. Which mode applies depends on whether Answers is already set when the form
 * loads: the completed-sheet constructor sets it, while the answering constructor leaves it null
 * until OK is clicked. On load, DisplayServiceSheetToComplete and AddQuestions add controls in a
 * fixed order and give each label an int Tag. The export later walks the controls in that same
 * order and uses the Tags to rebuild headings and question rows. After OK closes the dialog, the
 * caller reads Answers and Notes.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using CALDARIO.Common;
using Infragistics.Documents.Excel;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Dialog for answering a component's service sheet, or viewing and exporting a completed one.
    /// Questions are built at load time as label and combo box pairs in panelQuestions.
    /// </summary>
    public class FormServiceSheetComplete : ShadedForm
    {
        /// <summary>
        /// The sheet whose questions are listed. The completed-sheet constructor takes it from the
        /// completed record, so the question lookup at load works in both modes.
        /// </summary>
        private ServiceSheet _serviceSheet;
        /// <summary>
        /// Read only in the constructor, where its type picks the window title.
        /// </summary>
        private object _forObject;
        private Component _forComponent;
        /// <summary>
        /// Null while answering a new sheet. When set, it supplies the header fields and the name,
        /// date and notes the export writes.
        /// </summary>
        private ServiceSheetCompleted _completedServiceSheet;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox tbPartNumber;
        private System.Windows.Forms.TextBox tbLifeCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbServiceSheet;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.Misc.UltraButton bnOK;
        private System.Windows.Forms.Panel panelQuestions;
        private Infragistics.Win.Misc.UltraButton bnExport;
        private System.Windows.Forms.TextBox tbDistanceRun;
        private System.Windows.Forms.Label lblDistanceRun;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbNotes;
        /// <summary>
        /// Stays in the layout only so that its width decides how wide the question label column
        /// is. Resizing it moves every answer box sideways.
        /// </summary>
        private System.Windows.Forms.ComboBox comboSample;

        /// <summary>
        /// Null until OK is clicked when answering, and set at construction when viewing.
        /// AddQuestions, the combo handler and the OK handler all test it for null to tell the two
        /// modes apart.
        /// </summary>
        public ServiceSheetAnswerList Answers { get; private set; }
        /// <summary>
        /// Reads the text box when called, so it gives what the user typed while answering, or the
        /// stored notes when viewing.
        /// </summary>
        public String Notes { get => tbNotes.Text; }

        /// <summary>
        /// forObject sets the title: a CheckName for a check reset, a Location for a component
        /// move. Anything else keeps the default title.
        /// </summary>
        public FormServiceSheetComplete(ServiceSheet serviceSheet, object forObject, Component forComponent)
        {
            InitializeComponent();
            _serviceSheet = serviceSheet;
            _forObject = forObject;
            _forComponent = forComponent;
            // For example, a DistanceRun of 1200 with units "km" shows "1200 km". The export
            // copies this text as the distance row.
            tbDistanceRun.Text = _forComponent.DistanceRun.ToString() + " " + GlobalSettings.Instance.DistanceUnits;
            // Export stays off in this mode because it reads _completedServiceSheet, which this
            // constructor leaves null.
            bnExport.Enabled = false;

            if (_forObject is CheckName)
            {
                CheckName cn = (CheckName)forObject;
                this.Text = "Service Sheet - for Reset of check '" + cn.Name + "'";
            }
            else if (_forObject is Location)
            {
                Location cn = (Location)forObject;
                this.Text = "Service Sheet - for Component move to/from '" + cn.Name + "'";
            }
        }

        /// <summary>
        /// Opens a completed sheet read-only. Setting Answers disables every combo box, and the
        /// notes box is disabled below.
        /// </summary>
        public FormServiceSheetComplete(ServiceSheetCompleted completedServiceSheet)
        {
            InitializeComponent();
            _completedServiceSheet = completedServiceSheet;
            _serviceSheet = _completedServiceSheet.ServiceSheet;
            _forComponent = _completedServiceSheet.GetComponent;
            // Setting Answers before Load means AddQuestions disables each combo box and fills it
            // as it is created.
            Answers = _completedServiceSheet.Answers;

            // Dodgy hack to get the chassishistory distance at.
            ComponentHistory ch = ComponentHistory.Find(_completedServiceSheet.ComponentHistoryId);
            ChassisHistory cph = ch.ChassisHistory;
            // The description ends with " at " then the distance.
            // Handle it broken to avoid exceptions.
            int idx = cph.Description.IndexOf(" at ");
            if (idx != -1)
            {
                // Index plus 3 keeps the space before the distance, so "Moved at 1200 km" shows "
                // 1200 km". If " at " is absent the box stays empty.
                tbDistanceRun.Text = cph.Description.Substring(idx + 3);
            }

            tbNotes.Text = _completedServiceSheet.Notes;
            // The notes box is disabled so stored notes cannot be edited. The question combo boxes
            // are disabled separately in AddQuestions.
            tbNotes.Enabled = false;
        }

        /// <summary>
        /// Controls are built at Load, after either constructor has set its fields and the panel
        /// has its design width.
        /// </summary>
        private void FormServiceSheetComplete_Load(object sender, EventArgs e)
        {
            DisplayServiceSheetToComplete();
        }

        /// <summary>
        /// Adds categories, then their sub categories, then the questions with no sub category, and
        /// last the questions with no category. The export depends on this order.
        /// </summary>
        private void DisplayServiceSheetToComplete()
        {
            // A null completed sheet means answering mode, so the header comes from the live sheet
            // and component. Otherwise it comes from the name and component stored with the
            // completed record.
            if (_completedServiceSheet == null)
            {
                tbServiceSheet.Text = _serviceSheet.Name;
                tbPartNumber.Text = _forComponent.PartNumber;
                tbLifeCode.Text = _forComponent.LifeCode;
            }
            else
            {
                tbServiceSheet.Text = _completedServiceSheet.ServiceSheetName;
                tbPartNumber.Text = _completedServiceSheet.GetComponent.PartNumber;
                tbLifeCode.Text = _completedServiceSheet.GetComponent.LifeCode;
            }

            int xPos = 12;
            // yPos is the running top edge. It is passed by ref to AddQuestions so each group
            // continues below the last control added.
            int yPos = 25;

            ServiceSheetQuestionList questionsList;
            // The question list is fetched once. Categories, SubCategories and GetQuestions then
            // split it into the groups shown below.
            ServiceSheetQuestionList completeQuestionsList = ServiceSheetQuestionList.GetAll(_serviceSheet);

            // Use a grow label to display the Category and SubCategory to get text wrapping.
            foreach (string cat in completeQuestionsList.Categories())
            {
                // Display category header.
                GrowLabel label = new GrowLabel();
                label.AutoSize = true;
                label.BackColor = Color.Transparent;
                label.Location = new System.Drawing.Point(xPos, yPos);
                label.Name = "lblCategory_" + cat;
                label.Anchor = AnchorStyles.Left | AnchorStyles.Top;
                label.Text = cat;
                label.Font = new Font(label.Font, FontStyle.Bold);
                // Just to make life easier save bold if sub category and category.
                label.Tag = 0;

                panelQuestions.Controls.Add(label);
                yPos += label.Height + 10;

                // Display sub categories
                foreach (string subCat in completeQuestionsList.SubCategories(cat))
                {
                    label = new GrowLabel();
                    label.AutoSize = true;
                    label.BackColor = Color.Transparent;
                    label.Location = new System.Drawing.Point(xPos, yPos);
                    label.Name = "lblSubCategory_" + subCat;
                    label.Anchor = AnchorStyles.Left | AnchorStyles.Top;
                    label.Text = subCat;
                    label.Font = new Font(label.Font, FontStyle.Bold);

                    panelQuestions.Controls.Add(label);
                    yPos += label.Height + 10;

                    // Tag 1 marks a sub category for the export.
                    label.Tag = 1;
                    // Now all the questions that belong to this category.
                    questionsList = completeQuestionsList.GetQuestions(cat, subCat);
                    AddQuestions(questionsList, ref yPos);
                }

                // And the ones without a subcategory.
                questionsList = completeQuestionsList.GetQuestions(cat, "");
                AddQuestions(questionsList, ref yPos);
            }

            // Finally any without a categry at all.
            questionsList = completeQuestionsList.GetQuestions("", "");
            AddQuestions(questionsList, ref yPos);
        }

        /// <summary>
        /// For each question, adds its label and then its combo box, in that order, and moves
        /// labelY past the pair. The export pairs each question label with the control that comes
        /// right after it.
        /// </summary>
        private void AddQuestions(ServiceSheetQuestionList questions, ref int labelY)
        {
            int xPos = 12;
            // The hidden comboSample only supplies a width for this layout. At design sizes this
            // gives 636 - 138 - 30 = 468, so the boxes start at 12 + 468 + 5 = 485.
            int labelWidth = panelQuestions.Width - comboSample.Width - 30;

            int dropDownXPos = xPos + labelWidth + 5;

            foreach (ServiceSheetQuestion qs in questions)
            {
                GrowLabel label = new GrowLabel();
                label.AutoSize = true;
                label.BackColor = Color.Transparent;
                label.Location = new System.Drawing.Point(xPos, labelY);
                label.Name = "lblQuestion_" + qs.Id.ToString();
                label.Text = qs.Text;
                label.Anchor = AnchorStyles.Left | AnchorStyles.Top;
                // A maximum height of 0 leaves the height unlimited, so long questions wrap within
                // the width.
                label.MaximumSize = new Size(labelWidth, 0);

                // The export treats any label tagged neither 0 nor 1 as a question and reads the
                // next control as its answer.
                label.Tag = 2;
                panelQuestions.Controls.Add(label);

                ComboBox box = new ComboBox();
                box.AutoSize = true;
                box.Items.AddRange(
                    new object[] { "<Select>", "OK", "Not OK", "N/A" });
                box.SelectedIndex = 0;
                // DropDownList stops typing, so the box text is always one of the four items. The
                // OK handler stores that text as the answer.
                box.DropDownStyle = ComboBoxStyle.DropDownList;
                // The handler is attached after the placeholder is selected, so building the list
                // does not fire it. For a completed sheet the SelectedIndex set below does fire
                // it, and because Answers is set that enables OK.
                box.SelectedIndexChanged += new System.EventHandler(this.Combobox_SelectedIndexChanged);
                // The OK handler uses the Tag to pair each answer with its question.
                box.Tag = qs;
                box.Location = new System.Drawing.Point(dropDownXPos, labelY);
                box.Width = 100;
                box.Anchor = AnchorStyles.Left | AnchorStyles.Top;
                box.Name = "cbCombo_" + qs.Id.ToString();
                panelQuestions.Controls.Add(box);

                // Advance by whichever is taller, label or box, plus a 10 pixel gap.
                labelY += (label.Height + 10 > box.Height + 10) ? label.Height + 10 : box.Height + 10;

                if (Answers != null)
                {
                    // Completed sheet, so fill in the blanks.
                    box.Enabled = false;
                    // When no stored answer matches the question, the box keeps "<Select>".
                    ServiceSheetAnswer ans = Answers.Find(qs);
                    if (ans != null)
                    {
                        // Answers are stored as the combo item text. Text that matches no item
                        // leaves "<Select>" showing.
                        int idx = box.FindStringExact(ans.Answer);
                        if (idx != -1)
                        {
                            box.SelectedIndex = idx;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on every selection change and rescans all boxes in the panel, so OK reflects the
        /// state of the whole sheet after each change.
        /// </summary>
        private void Combobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Answers is null only while answering a new sheet. A completed sheet is read-only, so
            // unanswered boxes never keep OK disabled.
            bool enabled = true;
            // Make sure every drop down as beed changed before enabling the OK button.
            if (Answers == null)
            {
                foreach (Control ctrl in panelQuestions.Controls)
                {
                    if (ctrl is ComboBox)
                    {
                        // Index 0 is the "<Select>" placeholder and -1 means no selection, so both
                        // count as unanswered.
                        if (((ComboBox)ctrl).SelectedIndex <= 0)
                        {
                            enabled = false;
                            break;
                        }
                    }
                }
            }
            // OK starts disabled in the designer, so while answering it stays off until every box
            // has a real answer.
            bnOK.Enabled = enabled;
        }

        /// <summary>
        /// bnOK has DialogResult OK set, so the dialog closes after this handler returns. Answers
        /// is therefore complete before ShowDialog hands control back.
        /// </summary>
        private void bnOK_Click(object sender, EventArgs e)
        {
            // Answers are built only for a new sheet, one per combo box, from the item text. OK's
            // DialogResult then closes the dialog. A completed sheet keeps the answers it was
            // opened with.
            if (Answers == null)
            {
                Answers = new ServiceSheetAnswerList();
                foreach (Control ctrl in panelQuestions.Controls)
                {
                    if (ctrl is ComboBox)
                    {
                        ComboBox box = (ComboBox)ctrl;
                        ServiceSheetQuestion q = (ServiceSheetQuestion)box.Tag;
                        // box.Text is the chosen item text, for example "Not OK". This is the same
                        // text AddQuestions later matches with FindStringExact when a completed
                        // sheet is shown.
                        ServiceSheetAnswer ans = new ServiceSheetAnswer(null, q, box.Text, "");
                        Answers.Add(ans);
                    }
                }
            }
        }

        private void bnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            // This reads _completedServiceSheet, so export works only when the dialog was opened
            // with the completed-sheet constructor.
            dialog.FileName = string.Format("servicesheet_{0}_{1}.xlsx", _forComponent.ToString(), _completedServiceSheet.Date.ToString("yyyy-MM-dd"));
            dialog.Filter = "All Excel Files(*.xls; *.xlsx)| *.xls; *.xlsx";
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            string fileName = dialog.FileName;

            Workbook excelWorkbook = new Workbook(WorkbookFormat.Excel2007);
            Worksheet excelWorksheet = excelWorkbook.Worksheets.Add("Sheet1");

            // Row 0 is left blank.
            int rowNum = 1;
            string heading = string.Format("{0} - LifeCheck Component Lifing System",
                GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.Heading, ""));
            AddHeading(excelWorksheet.Rows[rowNum++].Cells[0], heading);
            AddHeading(excelWorksheet.Rows[rowNum++].Cells[0], "Component Service Sheet Report");
            rowNum++;
            AddSubheading(excelWorksheet.Rows[rowNum++].Cells[0],
                string.Format("Printed at {0} on {1} by {2}",
                DateTime.Now.ToString("hh:mm"), DateTime.Now.ToShortDateString(), GlobalSettings.Instance.LoggedInDepartment?.Name ?? "-"));
            AddProperty(excelWorksheet.Rows[rowNum++], "Service Sheet", _completedServiceSheet.ServiceSheetName);
            AddProperty(excelWorksheet.Rows[rowNum++], "Part Number", _forComponent.PartNumber);
            AddProperty(excelWorksheet.Rows[rowNum++], "Description", _forComponent.Description);
            AddProperty(excelWorksheet.Rows[rowNum++], "Life Code", _forComponent.LifeCode);
            AddProperty(excelWorksheet.Rows[rowNum++], "For", this.Text);
            AddProperty(excelWorksheet.Rows[rowNum++], "On Date ", _completedServiceSheet.Date.ToShortDateString());
            // In view mode this text is the part of the chassis history description cut out by the
            // constructor, not the component's current distance.
            AddProperty(excelWorksheet.Rows[rowNum++], "At Distance Run ", tbDistanceRun.Text);
            AddProperty(excelWorksheet.Rows[rowNum++], "Notes", _completedServiceSheet.Notes);

            // Now loop through the form controls displaying the headings and the questions and answers.
            for (int i = 0; i < panelQuestions.Controls.Count; i++)
            {
                Control ctrl = panelQuestions.Controls[i];
                if (ctrl is GrowLabel)
                {
                    GrowLabel lbl = (GrowLabel)ctrl;
                    // Heading ?
                    if ((int)lbl.Tag == 0)
                    {
                        // Leaves one blank row before each category heading to separate groups.
                        rowNum++;
                        AddHeading(excelWorksheet.Rows[rowNum++].Cells[0], lbl.Text);
                    }
                    // Sub Heading ?
                    else if ((int)lbl.Tag == 1)
                    {
                        AddSubheading(excelWorksheet.Rows[rowNum++].Cells[0], lbl.Text);
                    }
                    else
                    {
                        // Relies on AddQuestions adding each question label directly before its
                        // combo box. Any other control placed between them breaks this cast or
                        // pairs a question with the wrong answer.
                        ComboBox box = (ComboBox)panelQuestions.Controls[i + 1];
                        // Writes the question text in column A and the chosen answer text in
                        // column B.
                        AddProperty(excelWorksheet.Rows[rowNum++], lbl.Text, box.Text);
                    }
                }
            }

            // Only the save is guarded. An error there shows a message and skips the success
            // notice.
            try
            {
                excelWorkbook.Save(fileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to export the Service Sheet, the error was " + ex.Message, "Export Failed", MessageBoxButtons.OK);
                return;
            }

            MessageBox.Show("Data successfully exported", "Success");
        }

        private void AddHeading(WorksheetCell cell, string text)
        {
            cell.Value = text;
            cell.CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
            cell.CellFormat.Font.Name = "Microsoft Sans Serif";
            // Font height is in twips, so 240 is 12 point.
            cell.CellFormat.Font.Height = 240;
        }
        private void AddSubheading(WorksheetCell cell, string text)
        {
            cell.Value = text;
            cell.CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
            cell.CellFormat.Font.Name = "Microsoft Sans Serif";
            // 200 twips is 10 point.
            cell.CellFormat.Font.Height = 200;
        }
        private void AddText(WorksheetCell cell, string text)
        {
            cell.Value = text;
        }

        /// <summary>
        /// Writes one label and value row: heading text in column A and value in column B.
        /// </summary>
        private void AddProperty(WorksheetRow row, string heading, string text)
        {
            AddText(row.Cells[0], heading);
            AddText(row.Cells[1], text);
        }

        /// <summary>
        /// The labels and combo boxes built at load are children of panelQuestions, so base.Dispose
        /// releases them along with the panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout. OK starts disabled and returns DialogResult.OK, the question
        /// panel scrolls when its contents go past its height, and comboSample is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormServiceSheetComplete));
            this.tbPartNumber = new System.Windows.Forms.TextBox();
            this.tbLifeCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbServiceSheet = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.bnOK = new Infragistics.Win.Misc.UltraButton();
            this.panelQuestions = new System.Windows.Forms.Panel();
            this.bnExport = new Infragistics.Win.Misc.UltraButton();
            this.tbDistanceRun = new System.Windows.Forms.TextBox();
            this.lblDistanceRun = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbNotes = new System.Windows.Forms.TextBox();
            this.comboSample = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            //
            // tbPartNumber
            //
            this.tbPartNumber.Enabled = false;
            this.tbPartNumber.Location = new System.Drawing.Point(98, 16);
            this.tbPartNumber.Name = "tbPartNumber";
            this.tbPartNumber.Size = new System.Drawing.Size(183, 20);
            this.tbPartNumber.TabIndex = 5;
            this.tbPartNumber.Text = "12345678901234567890";
            //
            // tbLifeCode
            //
            this.tbLifeCode.Enabled = false;
            this.tbLifeCode.Location = new System.Drawing.Point(389, 16);
            this.tbLifeCode.Name = "tbLifeCode";
            this.tbLifeCode.Size = new System.Drawing.Size(174, 20);
            this.tbLifeCode.TabIndex = 7;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Part No :";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(315, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Life Code :";
            //
            // tbServiceSheet
            //
            this.tbServiceSheet.Enabled = false;
            this.tbServiceSheet.Location = new System.Drawing.Point(98, 42);
            this.tbServiceSheet.Name = "tbServiceSheet";
            this.tbServiceSheet.Size = new System.Drawing.Size(183, 20);
            this.tbServiceSheet.TabIndex = 9;
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Service Sheet :";
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(240, 83);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(155, 16);
            this.label5.TabIndex = 12;
            this.label5.Text = "Service Sheet Questions";
            //
            // bnOK
            //
            this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = resources.GetObject("appearance1.Image");
            this.bnOK.Appearance = appearance1;
            this.bnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOK.Enabled = false;
            this.bnOK.Location = new System.Drawing.Point(561, 581);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(90, 28);
            this.bnOK.TabIndex = 42;
            this.bnOK.Text = "&OK";
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            //
            // panelQuestions
            //
            this.panelQuestions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelQuestions.AutoScroll = true;
            this.panelQuestions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelQuestions.Location = new System.Drawing.Point(15, 102);
            this.panelQuestions.Name = "panelQuestions";
            this.panelQuestions.Size = new System.Drawing.Size(636, 358);
            this.panelQuestions.TabIndex = 45;
            //
            // bnExport
            //
            this.bnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnExport.Location = new System.Drawing.Point(15, 581);
            this.bnExport.Name = "bnExport";
            this.bnExport.Size = new System.Drawing.Size(90, 28);
            this.bnExport.TabIndex = 46;
            this.bnExport.Text = "&Export...";
            this.bnExport.Click += new System.EventHandler(this.bnExport_Click);
            //
            // tbDistanceRun
            //
            this.tbDistanceRun.Enabled = false;
            this.tbDistanceRun.Location = new System.Drawing.Point(389, 42);
            this.tbDistanceRun.Name = "tbDistanceRun";
            this.tbDistanceRun.Size = new System.Drawing.Size(183, 20);
            this.tbDistanceRun.TabIndex = 48;
            //
            // lblDistanceRun
            //
            this.lblDistanceRun.AutoSize = true;
            this.lblDistanceRun.BackColor = System.Drawing.Color.Transparent;
            this.lblDistanceRun.Location = new System.Drawing.Point(315, 45);
            this.lblDistanceRun.Name = "lblDistanceRun";
            this.lblDistanceRun.Size = new System.Drawing.Size(55, 13);
            this.lblDistanceRun.TabIndex = 47;
            this.lblDistanceRun.Text = "Distance :";
            //
            // label6
            //
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(12, 479);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 13);
            this.label6.TabIndex = 49;
            this.label6.Text = "Notes";
            //
            // tbNotes
            //
            this.tbNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNotes.Location = new System.Drawing.Point(15, 495);
            this.tbNotes.Multiline = true;
            this.tbNotes.Name = "tbNotes";
            this.tbNotes.Size = new System.Drawing.Size(636, 69);
            this.tbNotes.TabIndex = 50;
            //
            // comboSample
            //
            this.comboSample.FormattingEnabled = true;
            this.comboSample.Location = new System.Drawing.Point(160, 585);
            this.comboSample.Name = "comboSample";
            this.comboSample.Size = new System.Drawing.Size(138, 21);
            this.comboSample.TabIndex = 51;
            this.comboSample.Text = "NOT VISIBLE";
            this.comboSample.Visible = false;
            //
            // FormServiceSheetComplete
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 621);
            this.Controls.Add(this.comboSample);
            this.Controls.Add(this.tbNotes);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbDistanceRun);
            this.Controls.Add(this.lblDistanceRun);
            this.Controls.Add(this.bnExport);
            this.Controls.Add(this.panelQuestions);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbServiceSheet);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbPartNumber);
            this.Controls.Add(this.tbLifeCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Name = "FormServiceSheetComplete";
            this.Text = "Service Sheet";
            this.Load += new System.EventHandler(this.FormServiceSheetComplete_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
