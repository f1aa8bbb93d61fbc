/*
 * A dialog that creates notes for one or more parent ids or edits a single existing note, with a
 * category picked from a list or typed in. Load fills the category combo behind a leading None
 * entry and chooses the first selection; OK copies text and category onto each note through
 * SaveChanges and then adds or updates it. Required mode disables Cancel and the control box, and
 * FormClosing keeps the dialog open while the text is empty. Note ends up holding the last note
 * built or the note edited.
 */
using Infragistics.Win.Misc;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck
{
    public class FormAddNote : CALDARIO.Common.ShadedForm
    {
        public Note Note { get; private set; }        // New Note or Note to edit.

        /// <summary>
        /// Read straight from the check box, so it reflects its state when read.
        /// </summary>
        public bool AddToChildren { get { return cbAddToChildren.Checked; } }
        public bool Required { get; set; }

        private Note.OWNER _owner;
        private List<int> _parentIds;
        private string _defaultCategory;
        private string _title;
        /// <summary>
        /// Set by the first SaveChanges that meets a new typed name; afterwards any typed text,
        /// even if changed, resolves to this category.
        /// </summary>
        private NoteCategory _typedCategory;

        private System.ComponentModel.IContainer components;
        private Label lblItemName;
        private UltraButton bnCancel;
        private UltraButton bnOK;
        private CheckBox cbAddToChildren;
        private Label label1;
        private ComboBox comboNoteCategorys;
        private RichTextBox rtbNotes;


        /// <summary>
        /// Edit mode: parent ids stay null, so the children check box stays disabled and OK calls
        /// Update instead of Add.
        /// </summary>
        public FormAddNote(Note.OWNER owner, Note note)
        {
            InitializeComponent();
            _owner = owner;
            _parentIds = null;
            _defaultCategory = "";
            Note = note;
            Required = false;
        }

        /// <summary>
        /// Create mode: parentIds has to hold at least one id, since Load reads _parentIds[0] when
        /// the count is not above 1.
        /// </summary>
        public FormAddNote(Note.OWNER owner, List<int> parentIds, string defaultCategory = "", bool required = false, string title = "")
        {
            InitializeComponent();
            _owner = owner;
            _parentIds = parentIds;
            _defaultCategory = defaultCategory;
            _title = title;
            Note = null;
            Required = required;
        }

        private void FormNewNote_Load(object sender, EventArgs e)
        {
            NoteCategorys ncs = NoteCategorys.GetAll();
            // Index 0 must stay the "None" entry, because SaveChanges treats index 0 as no
            // category.
            ncs.Insert(0, new NoteCategory(Constants.None));

            // A default category not in the list is appended so FindStringExact below can select
            // it; SaveChanges stores it when its Id is 0.
            if ((!string.IsNullOrEmpty(_defaultCategory)) && (ncs.Find(_defaultCategory) == null))
            {
                NoteCategory nc = new NoteCategory(_defaultCategory);
                ncs.Add(nc);
            }

            comboNoteCategorys.DataSource = ncs;
            comboNoteCategorys.DisplayMember = "Name";
            comboNoteCategorys.ValueMember = "Id";
            // The box is enabled only for a list with several parent ids or with one nonzero id; a
            // single id of 0 leaves it disabled.
            cbAddToChildren.Enabled = ((_parentIds != null) && ((_parentIds.Count > 1) || (_parentIds[0] != 0)));

            // A null Note means create mode; the default category, if given, is selected by exact
            // name.
            if (Note == null)
            {
                Text = (_title == "") ? "New Note" : _title;

                if (_defaultCategory != string.Empty)
                {
                    int index = comboNoteCategorys.FindStringExact(_defaultCategory);
                    comboNoteCategorys.SelectedIndex = index;
                }
                else
                {
                    comboNoteCategorys.SelectedIndex = 0;
                }
            }
            else
            {
                Text = (_title == "") ? "Edit Note" : _title;
                rtbNotes.Text = Note.Text;
                cbAddToChildren.Enabled = false;

                if (Note.CategoryId == 0)
                {
                    comboNoteCategorys.SelectedIndex = 0;
                }
                else
                {
                    // With no loaded Category the lookup uses "-", and any name not found falls
                    // back to "None".
                    int index = comboNoteCategorys.FindStringExact((Note.Category == null) ? "-" : Note.Category.Name);
                    comboNoteCategorys.SelectedIndex = (index == -1) ? 0 : index;
                }
            }

            // With Cancel and the control box gone, the FormClosing handler is what blocks other
            // ways of closing.
            if (Required)
            {
                bnCancel.Enabled = false;
                ControlBox = false;
            }

            // Sets the OK button's initial state from the text loaded above.
            rtbNotes_TextChanged(null, null);
            ActiveControl = rtbNotes;
        }

        /// <summary>
        /// OK becomes available once the note has any text.
        /// </summary>
        private void rtbNotes_TextChanged(object sender, EventArgs e)
        {
            bnOK.Enabled = rtbNotes.Text != "";
        }

        /// <summary>
        /// Starts IExplore.exe with the clicked link text as its argument.
        /// </summary>
        private void rtbNotes_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            Process.Start("IExplore.exe", e.LinkText);
        }

        /// <summary>
        /// bnOK has DialogResult OK, so the form closes after this handler. With parent ids {4, 9},
        /// two notes are built and added, and Note holds the one for 9.
        /// </summary>
        private void bnOK_Click(object sender, EventArgs e)
        {
            if (Note == null)
            {
                // One note is built per parent id, and Note ends up holding the last one; an id of
                // 0 is filled in but not added here.
                foreach (int pId in _parentIds)
                {
                    Note = new Note(pId, _owner);
                    SaveChanges(Note);

                    if (pId != 0)
                    {
                        Note.Add(true, cbAddToChildren.Checked);
                    }
                }
            }
            else
            {
                // Save it.
                SaveChanges(Note);

                // A note with ParentId 0 is filled in but not updated here.
                if (Note.ParentId != 0)
                {
                    Note.Update();
                }
            }
        }
        
        /// <summary>
        /// A typed category that exactly matches an existing name, ignoring case, uses that category;
        /// a new typed name is saved once and reused for each note.
        /// </summary>
        private void SaveChanges(Note note)
        {
            NoteCategory nc = null;

            note.Text = rtbNotes.Text;

            // SelectedIndex -1 means the combo text does not select an item, including text that
            // matches one only by case.
            if (comboNoteCategorys.SelectedIndex == -1)
            {
                // User has typed category in.
                int index = comboNoteCategorys.FindStringExact(comboNoteCategorys.Text);
                if (_typedCategory != null)
                {
                    nc = _typedCategory;
                }
                else if ((comboNoteCategorys.Text != string.Empty) && (index == -1))
                {
                    // Save the new category.
                    nc = new NoteCategory(comboNoteCategorys.Text);
                    _typedCategory = nc;
                }
                else if (index > 0)
                {
                    nc = (NoteCategory)comboNoteCategorys.Items[index];
                }
            }
            else if (comboNoteCategorys.SelectedIndex > 0)
            {
                // Not the 'None' choice.
                nc = (NoteCategory)comboNoteCategorys.SelectedItem;
            }

            if (nc != null)
            {
                // Id 0 marks a category not yet stored, either typed here or appended as the
                // default in Load; it is added before its Id is copied to the note.
                if (nc.Id == 0)
                {
                    nc.Add();   // Save new category.
                }

                note.CategoryId = nc.Id;
            }
            else if (comboNoteCategorys.SelectedIndex == 0)
            {
                note.CategoryId = 0;
            }
        }

        private void FormAddNote_FormClosing(object sender, FormClosingEventArgs e)
        {
            // In required mode closing is refused while the text is empty; whitespace alone counts
            // as text.
            if (Required && (rtbNotes.Text == ""))
            {
                e.Cancel = true;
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

        /// <summary>
        /// Builds the controls and wires Load, FormClosing, TextChanged, LinkClicked and the OK
        /// click; AcceptButton and CancelButton map Enter and Esc to OK and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddNote));
            lblItemName = new Label();
            bnCancel = new UltraButton();
            bnOK = new UltraButton();
            cbAddToChildren = new CheckBox();
            label1 = new Label();
            comboNoteCategorys = new ComboBox();
            rtbNotes = new RichTextBox();
            SuspendLayout();
            // 
            // lblItemName
            // 
            lblItemName.AutoSize = true;
            lblItemName.BackColor = System.Drawing.Color.Transparent;
            lblItemName.Location = new System.Drawing.Point(9, 74);
            lblItemName.Name = "lblItemName";
            lblItemName.Size = new System.Drawing.Size(57, 13);
            lblItemName.TabIndex = 32;
            lblItemName.Text = "Note Text:";
            // 
            // bnCancel
            // 
            bnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            appearance1.Image = Resources.Cancel;
            bnCancel.Appearance = appearance1;
            bnCancel.CausesValidation = false;
            bnCancel.DialogResult = DialogResult.Cancel;
            bnCancel.Location = new System.Drawing.Point(401, 277);
            bnCancel.Name = "bnCancel";
            bnCancel.Size = new System.Drawing.Size(75, 28);
            bnCancel.TabIndex = 38;
            bnCancel.Text = "&Cancel";
            // 
            // bnOK
            // 
            bnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            appearance2.Image = resources.GetObject("appearance2.Image");
            bnOK.Appearance = appearance2;
            bnOK.DialogResult = DialogResult.OK;
            bnOK.Location = new System.Drawing.Point(305, 277);
            bnOK.Name = "bnOK";
            bnOK.Size = new System.Drawing.Size(90, 28);
            bnOK.TabIndex = 37;
            bnOK.Text = "&OK";
            bnOK.Click += new EventHandler(bnOK_Click);
            // 
            // cbAddToChildren
            // 
            cbAddToChildren.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cbAddToChildren.AutoSize = true;
            cbAddToChildren.Location = new System.Drawing.Point(13, 249);
            cbAddToChildren.Name = "cbAddToChildren";
            cbAddToChildren.Size = new System.Drawing.Size(222, 17);
            cbAddToChildren.TabIndex = 39;
            cbAddToChildren.Text = "Add to ALL children of this Assembly also.";
            cbAddToChildren.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Location = new System.Drawing.Point(12, 30);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(58, 13);
            label1.TabIndex = 40;
            label1.Text = "Category : ";
            // 
            // comboNoteCategorys
            // 
            comboNoteCategorys.FormattingEnabled = true;
            comboNoteCategorys.Location = new System.Drawing.Point(95, 27);
            comboNoteCategorys.Name = "comboNoteCategorys";
            comboNoteCategorys.Size = new System.Drawing.Size(200, 21);
            comboNoteCategorys.TabIndex = 85;
            // 
            // rtbNotes
            // 
            rtbNotes.AcceptsTab = true;
            rtbNotes.Location = new System.Drawing.Point(12, 90);
            rtbNotes.Name = "rtbNotes";
            rtbNotes.Size = new System.Drawing.Size(463, 142);
            rtbNotes.TabIndex = 86;
            rtbNotes.Text = "";
            rtbNotes.LinkClicked += new LinkClickedEventHandler(rtbNotes_LinkClicked);
            rtbNotes.TextChanged += new EventHandler(rtbNotes_TextChanged);
            // 
            // FormAddNote
            // 
            AcceptButton = bnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            CancelButton = bnCancel;
            ClientSize = new System.Drawing.Size(488, 317);
            Controls.Add(rtbNotes);
            Controls.Add(comboNoteCategorys);
            Controls.Add(label1);
            Controls.Add(cbAddToChildren);
            Controls.Add(bnCancel);
            Controls.Add(bnOK);
            Controls.Add(lblItemName);
            Name = "FormAddNote";
            Text = "New Note";
            FormClosing += new FormClosingEventHandler(FormAddNote_FormClosing);
            Load += new EventHandler(FormNewNote_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
