/*
 * Runs a dialog where the user requests either a catalogue part with a quantity or a miscellaneous
 * item or service described in free text. A part is picked by typing its number, which is looked
 * up when the box loses focus, or by browsing with Prev and Next; DisplayPart then fills and locks
 * the detail fields, or unlocks them for an unknown number. Add and Close and Add and New both
 * send the current entry to CreatePartRequest or CreateServiceRequest, depending on the type radio
 * button. Each of these creates and adds a new request and reports success. Only Add and Close
 * ends the dialog.
 */
using CALDARIO.Common;
using System;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    // Allow user to request a part
    public class FormPartRequest : ShadedForm
    {
        /// <summary>
        /// One instance handles the lookup when the part number box is left, Prev and Next
        /// browsing, and the check inside CreatePartRequest. Load resets it.
        /// </summary>
        private readonly PartListCache _cachePartsList = new PartListCache();

        /// <summary>
        /// Stored from the constructor and read only in Load, where null marks a new request.
        /// </summary>
        private readonly PartRequest _partRequest;
        /// <summary>
        /// Null when the constructor got partId 0. It is shown by Load only for a new request.
        /// </summary>
        private readonly Part        _requestedPart;

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraButton bnCancel;
        private Infragistics.Win.Misc.UltraButton bnOK;
        protected System.Windows.Forms.Panel _headerPanel;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox;
        protected System.Windows.Forms.Label _subtitleLabel;
        private Infragistics.Win.Misc.UltraGroupBox gbRequestPart;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private System.Windows.Forms.TextBox tbManufacturerPartNumber;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton bnPreviousPart;
        private Infragistics.Win.Misc.UltraButton bnNextPart;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.TextBox tbPartNumber;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel lblRequestedBy;
        private Infragistics.Win.Misc.UltraLabel lblRequestDate;
        private System.Windows.Forms.NumericUpDown nupQuantity;
        private Infragistics.Win.Misc.UltraLabel lblPartDoesNotExist;
        private Infragistics.Win.Misc.UltraGroupBox gbType;
        private System.Windows.Forms.RadioButton rdAddMisc;
        private System.Windows.Forms.RadioButton rdAddPart;
        private Infragistics.Win.Misc.UltraButton btnAddAndNew;
        private Infragistics.Win.Misc.UltraGroupBox gbRequestService;
        private System.Windows.Forms.TextBox tbServiceDescription;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;

        /// <summary>
        /// InitializeComponent runs first, so all controls exist before any handler can touch them.
        /// The preselected part is not displayed here but in Load.
        /// </summary>
        public FormPartRequest(PartRequest request, int partId)
        {
            InitializeComponent();

            _partRequest   = request;
            // A partId of 0 means no preselected part. _requestedPart stays null, and DisplayPart
            // then clears the detail fields.
            if (partId != 0)
            {
                _requestedPart = new Part(partId);
            }
        }

        private void FormPartRequest_Load(object sender, EventArgs e)
        {
            // The part cache is reset on each load, so browsing starts fresh every time the dialog
            // opens.
            _cachePartsList.Reset();

            // Header labels and the initial part are set only for a new request. When a request is
            // passed in, they keep their designer defaults.
            if (_partRequest == null)
            {
                Text = "New Part Request";
                // The header shows the department name of the logged-in user, read through the
                // global settings singleton.
                lblRequestedBy.Text = @"Requested By : " + GlobalSettings.Instance.LoggedInDepartment.Name;
                lblRequestDate.Text = @"Request Date : " + DateTime.Now;
                DisplayPart(_requestedPart);
            }
        }

        private void tbPartNumber_Leave(object sender, EventArgs e)
        {
            // The text is passed untrimmed here, whereas CreatePartRequest trims it before its own
            // lookup.
            var part = _cachePartsList.FindMatchingPart(tbPartNumber.Text);
            // Add and Close is enabled only while the typed number matches a known part. Add and
            // New is not gated this way, so an unknown part can still be defined through it.
            bnOK.Enabled = part != null; 
            DisplayPart(part);
        }

        private void bnNextPart_Click(object sender, EventArgs e)
        {
            var part = _cachePartsList.NextPart();
            // A null result means the end of the list was reached. The part currently shown is
            // left unchanged.
            if (part == null)
            {
                MessageBox.Show(@"No more parts on file");
                return;
            }
            DisplayPart(part);
        }

        private void bnPreviousPart_Click(object sender, EventArgs e)
        {
            var part = _cachePartsList.PreviousPart();
            if (part == null)
            {
                MessageBox.Show(@"No previous parts on file");
                return;
            }
            DisplayPart(part);
        }
        
        /// <summary>
        /// This is the single place where Load, the part number Leave handler and Prev/Next update
        /// the detail fields. Passing null is how an unknown or absent part is shown.
        /// </summary>
        private void DisplayPart(Part part)
        {
            if (part != null)
            {
                // The part number box is written only for a known part. In the null branch,
                // whatever the user typed stays in place.
                tbPartNumber.Text             = part.PartNumber;
                tbManufacturerPartNumber.Text = part.ManufacturerNumber;
                tbDescription.Text            = part.Description;

                // Fields of a known part are locked so its catalogue details cannot be altered
                // here.
                tbManufacturerPartNumber.ReadOnly 
                    = tbDescription.ReadOnly = true;
                lblPartDoesNotExist.Visible = false;
            }
            else
            {
                tbDescription.Text                                      = "";
                tbManufacturerPartNumber.Text                           = "";
                // For an unknown part these fields become editable, because the user must supply
                // the details used to define it.
                tbManufacturerPartNumber.ReadOnly 
                    = tbDescription.ReadOnly = false;
                // The "not defined" note shows only when a part number was actually typed. An
                // empty box clears the fields without the warning.
                lblPartDoesNotExist.Visible = tbPartNumber.Text != "";
            }
        }

        protected void RefreshCacheForPart(Part part)
        {
            // A null part is ignored.
            if (part == null) 
                return;

            part = new Part(part.ID);
        }

        /// <summary>
        /// Only rdAddPart is wired to this handler. Selecting the miscellaneous button unchecks
        /// rdAddPart, which raises this same event and so flips the group boxes.
        /// </summary>
        private void rdAddPart_CheckedChanged(object sender, EventArgs e)
        {
            gbRequestPart.Visible = rdAddPart.Checked;
            // Exactly one of the two group boxes is visible at a time, following the part radio
            // button.
            gbRequestService.Visible = !gbRequestPart.Visible;
        }

        /// <summary>
        /// Creates either a part request or a service request, depending on the selected type. It
        /// closes the dialog only when creation succeeds.
        /// </summary>
        private void bnOK_Click(object sender, EventArgs e)
        {
            var success = false;
            if (rdAddPart.Checked)
            {
                success = CreatePartRequest();
            }
            else
            {
                success = CreateServiceRequest();
            }

            if (!success)
            {
                // On a modal form, setting DialogResult to None keeps the dialog open, so the user
                // can correct the entry.
                DialogResult = DialogResult.None;
                return;
            }

            // Setting DialogResult to OK closes a dialog shown with ShowDialog and returns OK to
            // the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Creates a request the same way as Add and Close but never sets DialogResult, so the
        /// dialog stays open for another entry.
        /// </summary>
        private void btnAddAndNew_Click(object sender, EventArgs e)
        {
            var success = false;
            if (rdAddPart.Checked)
            {
                success = CreatePartRequest();
            }
            else
            {
                success = CreateServiceRequest();
            }

            // Fields are cleared only after success, so a rejected entry stays for correction. The
            // quantity and the selected type are kept for the next request.
            if (success)
            {
                // Clearing the text does not call DisplayPart. The read-only state and the
                // not-defined note keep their last settings until the part number box is left
                // again.
                tbPartNumber.Text = "";
                tbDescription.Text = "";
                tbManufacturerPartNumber.Text = "";
                tbServiceDescription.Text = "";
            }
        }


        /// <summary>
        /// Returns false when the part number or description is empty, or when the user declines to
        /// define an unknown part. No request is added in either case.
        /// </summary>
        private bool CreatePartRequest()
        {
            // Both checks apply before lookup. For a known part, the description box was already
            // filled by DisplayPart, so only an unknown part needs one typed in. For example, an
            // empty part number returns false after the message.
            if (tbPartNumber.Text == "" || tbDescription.Text == "")
            {
                MessageBox.Show(@"Please enter a Part Number and Description for this Part", @"Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // The part number is trimmed before lookup, so surrounding spaces do not prevent a
            // match.
            var partNumber = tbPartNumber.Text.Trim();
            // The lookup repeats even if the Leave handler already ran, because the number may
            // have changed or been browsed to since then.
            var part = _cachePartsList.FindMatchingPart(partNumber);

            if (part == null)
            {
                var dlgRes = MessageBox.Show("Part Number [" + partNumber +
                                                 "] does not exist.  Would you like to create the part definition now?\n\nYou must define the part prior to creating a Part Request!", @"Confirm Define Part", MessageBoxButtons.YesNo);
                if (dlgRes == DialogResult.No) 
                    return false;

                // The new part definition takes the trimmed number and the manufacturer number and
                // description the user typed into the unlocked boxes.
                part = new Part();
                part.PartNumber = partNumber;
                part.ManufacturerNumber = tbManufacturerPartNumber.Text;
                part.Description = tbDescription.Text;
                part.Add();
            }
            // nupQuantity has a minimum of 1 and is read-only, so the value changes only via its
            // arrows. The decimal is cast to int; for example, 3 becomes 3.
            new PartRequest(part.ID, (int)nupQuantity.Value).Add();
            MessageBox.Show(@"The Part Request has been created");
            return true;
        }

        private bool CreateServiceRequest()
        {
            // Only an exactly empty string is rejected, so text made only of spaces is accepted.
            if (tbServiceDescription.Text == "" )
            {
                MessageBox.Show(@"Please enter a Description for this Item/Service", @"Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // A service request carries only its description, with no part and no quantity.
            var serviceRequest = new PartRequest
            {
                ServiceDescription = tbServiceDescription.Text,
            };

            serviceRequest.Add();
            MessageBox.Show(@"The Service Request has been created");
            return true;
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
        /// Builds the controls and wires the Load, Leave, Click and CheckedChanged handlers. The
        /// part group starts visible with rdAddPart checked, and the service group starts hidden,
        /// matching the toggle handler. Cancel returns DialogResult.Cancel without running
        /// validation. The manufacturer number and description boxes start read-only until
        /// DisplayPart sees an unknown part.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPartRequest));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.bnOK = new Infragistics.Win.Misc.UltraButton();
            this._headerPanel = new System.Windows.Forms.Panel();
            this.ultraPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._subtitleLabel = new System.Windows.Forms.Label();
            this.gbRequestPart = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblPartDoesNotExist = new Infragistics.Win.Misc.UltraLabel();
            this.nupQuantity = new System.Windows.Forms.NumericUpDown();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.tbManufacturerPartNumber = new System.Windows.Forms.TextBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.bnPreviousPart = new Infragistics.Win.Misc.UltraButton();
            this.bnNextPart = new Infragistics.Win.Misc.UltraButton();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.tbPartNumber = new System.Windows.Forms.TextBox();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblRequestedBy = new Infragistics.Win.Misc.UltraLabel();
            this.lblRequestDate = new Infragistics.Win.Misc.UltraLabel();
            this.gbType = new Infragistics.Win.Misc.UltraGroupBox();
            this.rdAddMisc = new System.Windows.Forms.RadioButton();
            this.rdAddPart = new System.Windows.Forms.RadioButton();
            this.btnAddAndNew = new Infragistics.Win.Misc.UltraButton();
            this.gbRequestService = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbServiceDescription = new System.Windows.Forms.TextBox();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this._headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbRequestPart)).BeginInit();
            this.gbRequestPart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbType)).BeginInit();
            this.gbType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbRequestService)).BeginInit();
            this.gbRequestService.SuspendLayout();
            this.SuspendLayout();
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnCancel.Appearance = appearance1;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(755, 365);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 8;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnOK
            // 
            this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = resources.GetObject("appearance2.Image");
            this.bnOK.Appearance = appearance2;
            this.bnOK.Location = new System.Drawing.Point(630, 365);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(119, 28);
            this.bnOK.TabIndex = 6;
            this.bnOK.Text = "&Add and Close";
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // _headerPanel
            // 
            this._headerPanel.BackColor = System.Drawing.Color.White;
            this._headerPanel.Controls.Add(this.ultraPictureBox);
            this._headerPanel.Controls.Add(this._subtitleLabel);
            this._headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._headerPanel.Location = new System.Drawing.Point(0, 0);
            this._headerPanel.Name = "_headerPanel";
            this._headerPanel.Size = new System.Drawing.Size(842, 58);
            this._headerPanel.TabIndex = 0;
            // 
            // ultraPictureBox
            // 
            this.ultraPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox.BorderShadowDepth = ((byte)(0));
            this.ultraPictureBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraPictureBox.Image = resources.GetObject("ultraPictureBox.Image");
            this.ultraPictureBox.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ultraPictureBox.Location = new System.Drawing.Point(779, 7);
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
            this._subtitleLabel.Size = new System.Drawing.Size(373, 26);
            this._subtitleLabel.TabIndex = 0;
            this._subtitleLabel.Text = "Please enter details of the Part to be Requested";
            // 
            // gbRequestPart
            // 
            this.gbRequestPart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.BorderColor = System.Drawing.Color.DarkGray;
            this.gbRequestPart.Appearance = appearance3;
            this.gbRequestPart.Controls.Add(this.lblPartDoesNotExist);
            this.gbRequestPart.Controls.Add(this.nupQuantity);
            this.gbRequestPart.Controls.Add(this.ultraLabel4);
            this.gbRequestPart.Controls.Add(this.tbManufacturerPartNumber);
            this.gbRequestPart.Controls.Add(this.ultraLabel1);
            this.gbRequestPart.Controls.Add(this.bnPreviousPart);
            this.gbRequestPart.Controls.Add(this.bnNextPart);
            this.gbRequestPart.Controls.Add(this.tbDescription);
            this.gbRequestPart.Controls.Add(this.tbPartNumber);
            this.gbRequestPart.Controls.Add(this.ultraLabel3);
            this.gbRequestPart.Controls.Add(this.ultraLabel2);
            this.gbRequestPart.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbRequestPart.Location = new System.Drawing.Point(12, 201);
            this.gbRequestPart.Name = "gbRequestPart";
            this.gbRequestPart.Size = new System.Drawing.Size(818, 158);
            this.gbRequestPart.TabIndex = 4;
            this.gbRequestPart.Text = "Part to Request";
            // 
            // lblPartDoesNotExist
            // 
            appearance4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblPartDoesNotExist.Appearance = appearance4;
            this.lblPartDoesNotExist.Location = new System.Drawing.Point(19, 119);
            this.lblPartDoesNotExist.Name = "lblPartDoesNotExist";
            this.lblPartDoesNotExist.Size = new System.Drawing.Size(485, 23);
            this.lblPartDoesNotExist.TabIndex = 1;
            this.lblPartDoesNotExist.Text = "*Note this Part is not currently defined within the LifeCheck Database";
            this.lblPartDoesNotExist.Visible = false;
            // 
            // nupQuantity
            // 
            this.nupQuantity.Location = new System.Drawing.Point(663, 52);
            this.nupQuantity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupQuantity.Name = "nupQuantity";
            this.nupQuantity.ReadOnly = true;
            this.nupQuantity.Size = new System.Drawing.Size(53, 22);
            this.nupQuantity.TabIndex = 9;
            this.nupQuantity.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(643, 32);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(113, 17);
            this.ultraLabel4.TabIndex = 8;
            this.ultraLabel4.Text = "Quantity Required";
            // 
            // tbManufacturerPartNumber
            // 
            this.tbManufacturerPartNumber.Location = new System.Drawing.Point(199, 52);
            this.tbManufacturerPartNumber.Name = "tbManufacturerPartNumber";
            this.tbManufacturerPartNumber.ReadOnly = true;
            this.tbManufacturerPartNumber.Size = new System.Drawing.Size(170, 22);
            this.tbManufacturerPartNumber.TabIndex = 5;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(199, 32);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(170, 23);
            this.ultraLabel1.TabIndex = 4;
            this.ultraLabel1.Text = "Manufacturer Part Number";
            // 
            // bnPreviousPart
            // 
            appearance5.Image = global::CALDARIO.LifeCheck.Properties.Resources.Left_24;
            this.bnPreviousPart.Appearance = appearance5;
            this.bnPreviousPart.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.bnPreviousPart.Location = new System.Drawing.Point(19, 80);
            this.bnPreviousPart.Name = "bnPreviousPart";
            this.bnPreviousPart.Size = new System.Drawing.Size(75, 23);
            this.bnPreviousPart.TabIndex = 10;
            this.bnPreviousPart.Text = "Prev";
            this.bnPreviousPart.Click += new System.EventHandler(this.bnPreviousPart_Click);
            // 
            // bnNextPart
            // 
            appearance6.Image = global::CALDARIO.LifeCheck.Properties.Resources.Right_24;
            appearance6.ImageHAlign = Infragistics.Win.HAlign.Right;
            this.bnNextPart.Appearance = appearance6;
            this.bnNextPart.Location = new System.Drawing.Point(106, 80);
            this.bnNextPart.Name = "bnNextPart";
            this.bnNextPart.Size = new System.Drawing.Size(75, 23);
            this.bnNextPart.TabIndex = 0;
            this.bnNextPart.Text = "Next";
            this.bnNextPart.Click += new System.EventHandler(this.bnNextPart_Click);
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(390, 52);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.ReadOnly = true;
            this.tbDescription.Size = new System.Drawing.Size(241, 22);
            this.tbDescription.TabIndex = 7;
            // 
            // tbPartNumber
            // 
            this.tbPartNumber.Location = new System.Drawing.Point(19, 52);
            this.tbPartNumber.Name = "tbPartNumber";
            this.tbPartNumber.Size = new System.Drawing.Size(162, 22);
            this.tbPartNumber.TabIndex = 3;
            this.tbPartNumber.Leave += new System.EventHandler(this.tbPartNumber_Leave);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(390, 32);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(100, 23);
            this.ultraLabel3.TabIndex = 6;
            this.ultraLabel3.Text = "Description";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(19, 32);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(100, 23);
            this.ultraLabel2.TabIndex = 0;
            this.ultraLabel2.Text = "Part Number";
            // 
            // lblRequestedBy
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.lblRequestedBy.Appearance = appearance7;
            this.lblRequestedBy.AutoSize = true;
            this.lblRequestedBy.Location = new System.Drawing.Point(16, 79);
            this.lblRequestedBy.Name = "lblRequestedBy";
            this.lblRequestedBy.Size = new System.Drawing.Size(81, 14);
            this.lblRequestedBy.TabIndex = 1;
            this.lblRequestedBy.Text = "Requested By : ";
            // 
            // lblRequestDate
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.lblRequestDate.Appearance = appearance8;
            this.lblRequestDate.AutoSize = true;
            this.lblRequestDate.Location = new System.Drawing.Point(237, 79);
            this.lblRequestDate.Name = "lblRequestDate";
            this.lblRequestDate.Size = new System.Drawing.Size(79, 14);
            this.lblRequestDate.TabIndex = 2;
            this.lblRequestDate.Text = "Request Date : ";
            // 
            // gbType
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.gbType.Appearance = appearance9;
            this.gbType.Controls.Add(this.rdAddMisc);
            this.gbType.Controls.Add(this.rdAddPart);
            this.gbType.Location = new System.Drawing.Point(12, 113);
            this.gbType.Name = "gbType";
            this.gbType.Size = new System.Drawing.Size(818, 66);
            this.gbType.TabIndex = 3;
            this.gbType.Text = "Type";
            // 
            // rdAddMisc
            // 
            this.rdAddMisc.AutoSize = true;
            this.rdAddMisc.Location = new System.Drawing.Point(213, 33);
            this.rdAddMisc.Name = "rdAddMisc";
            this.rdAddMisc.Size = new System.Drawing.Size(205, 17);
            this.rdAddMisc.TabIndex = 1;
            this.rdAddMisc.Text = "Request &Miscellaneous Item / Service";
            this.rdAddMisc.UseVisualStyleBackColor = true;
            // 
            // rdAddPart
            // 
            this.rdAddPart.AutoSize = true;
            this.rdAddPart.Checked = true;
            this.rdAddPart.Location = new System.Drawing.Point(25, 33);
            this.rdAddPart.Name = "rdAddPart";
            this.rdAddPart.Size = new System.Drawing.Size(138, 17);
            this.rdAddPart.TabIndex = 0;
            this.rdAddPart.TabStop = true;
            this.rdAddPart.Text = "Request &LifeCheck Part";
            this.rdAddPart.UseVisualStyleBackColor = true;
            this.rdAddPart.CheckedChanged += new System.EventHandler(this.rdAddPart_CheckedChanged);
            // 
            // btnAddAndNew
            // 
            this.btnAddAndNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance10.Image = resources.GetObject("appearance10.Image");
            this.btnAddAndNew.Appearance = appearance10;
            this.btnAddAndNew.Location = new System.Drawing.Point(518, 365);
            this.btnAddAndNew.Name = "btnAddAndNew";
            this.btnAddAndNew.Size = new System.Drawing.Size(106, 28);
            this.btnAddAndNew.TabIndex = 5;
            this.btnAddAndNew.Text = "&Add and New";
            this.btnAddAndNew.Click += new System.EventHandler(this.btnAddAndNew_Click);
            // 
            // gbRequestService
            // 
            this.gbRequestService.Controls.Add(this.tbServiceDescription);
            this.gbRequestService.Controls.Add(this.ultraLabel9);
            this.gbRequestService.Location = new System.Drawing.Point(12, 203);
            this.gbRequestService.Name = "gbRequestService";
            this.gbRequestService.Size = new System.Drawing.Size(818, 101);
            this.gbRequestService.TabIndex = 47;
            this.gbRequestService.Text = "Miscellaneous Item / Service";
            this.gbRequestService.Visible = false;
            // 
            // tbServiceDescription
            // 
            this.tbServiceDescription.Location = new System.Drawing.Point(106, 41);
            this.tbServiceDescription.Name = "tbServiceDescription";
            this.tbServiceDescription.Size = new System.Drawing.Size(686, 20);
            this.tbServiceDescription.TabIndex = 2;
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel9.Location = new System.Drawing.Point(19, 46);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(61, 14);
            this.ultraLabel9.TabIndex = 0;
            this.ultraLabel9.Text = "Description";
            // 
            // FormPartRequest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(842, 405);
            this.Controls.Add(this.btnAddAndNew);
            this.Controls.Add(this.gbType);
            this.Controls.Add(this.lblRequestDate);
            this.Controls.Add(this.lblRequestedBy);
            this.Controls.Add(this.gbRequestPart);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this._headerPanel);
            this.Controls.Add(this.gbRequestService);
            this.Name = "FormPartRequest";
            this.Text = "New Part Request";
            this.Load += new System.EventHandler(this.FormPartRequest_Load);
            this._headerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbRequestPart)).EndInit();
            this.gbRequestPart.ResumeLayout(false);
            this.gbRequestPart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbType)).EndInit();
            this.gbType.ResumeLayout(false);
            this.gbType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbRequestService)).EndInit();
            this.gbRequestService.ResumeLayout(false);
            this.gbRequestService.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
