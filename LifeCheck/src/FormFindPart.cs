/*
 * Collects search text and a search field, then raises RaiseFindNextEvent with those, a barcode
 * flag and a direction; subscribers perform the search. Editing the text or picking another field
 * resets the direction to DOWN and the button to "Find". Each raised search sets FORWARDS and
 * "Find Next", so repeated clicks continue from the last match. Text over five characters that
 * validates as a barcode is decoded, and the decoded fields choose the search field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
	public class FormFindPart : ShadedForm
	{
		private DateTime _inputStart = new DateTime(0);
		private FindEventArgs.DIRECTION _direction;
		/// <summary>
		/// Stays true across repeated clicks until the text changes, so validation runs once per
		/// entry.
		/// </summary>
		private bool _barcodeMode;

		private IContainer components;
		private TextBox tbSearchString;
		private UltraButton bnFind;
		private UltraGroupBox ultraGroupBox1;
		private RadioButton rdFindByManufacturer;
		private RadioButton rdFindByDescription;
		private RadioButton rdFindByName;
		private UltraLabel ultraLabel1;
		private RadioButton rdFindByClass;
		private RadioButton rdFindScreen;

		public FormFindPart()
		{
			InitializeComponent();
		}

		private void FormFindPart_Load(object sender, EventArgs e)
		{
			ActiveControl = tbSearchString;
		}

		private void bnFind_Click(object sender, EventArgs e)
		{
			// Text of five characters or fewer is never treated as a barcode.
			if(!_barcodeMode)
				_barcodeMode = (tbSearchString.Text.Length > 5 && Barcode.IsValidBarcode(tbSearchString.Text));

			FindEventArgs.FINDBY findBy; 
			if(!_barcodeMode)
			{
				if(rdFindByName.Checked)
					findBy = FindEventArgs.FINDBY.BYPARTNUMBER;
				else if(rdFindByManufacturer.Checked)
					findBy = FindEventArgs.FINDBY.BYMANUFAC_PARTNUMBER;
				else if (rdFindByClass.Checked)
					findBy = FindEventArgs.FINDBY.BYPARTCLASS;
				else if (rdFindScreen.Checked)
					findBy = FindEventArgs.FINDBY.BYTHISSCREEN;
				else 
					findBy = FindEventArgs.FINDBY.BYPARTDESCRIPTION;
			}
			else
			{
				string barcode = tbSearchString.Text;

				string retPartNumber, retManufacturerPartNumber, retPartClass, retRevision, retComponentName, retNotes;
				// Only whether the part number, part class and manufacturer part number are empty
				// matters below. Their check order sets the priority.
				bool validBarcode = Barcode.Decode(barcode, out retPartNumber, out retManufacturerPartNumber, 
					out retPartClass, out retRevision, out retComponentName, out retNotes);

				if(!validBarcode)
				{
					MessageBox.Show("The Component barcode read\n\n" + barcode + 
					                "\n\nIs not in the format defined under Admin>GlobalSettings.  Please re-check the barcode format and try again.",
					                "Invalid Barcode Format", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					// The event is not raised and the direction and button label stay unchanged.
					return;
				}

				// Checking the name, manufacturer or description button fires
				// rdFindByName_CheckedChanged when its state changes, resetting the direction to
				// DOWN before the event is raised; the class button has no such handler.
				if (!String.IsNullOrEmpty(retPartNumber))
				{
					findBy = FindEventArgs.FINDBY.BYPARTNUMBER;
					rdFindByName.Checked = true;
				}
				else if (!String.IsNullOrEmpty(retPartClass))
				{
					findBy = FindEventArgs.FINDBY.BYPARTCLASS;
					rdFindByClass.Checked = true;
				}
				else if (!String.IsNullOrEmpty(retManufacturerPartNumber))
				{
					findBy = FindEventArgs.FINDBY.BYMANUFAC_PARTNUMBER;
					rdFindByManufacturer.Checked = true;
				}
				else
				{
					findBy = FindEventArgs.FINDBY.BYPARTDESCRIPTION;
					rdFindByDescription.Checked = true;
				}
			}

			// The raw search text is sent, not the decoded part number.
			OnRaiseFindNextEvent(new FindEventArgs(tbSearchString.Text, findBy, _barcodeMode, _direction));
			_direction = FindEventArgs.DIRECTION.FORWARDS;
			bnFind.Text = "&Find Next";
		}

		[System.ComponentModel.Browsable(true)]
		public event EventHandler<FindEventArgs> RaiseFindNextEvent;
		protected virtual void OnRaiseFindNextEvent(FindEventArgs e)
		{
			// Copying to a local keeps the null check and call on the same delegate; the wait
			// cursor lasts only while subscribers run.
			EventHandler<FindEventArgs> handler = RaiseFindNextEvent;

			if(handler != null)
				using(new WaitCursor())
					handler(this, e);
		}

		/// <summary>
		/// Wired to the name, description and manufacturer buttons only, and fires for both the
		/// button being checked and the one being cleared.
		/// </summary>
		private void rdFindByName_CheckedChanged(object sender, EventArgs e)
		{
			_direction = FindEventArgs.DIRECTION.DOWN;
			bnFind.Text = "&Find";
		}

		private void tbSearchString_TextChanged(object sender, EventArgs e)
		{
			_barcodeMode = false;
			_inputStart = DateTime.Now;
			_direction = FindEventArgs.DIRECTION.DOWN;
			bnFind.Text = "&Find";
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// AcceptButton is bnFind, so Enter in the text box runs a search.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance findAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance groupAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance labelAppearance = new Infragistics.Win.Appearance();
			tbSearchString = new TextBox();
			bnFind = new UltraButton();
			ultraGroupBox1 = new UltraGroupBox();
			rdFindScreen = new RadioButton();
			rdFindByClass = new RadioButton();
			rdFindByManufacturer = new RadioButton();
			rdFindByDescription = new RadioButton();
			rdFindByName = new RadioButton();
			ultraLabel1 = new UltraLabel();
			((ISupportInitialize)ultraGroupBox1).BeginInit();
			ultraGroupBox1.SuspendLayout();
			SuspendLayout();
			// 
			// tbSearchString
			// 
			tbSearchString.Location = new Point(92, 131);
			tbSearchString.Name = "tbSearchString";
			tbSearchString.Size = new Size(279, 20);
			tbSearchString.TabIndex = 2;
			tbSearchString.TextChanged += new EventHandler(tbSearchString_TextChanged);
			// 
			// bnFind
			// 
			findAppearance.Image = Properties.Resources.Search_16;
			bnFind.Appearance = findAppearance;
			bnFind.Location = new Point(278, 174);
			bnFind.Name = "bnFind";
			bnFind.Size = new Size(90, 28);
			bnFind.TabIndex = 0;
			bnFind.Text = "&Find";
			bnFind.Click += new EventHandler(bnFind_Click);
			// 
			// ultraGroupBox1
			// 
			groupAppearance.BackColor = Color.Transparent;
			ultraGroupBox1.Appearance = groupAppearance;
			ultraGroupBox1.Controls.Add(rdFindScreen);
			ultraGroupBox1.Controls.Add(rdFindByClass);
			ultraGroupBox1.Controls.Add(rdFindByManufacturer);
			ultraGroupBox1.Controls.Add(rdFindByDescription);
			ultraGroupBox1.Controls.Add(rdFindByName);
			ultraGroupBox1.Location = new Point(12, 12);
			ultraGroupBox1.Name = "ultraGroupBox1";
			ultraGroupBox1.Size = new Size(356, 92);
			ultraGroupBox1.TabIndex = 0;
			ultraGroupBox1.Text = "Find By...";
			// 
			// rdFindScreen
			// 
			rdFindScreen.AutoSize = true;
			rdFindScreen.BackColor = Color.Transparent;
			rdFindScreen.Location = new Point(119, 53);
			rdFindScreen.Name = "rdFindScreen";
			rdFindScreen.Size = new Size(93, 17);
			rdFindScreen.TabIndex = 4;
			rdFindScreen.Text = "Curent Display";
			rdFindScreen.UseVisualStyleBackColor = false;
			// 
			// rdFindByClass
			// 
			rdFindByClass.AutoSize = true;
			rdFindByClass.BackColor = Color.Transparent;
			rdFindByClass.Location = new Point(17, 53);
			rdFindByClass.Name = "rdFindByClass";
			rdFindByClass.Size = new Size(72, 17);
			rdFindByClass.TabIndex = 3;
			rdFindByClass.Text = "Part Class";
			rdFindByClass.UseVisualStyleBackColor = false;
			// 
			// rdFindByManufacturer
			// 
			rdFindByManufacturer.AutoSize = true;
			rdFindByManufacturer.BackColor = Color.Transparent;
			rdFindByManufacturer.Location = new Point(237, 30);
			rdFindByManufacturer.Name = "rdFindByManufacturer";
			rdFindByManufacturer.Size = new Size(102, 17);
			rdFindByManufacturer.TabIndex = 2;
			rdFindByManufacturer.Text = "Mfr Part Number";
			rdFindByManufacturer.UseVisualStyleBackColor = false;
			rdFindByManufacturer.CheckedChanged += new EventHandler(rdFindByName_CheckedChanged);
			// 
			// rdFindByDescription
			// 
			rdFindByDescription.AutoSize = true;
			rdFindByDescription.BackColor = Color.Transparent;
			rdFindByDescription.Location = new Point(119, 30);
			rdFindByDescription.Name = "rdFindByDescription";
			rdFindByDescription.Size = new Size(100, 17);
			rdFindByDescription.TabIndex = 1;
			rdFindByDescription.Text = "Part Description";
			rdFindByDescription.UseVisualStyleBackColor = false;
			rdFindByDescription.CheckedChanged += new EventHandler(rdFindByName_CheckedChanged);
			// 
			// rdFindByName
			// 
			rdFindByName.AutoSize = true;
			rdFindByName.BackColor = Color.Transparent;
			rdFindByName.Checked = true;
			rdFindByName.Location = new Point(17, 30);
			rdFindByName.Name = "rdFindByName";
			rdFindByName.Size = new Size(84, 17);
			rdFindByName.TabIndex = 0;
			rdFindByName.TabStop = true;
			rdFindByName.Text = "Part Number";
			rdFindByName.UseVisualStyleBackColor = false;
			rdFindByName.CheckedChanged += new EventHandler(rdFindByName_CheckedChanged);
			// 
			// ultraLabel1
			// 
			labelAppearance.BackColor = Color.Transparent;
			ultraLabel1.Appearance = labelAppearance;
			ultraLabel1.AutoSize = true;
			ultraLabel1.Location = new Point(12, 134);
			ultraLabel1.Name = "ultraLabel1";
			ultraLabel1.Size = new Size(71, 14);
			ultraLabel1.TabIndex = 1;
			ultraLabel1.Text = "Search Text :";
			// 
			// FormFindPart
			// 
			AcceptButton = bnFind;
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(383, 214);
			Controls.Add(ultraLabel1);
			Controls.Add(ultraGroupBox1);
			Controls.Add(bnFind);
			Controls.Add(tbSearchString);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Name = "FormFindPart";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Search for Part";
			Load += new EventHandler(FormFindPart_Load);
			((ISupportInitialize)ultraGroupBox1).EndInit();
			ultraGroupBox1.ResumeLayout(false);
			ultraGroupBox1.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
