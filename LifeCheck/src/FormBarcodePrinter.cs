/*
 * Shows a dialog where the user picks which barcode groups to print, then prints them as Code128
 * images with text labels through a PrintDocument. The groups are fixed action codes, department
 * and location codes, chassis and quarantine locations. The print controller calls
 * printDocument_PrintPage once per page, and it runs each checked group in a fixed order. Each
 * Print* method draws at the shared cursor _yPos and returns false when the cursor reaches _maxY.
 * The handler then asks for another page, and per-group resume indexes and "printed" flags carry
 * progress into the next call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using GenCode128;

using CALDARIO.Common;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Summary description for FormBarcodePrinter.
    /// </summary>
    public class FormBarcodePrinter : ShadedForm
    {
        /// <summary>
        /// Separator that splits the selected-locations text into "department\location" entries
        /// when the user has chosen specific locations.
        /// </summary>
        private static char DELIMITER = ';';

        /// <summary>
        /// Layout values in page units: TitleDepth is the gap from a label down to its barcode, and
        /// LineDepth is the height of one label-plus-barcode row. The x values set a left and a
        /// right column, with each label 40 units to the right of its barcode (90 vs 50, 440 vs
        /// 400).
        /// </summary>
        private static int TitleDepth = 20;
        private static int LineDepth = 60;
        private static int TitleStart = 250;
        private static int leftTitleStart = 90;
        private static int rightTitleStart = 440;
        private static int leftImageStart = 50;
        private static int rightImageStart = 400;
        private static int TopOfPage = 50;

        /// <summary>
        /// Drawing cursor shared by all Print* methods; each draws at it and moves it down. _maxY
        /// is the page-full limit they compare it against, set at the start of every page.
        /// </summary>
        private int _yPos = TopOfPage;
        private int _maxY;
        /// <summary>
        /// Each "printed" flag is set once its group has fully finished, so later pages skip that
        /// group.
        /// </summary>
        private bool _actionsPrinted;

        private bool _locationsPrinted;
        /// <summary>
        /// Department data and the flattened "department\location" name list are built lazily on
        /// the first page that reaches this group; a null _locationNames means "not started yet".
        /// </summary>
        private Departments _departments;
        private List<string> _locationNames;
        /// <summary>
        /// Resume point across pages: the index of the name entry and of the location within that
        /// entry where drawing stopped.
        /// </summary>
        private int _lastLocationIndex = 0;
        private int _lastSubLocationIndex = 0;
        /// <summary>
        /// Filled by the selection dialog; null or empty means every location of every department
        /// is printed.
        /// </summary>
        private List<int> _selectedLocationIds;

        private bool _chassisPrinted;
        private LocationList _listChassis;
        /// <summary>
        /// Index of the next chassis to draw when printing continues on a new page.
        /// </summary>
        private int _lastChassisIndex = 0;

        private bool _quarantinePrinted;
        private LocationList _listQuarantineLocations;
        /// <summary>
        /// Index of the next quarantine location to draw when printing continues on a new page.
        /// </summary>
        private int _lastQuarantineLocationIndex = 0;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        protected Panel _headerPanel;
        private UltraPictureBox ultraPictureBox;
        protected Label _subtitleLabel;
        private CheckBox cbActions;
        private CheckBox cbDepartments;
        private Panel panelDepartments;
        private UltraButton bnLocationSelect;
        private Label label1;
        private TextBox tbSelectedLocations;
        private UltraButton bnCancel;
        private UltraButton bnOK;
        private Label label2;
        private System.Drawing.Printing.PrintDocument printDocument;
        private PrintPreviewDialog printPreviewDialog;
        private CheckBox cbChassis;
        private CheckBox cbQuarantine;

        public FormBarcodePrinter()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void cbDepartments_CheckedChanged(object sender, EventArgs e)
        {
            // The location selection only affects department printing, so its controls are
            // disabled while that group is unchecked.
            panelDepartments.Enabled = cbDepartments.Checked;
        }

        private void bnLocationSelect_Click(object sender, EventArgs e)
        {
            FormSelectLocations form = new FormSelectLocations(tbSelectedLocations.Text, false, false);
            if (form.ShowDialog() == DialogResult.OK)
            {
                // The dialog returns display text and id list together. The text is what
                // PrintDepartmentCodes later parses; the ids only decide whether everything or a
                // subset is printed.
                string locations;
                (locations, _selectedLocationIds) = form.SelectedItems();
                tbSelectedLocations.Text = locations;
            }
        }

        private void bnOK_Click(object sender, EventArgs e)
        {
            // Raises PrintPage repeatedly until the handler leaves HasMorePages false.
            printDocument.Print();
        }

        private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The cursor restarts at the top margin on every page, and the page-full limit is
            // refreshed from the margin bounds.
            this._yPos = e.MarginBounds.Top;
            this._maxY = e.MarginBounds.Height;

            // The page's Graphics belongs to the print controller, which ends the page on it.
            Graphics graphics = e.Graphics;
            {
                // Groups run in the order actions, departments, chassis, quarantine. A finished
                // group is skipped, so a continuation page resumes with the group that ran out of
                // room. PrintActionBarCodes always returns true and has no page-full check, so it
                // never causes a page break.
                if (cbActions.Checked && !_actionsPrinted)
                {
                    PrintActionBarCodes(graphics);
                    _actionsPrinted = true;
                }

                if (cbDepartments.Checked && !_locationsPrinted)
                {
                    // Returning with HasMorePages set makes the controller call this handler again
                    // for a new page; the group's saved index lets it continue where it stopped,
                    // and the groups after it wait.
                    if (!PrintDepartmentCodes(graphics))
                    {
                        _yPos = TopOfPage;
                        e.HasMorePages = true;
                        return;
                    }

                    _locationsPrinted = true;
                }

                if (cbChassis.Checked && !_chassisPrinted)
                {
                    if (!PrintChassisCodes(graphics))
                    {
                        _yPos = TopOfPage;
                        e.HasMorePages = true;
                        return;
                    }

                    _chassisPrinted = true;
                }

                if (cbQuarantine.Checked && !_quarantinePrinted)
                {
                    if (!PrintQuarantineCodes(graphics))
                    {
                        _yPos = TopOfPage;
                        e.HasMorePages = true;
                        return;
                    }

                    _quarantinePrinted = true;
                }
            }
        }

        private void bnPrintPreview_Click(object sender, EventArgs e)
        {            
            // Preview renders through the same PrintPage handler, so it goes through the same
            // progress fields and flags.
            printPreviewDialog.Document = printDocument;
            printPreviewDialog.WindowState = FormWindowState.Normal;
            printPreviewDialog.ShowDialog();
        }

        /// <summary>
        /// Draws five fixed action barcodes in two columns (rows of two, two and one), each with
        /// its label TitleDepth above it. The cursor advances 50 after the title, 80 per full row,
        /// 20 for the last label and 62 at the end, 292 in total.
        /// </summary>
        private bool PrintActionBarCodes(Graphics graphics)
        {
            using (Font boldUnderlineFont = new Font("Arial", 16, FontStyle.Bold | FontStyle.Underline))
            {
                graphics.DrawString("LifeCheck Actions", boldUnderlineFont, Brushes.Black, TitleStart, _yPos);
            }
            _yPos += 50;

            using (Font largeBoldFont = new Font("Arial", 12, FontStyle.Bold))
            {
                graphics.DrawString("Add Component(s)", largeBoldFont, Brushes.Black, leftTitleStart, _yPos);
                graphics.DrawString("Service Component(s)", largeBoldFont, Brushes.Black, rightTitleStart, _yPos);
                _yPos += TitleDepth;

                // Every barcode in this form is built with the same two extra arguments, so all of
                // them render alike.
                Image image = Code128Rendering.MakeBarcodeImage("A>addcp", 2, true);
                graphics.DrawImage(image, leftImageStart, _yPos);

                image = Code128Rendering.MakeBarcodeImage("A>svccp", 2, true);
                graphics.DrawImage(image, rightImageStart, _yPos);
                _yPos += LineDepth;

                graphics.DrawString("Display Component", largeBoldFont, Brushes.Black, leftTitleStart, _yPos);
                graphics.DrawString("Move Component(s)", largeBoldFont, Brushes.Black, rightTitleStart, _yPos);
                _yPos += TitleDepth;

                image = Code128Rendering.MakeBarcodeImage("A>depcp", 2, true);
                graphics.DrawImage(image, leftImageStart, _yPos);

                image = Code128Rendering.MakeBarcodeImage("A>movcp", 2, true);
                graphics.DrawImage(image, rightImageStart, _yPos);
                _yPos += LineDepth;

                graphics.DrawString("Complete Action", largeBoldFont, Brushes.Black, leftTitleStart, _yPos);
                _yPos += TitleDepth;

                image = Code128Rendering.MakeBarcodeImage("A>compl", 2, true);
                graphics.DrawImage(image, leftImageStart, _yPos);
            }
            _yPos += (LineDepth + 2);

            return true;
        }

        /// <summary>
        /// On the first call it loads the departments, draws the section title and builds the list
        /// of names to print. It then walks the entries, expanding a bare department name into all
        /// its locations, and lays locations out two per row. When the page is full it saves both
        /// indexes and returns false; it returns true once every entry is drawn.
        /// </summary>
        private bool PrintDepartmentCodes(Graphics graphics)
        {
            if (_locationNames == null)
            {
                _departments = Departments.GetDepartments(false);
                _locationNames = new List<string>();

                using (Font boldUnderlineFont = new Font("Arial", 16, FontStyle.Bold | FontStyle.Underline))
                {
                    graphics.DrawString("Departments & Locations", boldUnderlineFont, Brushes.Black, TitleStart, _yPos);
                }
                _yPos += LineDepth;

                // With nothing selected, every location of every department is listed; for
                // example, department "Ward" with locations "A" and "B" gives "Ward\A" and
                // "Ward\B".
                if (_selectedLocationIds == null || _selectedLocationIds.Count == 0)
                {
                    _locationNames = new List<string>();

                    foreach (Department department in _departments)
                    {
                        foreach (Location location in department.Locations(-1))
                        {
                            _locationNames.Add(department.Name + "\\" + location.Name);
                        }
                    }
                }
                else
                {
                    // Specific selections come from the text box contents, split on DELIMITER into
                    // entries such as "Ward\A" or a bare "Ward".
                    _locationNames = CALDARIO.Common.Utility.ListFromString(tbSelectedLocations.Text, DELIMITER, true);
                }
            }

            bool leftImage = true;
            using (Font smallBoldFont = new Font("Arial", 12, FontStyle.Bold))
            {
                for (int locationIndex = _lastLocationIndex; locationIndex < _locationNames.Count; locationIndex++)
                {
                    // The page-full check runs before each name entry and again before each location
                    // of that entry, so a bare department name can continue on the next page.
                    if (_yPos >= _maxY)
                    {
                        _lastLocationIndex = locationIndex;
                        return false;
                    }

                    string[] locationComponents = _locationNames[locationIndex].Split('\\');
                    string departmentName = locationComponents[0];
                    // The shared department is matched by name against
                    // Department.SharedDepartmentName and taken from Department.SharedDepartment
                    // rather than from the loaded list.
                    Department department = (departmentName == Department.SharedDepartmentName) ? Department.SharedDepartment : _departments.Find(departmentName);

                    LocationList extractedLocations;
                    // An entry with no backslash is a whole department and expands to all its
                    // locations; otherwise a one-item list holds just the named location.
                    if (locationComponents.Length == 1)
                    {
                        extractedLocations = department.Locations(-1);
                    }
                    else
                    {
                        extractedLocations = new LocationList();
                        extractedLocations.Add(department.Locations(-1).FindByName(locationComponents[1], 0));
                    }

                    // Starting at the saved sub-index skips locations of this entry that were
                    // already drawn on the previous page. The index is reset to 0 after the entry
                    // finishes, so the next entry starts at its first location.
                    for (int subIndex = _lastSubLocationIndex; subIndex < extractedLocations.Count; subIndex++)
                    {
                        if (_yPos >= _maxY)
                        {
                            _lastLocationIndex = locationIndex;
                            _lastSubLocationIndex = subIndex;
                            return false;
                        }

                        Location location = extractedLocations[subIndex];
                        // leftImage alternates columns, and the cursor drops by LineDepth only
                        // after the right column is filled. With three locations, the first goes
                        // left at y, the second right at y, and then y += 60, putting the third
                        // left at y+60. leftImage restarts as true on each call, so a continuation
                        // page always begins in the left column.
                        int x = leftImage ? leftTitleStart : rightTitleStart;
                        graphics.DrawString(location.FullNameIncludingDepartment, smallBoldFont, Brushes.Black, x, _yPos);

                        x = leftImage ? leftImageStart : rightImageStart;
                        Image image = Code128Rendering.MakeBarcodeImage("L>" + location.Id.ToString(), 2, true);
                        // The barcode sits TitleDepth below its label, inside the same LineDepth
                        // row.
                        graphics.DrawImage(image, x, _yPos + TitleDepth);

                        if (!leftImage)
                        {
                            _yPos += LineDepth;
                        }
                        leftImage = !leftImage;
                    }
                    _lastSubLocationIndex = 0;
                }
            }

            // An odd count leaves a half-filled row (three toggles from true end at false), so the
            // row is closed first. LineDepth+2 then separates the next group.
            if (!leftImage)
            {
                _yPos += LineDepth;
            }
            _yPos += (LineDepth + 2);

            return true;
        }

        /// <summary>
        /// Uses the same two-column, resumable layout as the department codes over a chassis list.
        /// The list is fetched once using the start and before dates from the settings, and the
        /// title is built from the global primary container name.
        /// </summary>
        private bool PrintChassisCodes(Graphics graphics)
        {
            // Loading and the title happen only on the first call, so continuation pages reuse the
            // same list and do not repeat the heading.
            if (_listChassis == null)
            {
                _listChassis = LocationList.GetChassis(Settings.Default.ChassisStartDate, Settings.Default.ChassisBeforeDate.StringToDate(), false, null, 0, false);

                using (Font boldUnderlineFont = new Font("Arial", 16, FontStyle.Bold | FontStyle.Underline))
                {
                    graphics.DrawString(GlobalSettings.Instance.PrimaryContainerName + "'s", boldUnderlineFont, Brushes.Black, TitleStart, _yPos);
                }
                _yPos += LineDepth;
            }

            bool leftImage = true;
            using (Font largeBoldFont = new Font("Arial", 12, FontStyle.Bold))
            {
                for (int locationIndex = _lastChassisIndex; locationIndex < _listChassis.Count; locationIndex++)
                {
                    if (_yPos >= _maxY)
                    {
                        _lastChassisIndex = locationIndex;
                        return false;
                    }

                    Location location = _listChassis[locationIndex];
                    int x = leftImage ? leftTitleStart : rightTitleStart;
                    graphics.DrawString(location.Name, largeBoldFont, Brushes.Black, x, _yPos);

                    x = leftImage ? leftImageStart : rightImageStart;
                    Image image = Code128Rendering.MakeBarcodeImage("L>" + location.Id.ToString(), 2, true);
                    graphics.DrawImage(image, x, _yPos + TitleDepth);

                    if (!leftImage)
                    {
                        _yPos += LineDepth;
                    }
                    leftImage = !leftImage;
                }
            }

            if (!leftImage)
            {
                _yPos += LineDepth;
            }
            _yPos += (LineDepth + 2);

            return true;
        }

        /// <summary>
        /// Prints the locations of the holding department with the same two-column, resumable
        /// layout. The list is loaded and the title drawn only on the first call.
        /// </summary>
        private bool PrintQuarantineCodes(Graphics graphics)
        {
            if (_listQuarantineLocations == null)
            {
                Department quarantineDepartment = Department.HoldingDepartment;
                _listQuarantineLocations = quarantineDepartment.Locations(0);

                using (Font boldUnderlineFont = new Font("Arial", 16, FontStyle.Bold | FontStyle.Underline))
                {
                    graphics.DrawString("Quarantine Locations", boldUnderlineFont, Brushes.Black, TitleStart, _yPos);
                }
                _yPos += LineDepth;
            }

            bool leftImage = true;
            using (Font largeBoldFont = new Font("Arial", 12, FontStyle.Bold))
            {
                for (int locationIndex = _lastQuarantineLocationIndex; locationIndex < _listQuarantineLocations.Count; locationIndex++)
                {
                    if (_yPos >= _maxY)
                    {
                        _lastQuarantineLocationIndex = locationIndex;
                        return false;
                    }

                    Location location = _listQuarantineLocations[locationIndex];
                    int x = leftImage ? leftTitleStart : rightTitleStart;
                    graphics.DrawString(location.Name, largeBoldFont, Brushes.Black, x, _yPos);

                    x = leftImage ? leftImageStart : rightImageStart;
                    Image image = Code128Rendering.MakeBarcodeImage("L>" + location.Id.ToString(), 2, true);
                    graphics.DrawImage(image, x, _yPos + TitleDepth);

                    if (!leftImage)
                    {
                        _yPos += LineDepth;
                    }
                    leftImage = !leftImage;
                }
            }

            if (!leftImage)
            {
                _yPos += LineDepth;
            }
            _yPos += (LineDepth + 2);

            return true;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the designer components container.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBarcodePrinter));
            this._headerPanel = new System.Windows.Forms.Panel();
            this.ultraPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._subtitleLabel = new System.Windows.Forms.Label();
            this.cbActions = new System.Windows.Forms.CheckBox();
            this.cbDepartments = new System.Windows.Forms.CheckBox();
            this.panelDepartments = new System.Windows.Forms.Panel();
            this.bnLocationSelect = new Infragistics.Win.Misc.UltraButton();
            this.label1 = new System.Windows.Forms.Label();
            this.tbSelectedLocations = new System.Windows.Forms.TextBox();
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.bnOK = new Infragistics.Win.Misc.UltraButton();
            this.label2 = new System.Windows.Forms.Label();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.cbChassis = new System.Windows.Forms.CheckBox();
            this.cbQuarantine = new System.Windows.Forms.CheckBox();
            this._headerPanel.SuspendLayout();
            this.panelDepartments.SuspendLayout();
            this.SuspendLayout();
            // 
            // _headerPanel
            // 
            this._headerPanel.BackColor = System.Drawing.Color.White;
            this._headerPanel.Controls.Add(this.ultraPictureBox);
            this._headerPanel.Controls.Add(this._subtitleLabel);
            this._headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._headerPanel.Location = new System.Drawing.Point(0, 0);
            this._headerPanel.Name = "_headerPanel";
            this._headerPanel.Size = new System.Drawing.Size(521, 58);
            this._headerPanel.TabIndex = 1;
            // 
            // ultraPictureBox
            // 
            this.ultraPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox.BorderShadowDepth = ((byte)(0));
            this.ultraPictureBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraPictureBox.Image = ((object)(resources.GetObject("ultraPictureBox.Image")));
            this.ultraPictureBox.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ultraPictureBox.Location = new System.Drawing.Point(455, 7);
            this.ultraPictureBox.Name = "ultraPictureBox";
            this.ultraPictureBox.Size = new System.Drawing.Size(48, 48);
            this.ultraPictureBox.TabIndex = 1;
            this.ultraPictureBox.UseAppStyling = false;
            // 
            // _subtitleLabel
            // 
            this._subtitleLabel.BackColor = System.Drawing.Color.White;
            this._subtitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._subtitleLabel.ForeColor = System.Drawing.Color.Gray;
            this._subtitleLabel.Location = new System.Drawing.Point(12, 18);
            this._subtitleLabel.Name = "_subtitleLabel";
            this._subtitleLabel.Size = new System.Drawing.Size(237, 26);
            this._subtitleLabel.TabIndex = 0;
            this._subtitleLabel.Text = "Print Bar Codes";
            // 
            // cbActions
            // 
            this.cbActions.AutoSize = true;
            this.cbActions.Checked = true;
            this.cbActions.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbActions.Location = new System.Drawing.Point(16, 134);
            this.cbActions.Name = "cbActions";
            this.cbActions.Size = new System.Drawing.Size(85, 17);
            this.cbActions.TabIndex = 3;
            this.cbActions.Text = "Print &Actions";
            this.cbActions.UseVisualStyleBackColor = true;
            // 
            // cbDepartments
            // 
            this.cbDepartments.AutoSize = true;
            this.cbDepartments.Checked = true;
            this.cbDepartments.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDepartments.Location = new System.Drawing.Point(16, 157);
            this.cbDepartments.Name = "cbDepartments";
            this.cbDepartments.Size = new System.Drawing.Size(168, 17);
            this.cbDepartments.TabIndex = 4;
            this.cbDepartments.Text = "Print Departments && Locations";
            this.cbDepartments.UseVisualStyleBackColor = true;
            this.cbDepartments.CheckedChanged += new System.EventHandler(this.cbDepartments_CheckedChanged);
            // 
            // panelDepartments
            // 
            this.panelDepartments.Controls.Add(this.bnLocationSelect);
            this.panelDepartments.Controls.Add(this.label1);
            this.panelDepartments.Controls.Add(this.tbSelectedLocations);
            this.panelDepartments.Location = new System.Drawing.Point(32, 186);
            this.panelDepartments.Name = "panelDepartments";
            this.panelDepartments.Size = new System.Drawing.Size(465, 98);
            this.panelDepartments.TabIndex = 18;
            // 
            // bnLocationSelect
            // 
            this.bnLocationSelect.Appearance.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnLocationSelect.Location = new System.Drawing.Point(379, 30);
            this.bnLocationSelect.Name = "bnLocationSelect";
            this.bnLocationSelect.Size = new System.Drawing.Size(75, 30);
            this.bnLocationSelect.TabIndex = 20;
            this.bnLocationSelect.Text = "&Select";
            this.bnLocationSelect.Click += new System.EventHandler(this.bnLocationSelect_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(5, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "Selected Locations";
            // 
            // tbSelectedLocations
            // 
            this.tbSelectedLocations.BackColor = System.Drawing.Color.White;
            this.tbSelectedLocations.Location = new System.Drawing.Point(8, 30);
            this.tbSelectedLocations.Multiline = true;
            this.tbSelectedLocations.Name = "tbSelectedLocations";
            this.tbSelectedLocations.ReadOnly = true;
            this.tbSelectedLocations.Size = new System.Drawing.Size(365, 56);
            this.tbSelectedLocations.TabIndex = 18;
            this.tbSelectedLocations.Text = "[ALL]";
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.bnCancel.Appearance.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(431, 358);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 20;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnOK
            // 
            this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.bnOK.Appearance.Image = global::CALDARIO.LifeCheck.Properties.Resources.Printer;
            this.bnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOK.Location = new System.Drawing.Point(335, 358);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(90, 28);
            this.bnOK.TabIndex = 19;
            this.bnOK.Text = "&Print";
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(13, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(493, 43);
            this.label2.TabIndex = 21;
            this.label2.Text = resources.GetString("label2.Text");
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // printPreviewDialog
            // 
            this.printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog.Enabled = true;
            this.printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog.Icon")));
            this.printPreviewDialog.Name = "printPreviewDialog";
            this.printPreviewDialog.Visible = false;
            // 
            // cbChassis
            // 
            this.cbChassis.AutoSize = true;
            this.cbChassis.Checked = true;
            this.cbChassis.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbChassis.Location = new System.Drawing.Point(16, 300);
            this.cbChassis.Name = "cbChassis";
            this.cbChassis.Size = new System.Drawing.Size(93, 17);
            this.cbChassis.TabIndex = 23;
            this.cbChassis.Text = "Print Chassis\'s";
            this.cbChassis.UseVisualStyleBackColor = true;
            // 
            // cbQuarantine
            // 
            this.cbQuarantine.AutoSize = true;
            this.cbQuarantine.Checked = true;
            this.cbQuarantine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbQuarantine.Location = new System.Drawing.Point(16, 323);
            this.cbQuarantine.Name = "cbQuarantine";
            this.cbQuarantine.Size = new System.Drawing.Size(151, 17);
            this.cbQuarantine.TabIndex = 24;
            this.cbQuarantine.Text = "Print Quarantine Locations";
            this.cbQuarantine.UseVisualStyleBackColor = true;
            // 
            // FormBarcodePrinter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(521, 398);
            this.Controls.Add(this.cbQuarantine);
            this.Controls.Add(this.cbChassis);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.panelDepartments);
            this.Controls.Add(this.cbDepartments);
            this.Controls.Add(this.cbActions);
            this.Controls.Add(this._headerPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormBarcodePrinter";
            this.Text = "Barcode Printer";
            this._headerPanel.ResumeLayout(false);
            this.panelDepartments.ResumeLayout(false);
            this.panelDepartments.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
