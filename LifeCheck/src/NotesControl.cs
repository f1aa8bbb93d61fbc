/*
 * Shows the notes for one owner and parent id in a grid whose data rows each keep their Note
 * object in Tag. LoadNotes fetches notes through NoteList.GetNotes and rebuilds every row; the
 * Add, Edit and Delete buttons open FormAddNote or delete notes, update the grid, then raise the
 * matching event for the consumer. While the parent id is 0, LoadNotes does nothing and Delete
 * only removes rows. The Notes property then returns whatever rows the grid holds. The context
 * menu exports the grid to Excel, PDF or XPS.
 */
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck {
    public partial class NotesControl : UserControl {
        // --------------------------------------------
        // Members
        // --------------------------------------------
        private Note.OWNER _owner;
        /// <summary>
        /// Zero means no parent has been loaded; the delete handler and LoadNotes both branch on
        /// it.
        /// </summary>
        private int _parentId;
        /// <summary>
        /// Gates the three buttons and the double-click edit; changed only through AllowEditing.
        /// </summary>
        private bool _allowEditing;

        // --------------------------------------------
        // Event Delegates
        // --------------------------------------------
        public delegate bool NoteAdded(Note note);
        public delegate bool NoteDeleted(Note note);
        public delegate bool NoteModified(Note note);

        // --------------------------------------------
        // Events
        // --------------------------------------------
        public event NoteAdded OnNoteAdded;
        /// <summary>
        /// Raised once per note after a dialog is confirmed or a note is deleted.
        /// </summary>
        public event NoteModified OnNoteModified;
        public event NoteDeleted OnNoteDeleted;

        // --------------------------------------------
        // Constructor(s)
        // --------------------------------------------
        public NotesControl() {
            InitializeComponent();

            // Until LoadNotes or AllowEditing runs, the control has no parent.
            _parentId = 0;
            _allowEditing = false;
        }

        // --------------------------------------------
        // Handlers
        // --------------------------------------------
        private void bnNewNote_Click(object sender, EventArgs e) {
            FormAddNote form = new FormAddNote(_owner, new System.Collections.Generic.List<int> { _parentId }, DefaultCategory, false, "");
            if (form.ShowDialog() == DialogResult.OK) {
                // With parent 0 the new row stays because the following LoadNotes returns early.
                // With a real parent the reload clears and refetches all rows, replacing the row
                // added here.
                AddNoteToGrid(form.Note);

                LoadNotes(_owner, _parentId, AllowEditing);

                // Notify consumer
                OnNoteAdded?.Invoke(form.Note);
            }
        }

        private void bnDeleteNote_Click(object sender, EventArgs e) {
            if (gridNotes.Selected.Rows.Count == 0)
                return;

            // With no parent, rows are only removed from the data source, with no confirmation and
            // no Note.Delete call. The rows are copied to a list first so that removing them does
            // not change Selected.Rows while it is being enumerated.
            if (_parentId == 0) {
                System.Collections.Generic.List<Infragistics.Win.UltraWinDataSource.UltraDataRow> records = new System.Collections.Generic.List<Infragistics.Win.UltraWinDataSource.UltraDataRow>();
                foreach (UltraGridRow row in gridNotes.Selected.Rows) {
                    Infragistics.Win.UltraWinDataSource.UltraDataRow record = (Infragistics.Win.UltraWinDataSource.UltraDataRow)row.ListObject;
                    records.Add(record);
                }
                foreach (Infragistics.Win.UltraWinDataSource.UltraDataRow record in records) {
                    udsNotes.Rows.Remove(record);
                }
            }
            else {
                // Each selected note is deleted and reported on its own, so three selected rows
                // raise OnNoteDeleted three times.
                if (MessageBox.Show("Are you sure that you want to delete the selected note(s)?  This action cannot be reversed.", Properties.Resources.ConfirmDelete, MessageBoxButtons.YesNo) == DialogResult.Yes) {
                    foreach (UltraGridRow row in gridNotes.Selected.Rows) {
                        Note note = (Note)((Infragistics.Win.UltraWinDataSource.UltraDataRow)row.ListObject).Tag;

                        note.Delete();

                        // Notify consumer
                        OnNoteDeleted?.Invoke(note);
                    }
                    // Runs once after all deletions, looking up the parent component by _parentId.
                    if (_owner == Note.OWNER.COMPONENT) {
                        Component.Find(_parentId).NoteToAcknowledge(false);
                    }

                    // Refetches so the grid matches the stored notes after the deletions.
                    LoadNotes(_owner, _parentId, AllowEditing);
                }
            }
        }

        private void gridNotes_AfterSelectChange(object sender, AfterSelectChangeEventArgs e) {
            // Delete needs one or more selected rows, while Edit needs exactly one; both also need
            // editing to be allowed.
            bnDeleteNote.Enabled = _allowEditing && gridNotes.Selected.Rows.Count != 0;
            bnEditNote.Enabled = _allowEditing && gridNotes.Selected.Rows.Count == 1;
        }

        private void bnEdit_Click(object sender, EventArgs e) {
            if (gridNotes.Selected.Rows.Count == 0)
                return;

            // Only the first selected row is edited, even if several are selected.
            Infragistics.Win.UltraWinDataSource.UltraDataRow record = (Infragistics.Win.UltraWinDataSource.UltraDataRow)gridNotes.Selected.Rows[0].ListObject;
            Note note = (Note)record.Tag;
            FormAddNote form = new FormAddNote(_owner, note);
            if (form.ShowDialog() == DialogResult.OK) {
                // Only the category and text cells are refreshed; the date and author cells keep
                // their values.
                UpdateNote(record, note);

                // Notify consumer
                OnNoteModified?.Invoke(note);
            }
        }

        private void gridNotes_DoubleClickRow(object sender, DoubleClickRowEventArgs e) {
            if (_allowEditing) {
                // Passes null event args, which bnEdit_Click never reads.
                bnEdit_Click(sender, null);
            }
        }

        // --------------------------------------------
        // Methods
        // --------------------------------------------
        public void LoadNotes(Note.OWNER owner, int parentId, bool allowEditing = true) {
            // Returns before storing anything, so a call with 0 leaves the previous owner, parent,
            // editing flag and rows unchanged.
            if (parentId == 0)
                return;

            _owner = owner;
            _parentId = parentId;
            // Goes through the property so the buttons are enabled or disabled too.
            AllowEditing = allowEditing;

            NoteList notes = NoteList.GetNotes(owner, parentId);
            udsNotes.Rows.Clear();
            foreach (Note note in notes) {
                AddNoteToGrid(note);
            }
        }

        public NoteList Notes {
            get {
                // Built from the grid's rows rather than the store, so rows added or removed while
                // the parent is 0 are included.
                NoteList notes = new NoteList();
                foreach (Infragistics.Win.UltraWinDataSource.UltraDataRow row in udsNotes.Rows) {
                    Note note = (Note)row.Tag;
                    notes.Add(note);
                }

                return notes;
            }
        }

        public bool AllowEditing {
            get {
                return _allowEditing;
            }
            set {
                _allowEditing = value;
                // Enables all three buttons together regardless of selection; the next
                // AfterSelectChange narrows Edit and Delete.
                bnAddNote.Enabled = bnEditNote.Enabled = bnDeleteNote.Enabled = _allowEditing;
            }
        }

        public string DefaultCategory { get; set; } = string.Empty;

        private void AddNoteToGrid(Note note) {
            Infragistics.Win.UltraWinDataSource.UltraDataRow row = udsNotes.Rows.Add();
            row.Tag = note;
            row["Date"] = note.Date;
            // Uses the user's name when UserId is nonzero and the department's name otherwise. If
            // the chosen object is null, it falls back to "-", so UserId 0 with no department
            // shows "-".
            row["Author"] = (note.UserId != 0 ? note.User?.Name : note.Department?.Name) ?? "-";
            row["Category"] = (note.CategoryId != 0 ? note.Category?.Name : "-") ?? "-";
            row["Text"] = note.Text;
        }

        private void UpdateNote(Infragistics.Win.UltraWinDataSource.UltraDataRow row, Note note) {
            if (row == null || note == null)
                return;

            row.Tag = note;
            // Any category id of 0 or a null Category shows "-".
            row["Category"] = (note.CategoryId == 0 || note.Category == null) ? "-" : note.Category.Name;
            row["Text"] = note.Text;
        }

        private void tsmiExportXPS_Click(object sender, EventArgs e) {
            ExportHistoryToXps();
        }

        private void tsmiExportPDF_Click(object sender, EventArgs e) {
            ExportHistoryToPdf();
        }

        private void tsmiExportExcel_Click(object sender, EventArgs e) {
            ExportHistoryToXls();
        }

        private void ExportHistoryToXls() {
            // With no rows, the user gets a message and no save dialog is shown; the PDF and XPS
            // exports check the same way.
            if (udsNotes.Rows.Count == 0) {
                MessageBox.Show("There is no data to Export", "Export Error");
                return;
            }

            SaveFileDialog saveFilePDF = new SaveFileDialog() {
                FileName = "notes.xlsx",
                Filter = Properties.Resources.MicrosoftExcelSpecification
            };

            if (saveFilePDF.ShowDialog(this) == DialogResult.OK) {
                UltraGridExcelExporter excelExporter = new UltraGridExcelExporter();
                // Exports the grid as it is displayed, using its current column layout.
                excelExporter.Export(gridNotes, saveFilePDF.FileName);

                MessageBox.Show(Properties.Resources.DataExported, Properties.Resources.Success);
            }
        }

        private void ExportHistoryToPdf() {
            if (udsNotes.Rows.Count == 0) {
                MessageBox.Show("There is no data to Export", "Export Error");
                return;
            }

            // Columns are resized to fit while exporting. The saved style is put back at the end
            // whether the dialog was confirmed or cancelled.
            AutoFitStyle currentStyle = gridNotes.DisplayLayout.AutoFitStyle;
            gridNotes.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

            SaveFileDialog saveFilePDF = new SaveFileDialog() {
                FileName = "notes.pdf",
                Filter = Properties.Resources.AdobePdfSpecification
            };

            if (saveFilePDF.ShowDialog(this) == DialogResult.OK) {
                Common.UltraGridExporter.Export(saveFilePDF.FileName,
                    gridNotes.Text,
                    Properties.Resources.GeneratedBy,
                    "",
                    gridNotes,
                    Infragistics.Documents.Reports.Report.FileFormat.PDF);

                MessageBox.Show(Properties.Resources.DataExported, Properties.Resources.Success);
            }

            gridNotes.DisplayLayout.AutoFitStyle = currentStyle;
        }

        /// <summary>
        /// Unlike the PDF export, this one leaves the AutoFitStyle unchanged, so the last column
        /// keeps extending.
        /// </summary>
        private void ExportHistoryToXps() {
            if (udsNotes.Rows.Count == 0) {
                MessageBox.Show("There is no data to Export", "Export Error");
                return;
            }

            SaveFileDialog saveFilePDF = new SaveFileDialog() {
                FileName = "notes.xps",
                Filter = Properties.Resources.XmlSpecification
            };

            if (saveFilePDF.ShowDialog(this) == DialogResult.OK) {
                Common.UltraGridExporter.Export(
                    saveFilePDF.FileName,
                    gridNotes.Text,
                    Properties.Resources.GeneratedBy,
                    "",
                    gridNotes,
                    Infragistics.Documents.Reports.Report.FileFormat.XPS);

                MessageBox.Show(Properties.Resources.DataExported, Properties.Resources.Success);
            }
        }
    }
}
