using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;


namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// The input dialog used to add/edit Notes to any item, Installation, Lift, Lift Section & Reports.
    /// </summary>
    public partial class FormAddNote : CALDARIO.Common.ShadedForm
    {
        private Note.OWNER _owner;
        private List<int> _parentIds;
        private string _defaultCategory;
        private string _title;
        private NoteCategory _typedCategory;

        /// <summary>
        /// The Note being Added, or Edited.
        /// </summary>
        public Note Note { get; private set; }   //The Note being added or edited.

        /// <summary>
        /// When adding a new Note, this property specifies if any child objects of the specified parent will also be
        /// added with the note.
        /// </summary>
        public bool AddToChildren
        {
            get { return cbAddToChildren.Checked; }
        }

        /// <summary>
        /// Forces the User to add a note before closing.
        /// </summary>
        public bool Required { get; set; }  //Forces the note to stay open until "OK" is pressed, & CANNOT Cancel.

        /// <summary>
        /// The actual Note Text entered by the User.
        /// </summary>
        public string NoteText
        {
            get { return rtbNote.Text; }
        }

        /// <summary>
        /// Constructor when Editing an existing Note.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="note"></param>
        public FormAddNote(Note.OWNER owner, Note note)
        {
            InitializeComponent();

            _owner = owner;
            // A null list marks edit mode; Load and bnOK_Click both use this to tell editing from
            // adding.
            _parentIds = null;
            _defaultCategory = "";
            _title = "";
            this.Note = note;

            Required = false;
        }

        /// <summary>
        /// Constructor when Adding new note(s) to Relevant Parent IDs.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="parentIds"></param>
        /// <param name="defaultCategory"></param>
        /// <param name="required"></param>
        /// <param name="title"></param>
        public FormAddNote(Note.OWNER owner, List<int> parentIds, string defaultCategory = "", bool required = false, string title = "")
        {
            // Checked before InitializeComponent, so a null list fails before any controls are
            // built.
            if (parentIds == null)
                throw new ArgumentNullException("parentIds", "List of IDs cannot be null.");

            InitializeComponent();

            _owner = owner;
            _parentIds = parentIds;
            _defaultCategory = defaultCategory;
            _title = title;
            this.Note = null;

            Required = required;
        }

        //Setup the Combobox list of Categorys which can be used.
        private void FormNewNote_Load(object sender, EventArgs e)
        {
            var categorys = NoteCategorys.GetAll();
            // Index 0 must stay the None entry, because SaveChanges treats index 0 as no category.
            categorys.Insert(0, new NoteCategory(Constants.None));
            // An unknown default category is added unsaved (Id 0); SaveChanges stores it only if
            // the note is saved with it selected.
            if (!string.IsNullOrEmpty(_defaultCategory) && categorys.Find(_defaultCategory) == null)
            {
                //Doesn't Exist, so Create New Category.
                var cat = new NoteCategory(_defaultCategory);
                categorys.Add(cat);
            }

            comboNoteCategorys.DataSource = categorys;
            comboNoteCategorys.DisplayMember = "Name";
            comboNoteCategorys.ValueMember = "Id";

            // A single parent id of 0 gets no Add in bnOK_Click, so copying to children is offered
            // only for a nonzero id or several ids.
            cbAddToChildren.Enabled = (_parentIds != null) && (_parentIds.Count > 1 || (_parentIds[0] != 0));

            if (Note == null)
            {
                Text = _title == "" ? "New Note" : _title;

                if (_defaultCategory != string.Empty)
                {
                    var index = comboNoteCategorys.FindStringExact(_defaultCategory);
                    comboNoteCategorys.SelectedIndex = index;
                }
                else
                {
                    comboNoteCategorys.SelectedIndex = 0;
                }
            }
            else  //Editting Note.
            {
                Text = _title == "" ? "Edit Note" : _title;
                rtbNote.LoadContent(Note.RtfText);
                cbAddToChildren.Enabled = false;


                if (Note.CategoryId == 0)
                {
                    comboNoteCategorys.SelectedIndex = 0;
                }
                else
                {
                    // A missing category name falls back to "-", and any name that matches no
                    // entry selects None.
                    var index = comboNoteCategorys.FindStringExact(Note.Category?.Name ?? "-");
                    comboNoteCategorys.SelectedIndex = index == -1 ? 0 : index;
                }
            }


            if (Required)
            {
                bnCancel.Enabled = false;
                // Together with FormClosing, this leaves OK as the only way out.
                ControlBox = false;
            }

            // Called directly so the OK state matches the loaded content before any edit.
            rtbNote_TextChanged(null, null);    //To update Enabled status of OK button as appropriate.

            ActiveControl = rtbNote;
        }

        private void rtbNote_TextChanged(object sender, EventArgs e)
        {
            // Uses the plain text, so content that has formatting but no characters still counts
            // as empty.
            bnOK.Enabled = rtbNote.GetPlainText() != "";
        }
        private void rtbNote_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("IExplore.exe", e.LinkText);
        }

        /// <summary>
        /// Create a New Note or update the supplied Note.
        /// </summary>
        private void bnOK_Click(object sender, EventArgs e)
        {
            if (this.Note == null)
            {
                // Each parent id gets its own Note; the property ends up holding the one for the
                // last id.
                foreach (var id in _parentIds)
                {
                    Note = new Note(id, _owner);
                    SaveChanges(Note);

                    // For id 0 the Note is filled in but not added.
                    if (id != 0)
                        Note.Add(true, cbAddToChildren.Checked);
                }
            }
            else
            {
                SaveChanges(Note);

                // A note with ParentId 0 is only changed in memory.
                if (Note.ParentId != 0)
                    Note.Update();
            }
        }

        private void SaveChanges(Note note)
        {
            NoteCategory category = null;

            note.Text = rtbNote.GetContent();

            // -1 means typed text; a new category is made only for non-empty text that matches no
            // entry, and text that matches an entry uses that entry.
            if (comboNoteCategorys.SelectedIndex == -1)
            {
                int index = comboNoteCategorys.FindStringExact(comboNoteCategorys.Text);
                if (comboNoteCategorys.Text != string.Empty && index == -1)
                    category = _typedCategory ?? (_typedCategory = new NoteCategory(comboNoteCategorys.Text));
                else if (index > 0)
                    category = (NoteCategory) comboNoteCategorys.Items[index];
            }
            else if (comboNoteCategorys.SelectedIndex > 0)  //SelectedIndex will be 0 for blank category.
            {
                category = (NoteCategory) comboNoteCategorys.SelectedItem;
            }

            //If the category is NEW, then we will need to save it.

            if (category != null)
            {
                // A new category is stored first so the note gets its real Id, not 0.
                if (category.Id == 0)
                    category.Add();

                note.CategoryId = category.Id;
            }
            else if (comboNoteCategorys.SelectedIndex == 0)
            {
                note.CategoryId = 0;
            }
        }

        private void FormAddNote_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Blocks every way of closing while the note is empty, not only Cancel.
            if (Required && rtbNote.Text == "")
                e.Cancel = true;
        }

    }
}
