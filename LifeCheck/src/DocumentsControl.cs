using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Lists the documents attached to an owner (part, component, chassis, order, fault...) and lets
    /// the user add, view and remove them. Loaded with recordChanges (as its owners load their
    /// notes with allowEditing) they may be added and removed, each change saved at once; loaded
    /// without it they are read only. A control never loaded keeps its designer's AllowEditing and
    /// holds the changes in Documents for the owner's form to save.
    /// </summary>
    public class DocumentsControl : UserControl
    {
        public delegate bool DocumentChanged(Document document);

        public event DocumentChanged OnDocumentAdded;
        public event DocumentChanged OnDocumentDeleted;

        private Document.OWNER _owner;
        private int _ownerId;
        private bool _recordChanges;
        private bool _allowEditing = true;

        private ListView lvDocuments;
        private Button bnAdd;
        private Button bnAddLink;
        private Button bnView;
        private Button bnDelete;

        public DocumentList Documents { get; private set; } = new DocumentList();

        public bool AllowEditing
        {
            get { return _allowEditing; }
            set
            {
                _allowEditing = value;
                bnAdd.Enabled = bnAddLink.Enabled = value;
                SetButtonStates();
            }
        }

        public DocumentsControl()
        {
            InitializeComponent();
            SetButtonStates();
        }

        public void LoadDocuments(Document.OWNER owner, int ownerId, bool recordChanges)
        {
            _owner = owner;
            _ownerId = ownerId;
            _recordChanges = recordChanges;
            AllowEditing = recordChanges;
            Documents = ownerId == 0 ? new DocumentList() : DocumentList.GetDocuments(owner, ownerId);
            DisplayDocuments();
        }

        private void DisplayDocuments()
        {
            lvDocuments.BeginUpdate();
            lvDocuments.Items.Clear();
            foreach (Document document in Documents)
            {
                ListViewItem item = new ListViewItem(new[] { document.Date.ToShortDateString(), Path.GetFileName(document.FileName), document.Description });
                item.Tag = document;
                lvDocuments.Items.Add(item);
            }
            lvDocuments.EndUpdate();
            SetButtonStates();
        }

        private void SetButtonStates()
        {
            bool selected = lvDocuments.SelectedItems.Count > 0;
            bnView.Enabled = selected;
            bnDelete.Enabled = selected && _allowEditing;
        }

        private void AddDocument(string fileName)
        {
            Document document = new Document { FileName = fileName, Type = _owner, ParentId = _ownerId };
            if (OnDocumentAdded != null && !OnDocumentAdded(document))
                return;
            if (_recordChanges)
                document.Add();
            Documents.Add(document);
            DisplayDocuments();
        }

        private void bnAdd_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Title = "Add Document" })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    AddDocument(dlg.FileName);
            }
        }

        private void bnAddLink_Click(object sender, EventArgs e)
        {
            CALDARIO.Common.FormSingleInput form = new CALDARIO.Common.FormSingleInput("Add Link", "Web Address :", "");
            if (form.ShowDialog(this) == DialogResult.OK && form.InputValue.Trim() != "")
                AddDocument(form.InputValue.Trim());
        }

        private void bnView_Click(object sender, EventArgs e)
        {
            if (lvDocuments.SelectedItems.Count > 0)
                ((Document)lvDocuments.SelectedItems[0].Tag).View();
        }

        private void bnDelete_Click(object sender, EventArgs e)
        {
            if (lvDocuments.SelectedItems.Count == 0)
                return;
            Document document = (Document)lvDocuments.SelectedItems[0].Tag;
            if (MessageBox.Show(this, "Remove the document " + Path.GetFileName(document.FileName) + "?", "Confirm Delete", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            if (OnDocumentDeleted != null && !OnDocumentDeleted(document))
                return;
            if (_recordChanges && document.Id != 0)
                document.Delete();
            Documents.Remove(document);
            DisplayDocuments();
        }

        private void InitializeComponent()
        {
            this.lvDocuments = new ListView();
            this.bnAdd = new Button();
            this.bnAddLink = new Button();
            this.bnView = new Button();
            this.bnDelete = new Button();
            this.SuspendLayout();
            this.lvDocuments.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvDocuments.Columns.Add("Date", 80);
            this.lvDocuments.Columns.Add("Document", 200);
            this.lvDocuments.Columns.Add("Description", 200);
            this.lvDocuments.FullRowSelect = true;
            this.lvDocuments.HideSelection = false;
            this.lvDocuments.Location = new Point(3, 3);
            this.lvDocuments.MultiSelect = false;
            this.lvDocuments.Size = new Size(394, 260);
            this.lvDocuments.View = View.Details;
            this.lvDocuments.SelectedIndexChanged += (s, e) => SetButtonStates();
            this.lvDocuments.DoubleClick += new EventHandler(this.bnView_Click);
            Button[] buttons = { this.bnAdd, this.bnAddLink, this.bnView, this.bnDelete };
            string[] texts = { "Add...", "Add Link...", "View", "Delete" };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                buttons[i].Location = new Point(3 + i * 84, 269);
                buttons[i].Size = new Size(80, 26);
                buttons[i].Text = texts[i];
            }
            this.bnAdd.Click += new EventHandler(this.bnAdd_Click);
            this.bnAddLink.Click += new EventHandler(this.bnAddLink_Click);
            this.bnView.Click += new EventHandler(this.bnView_Click);
            this.bnDelete.Click += new EventHandler(this.bnDelete_Click);
            this.Controls.AddRange(new Control[] { this.lvDocuments, this.bnAdd, this.bnAddLink, this.bnView, this.bnDelete });
            this.Size = new Size(400, 300);
            this.ResumeLayout(false);
        }
    }
}
