namespace CALDARIO.LifeCheck
{
    partial class BarcodeSettingsPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarcodeSettingsPanel));
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            this.ultraGroupBox32 = new Infragistics.Win.Misc.UltraGroupBox();
            this.panelBarcodeSequential = new System.Windows.Forms.Panel();
            this.bnBarcodeInitialise = new System.Windows.Forms.Button();
            this.tbBarcodeStart = new System.Windows.Forms.TextBox();
            this.ultraLabel85 = new Infragistics.Win.Misc.UltraLabel();
            this.rbBarcodeEmbedded = new System.Windows.Forms.RadioButton();
            this.rbBarcodeSequential = new System.Windows.Forms.RadioButton();
            this.bnBarcodeFieldDown = new Infragistics.Win.Misc.UltraButton();
            this.bnBarcodeFieldUp = new Infragistics.Win.Misc.UltraButton();
            this.label5 = new System.Windows.Forms.Label();
            this.panelBarcodeEmbedded = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.tbBarcodeDelimiter = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lbBarcodeDataFields = new System.Windows.Forms.ListBox();
            this.label6 = new System.Windows.Forms.Label();
            this.bnBarcodeFieldAdd = new Infragistics.Win.Misc.UltraButton();
            this.bnBarcodeFieldRemove = new Infragistics.Win.Misc.UltraButton();
            this.lbBarcodeFields = new System.Windows.Forms.ListBox();
            this.ultraLabel68 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox32)).BeginInit();
            this.ultraGroupBox32.SuspendLayout();
            this.panelBarcodeSequential.SuspendLayout();
            this.panelBarcodeEmbedded.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGroupBox32
            // 
            appearance86.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(198)))), ((int)(((byte)(214)))));
            this.ultraGroupBox32.ContentAreaAppearance = appearance86;
            this.ultraGroupBox32.Controls.Add(this.panelBarcodeSequential);
            this.ultraGroupBox32.Controls.Add(this.rbBarcodeEmbedded);
            this.ultraGroupBox32.Controls.Add(this.rbBarcodeSequential);
            this.ultraGroupBox32.Controls.Add(this.bnBarcodeFieldDown);
            this.ultraGroupBox32.Controls.Add(this.bnBarcodeFieldUp);
            this.ultraGroupBox32.Controls.Add(this.label5);
            this.ultraGroupBox32.Controls.Add(this.panelBarcodeEmbedded);
            this.ultraGroupBox32.Location = new System.Drawing.Point(10, 70);
            this.ultraGroupBox32.Name = "ultraGroupBox32";
            this.ultraGroupBox32.Size = new System.Drawing.Size(759, 465);
            this.ultraGroupBox32.TabIndex = 78;
            this.ultraGroupBox32.Text = "Bar Code Settings";
            // 
            // panelBarcodeSequential
            // 
            this.panelBarcodeSequential.Controls.Add(this.bnBarcodeInitialise);
            this.panelBarcodeSequential.Controls.Add(this.tbBarcodeStart);
            this.panelBarcodeSequential.Controls.Add(this.ultraLabel85);
            this.panelBarcodeSequential.Enabled = false;
            this.panelBarcodeSequential.Location = new System.Drawing.Point(49, 148);
            this.panelBarcodeSequential.Name = "panelBarcodeSequential";
            this.panelBarcodeSequential.Size = new System.Drawing.Size(324, 42);
            this.panelBarcodeSequential.TabIndex = 29;
            // 
            // bnBarcodeInitialise
            // 
            this.bnBarcodeInitialise.Location = new System.Drawing.Point(200, 3);
            this.bnBarcodeInitialise.Name = "bnBarcodeInitialise";
            this.bnBarcodeInitialise.Size = new System.Drawing.Size(75, 23);
            this.bnBarcodeInitialise.TabIndex = 26;
            this.bnBarcodeInitialise.Text = "Initialise";
            this.bnBarcodeInitialise.UseVisualStyleBackColor = true;
            this.bnBarcodeInitialise.Click += new System.EventHandler(this.bnBarcodeInitialise_Click);
            // 
            // tbBarcodeStart
            // 
            this.tbBarcodeStart.Location = new System.Drawing.Point(86, 3);
            this.tbBarcodeStart.Name = "tbBarcodeStart";
            this.tbBarcodeStart.Size = new System.Drawing.Size(102, 20);
            this.tbBarcodeStart.TabIndex = 25;
            this.tbBarcodeStart.TextChanged += new System.EventHandler(this.BarcodeSettings_Changed);
            // 
            // ultraLabel85
            // 
            appearance99.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel85.Appearance = appearance99;
            this.ultraLabel85.AutoSize = true;
            this.ultraLabel85.Location = new System.Drawing.Point(2, 6);
            this.ultraLabel85.Name = "ultraLabel85";
            this.ultraLabel85.Size = new System.Drawing.Size(78, 14);
            this.ultraLabel85.TabIndex = 24;
            this.ultraLabel85.Text = "First Barcode :";
            // 
            // rbBarcodeEmbedded
            // 
            this.rbBarcodeEmbedded.AutoSize = true;
            this.rbBarcodeEmbedded.Checked = true;
            this.rbBarcodeEmbedded.Location = new System.Drawing.Point(19, 222);
            this.rbBarcodeEmbedded.Name = "rbBarcodeEmbedded";
            this.rbBarcodeEmbedded.Size = new System.Drawing.Size(308, 17);
            this.rbBarcodeEmbedded.TabIndex = 27;
            this.rbBarcodeEmbedded.TabStop = true;
            this.rbBarcodeEmbedded.Text = "Use Barcodes with embedded Part Numbers and Life Codes";
            this.rbBarcodeEmbedded.UseVisualStyleBackColor = true;
            this.rbBarcodeEmbedded.CheckedChanged += new System.EventHandler(this.rbBarcodeSequential_CheckedChanged);
            // 
            // rbBarcodeSequential
            // 
            this.rbBarcodeSequential.AutoSize = true;
            this.rbBarcodeSequential.Location = new System.Drawing.Point(19, 119);
            this.rbBarcodeSequential.Name = "rbBarcodeSequential";
            this.rbBarcodeSequential.Size = new System.Drawing.Size(204, 17);
            this.rbBarcodeSequential.TabIndex = 26;
            this.rbBarcodeSequential.Text = "Use Sequentially Numbered Barcodes";
            this.rbBarcodeSequential.UseVisualStyleBackColor = true;
            this.rbBarcodeSequential.CheckedChanged += new System.EventHandler(this.rbBarcodeSequential_CheckedChanged);
            // 
            // bnBarcodeFieldDown
            // 
            appearance113.Image = CALDARIO.LifeCheck.Properties.Resources.Navigation_Blue_Down;
            this.bnBarcodeFieldDown.Appearance = appearance113;
            this.bnBarcodeFieldDown.Enabled = false;
            this.bnBarcodeFieldDown.ImageSize = new System.Drawing.Size(24, 24);
            this.bnBarcodeFieldDown.Location = new System.Drawing.Point(765, 395);
            this.bnBarcodeFieldDown.Name = "bnBarcodeFieldDown";
            this.bnBarcodeFieldDown.Size = new System.Drawing.Size(32, 32);
            this.bnBarcodeFieldDown.TabIndex = 20;
            // 
            // bnBarcodeFieldUp
            // 
            appearance40.Image = CALDARIO.LifeCheck.Properties.Resources.Navigation_Blue_Up;
            this.bnBarcodeFieldUp.Appearance = appearance40;
            this.bnBarcodeFieldUp.Enabled = false;
            this.bnBarcodeFieldUp.ImageSize = new System.Drawing.Size(24, 24);
            this.bnBarcodeFieldUp.Location = new System.Drawing.Point(765, 360);
            this.bnBarcodeFieldUp.Name = "bnBarcodeFieldUp";
            this.bnBarcodeFieldUp.Size = new System.Drawing.Size(32, 32);
            this.bnBarcodeFieldUp.TabIndex = 19;
            this.bnBarcodeFieldUp.Text = "ultraButton3";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 32);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(738, 73);
            this.label5.TabIndex = 14;
            this.label5.Text = resources.GetString("label5.Text");
            // 
            // panelBarcodeEmbedded
            // 
            this.panelBarcodeEmbedded.Controls.Add(this.label3);
            this.panelBarcodeEmbedded.Controls.Add(this.tbBarcodeDelimiter);
            this.panelBarcodeEmbedded.Controls.Add(this.label4);
            this.panelBarcodeEmbedded.Controls.Add(this.lbBarcodeDataFields);
            this.panelBarcodeEmbedded.Controls.Add(this.label6);
            this.panelBarcodeEmbedded.Controls.Add(this.bnBarcodeFieldAdd);
            this.panelBarcodeEmbedded.Controls.Add(this.bnBarcodeFieldRemove);
            this.panelBarcodeEmbedded.Controls.Add(this.lbBarcodeFields);
            this.panelBarcodeEmbedded.Location = new System.Drawing.Point(19, 256);
            this.panelBarcodeEmbedded.Name = "panelBarcodeEmbedded";
            this.panelBarcodeEmbedded.Size = new System.Drawing.Size(722, 179);
            this.panelBarcodeEmbedded.TabIndex = 28;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Field Delimiter :";
            // 
            // tbBarcodeDelimiter
            // 
            this.tbBarcodeDelimiter.Location = new System.Drawing.Point(111, 7);
            this.tbBarcodeDelimiter.MaxLength = 1;
            this.tbBarcodeDelimiter.Name = "tbBarcodeDelimiter";
            this.tbBarcodeDelimiter.Size = new System.Drawing.Size(21, 20);
            this.tbBarcodeDelimiter.TabIndex = 13;
            this.tbBarcodeDelimiter.Text = ",";
            this.tbBarcodeDelimiter.TextChanged += new System.EventHandler(this.BarcodeSettings_Changed);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(182, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(106, 13);
            this.label4.TabIndex = 21;
            this.label4.Text = "Available Data Fields";
            // 
            // lbBarcodeDataFields
            // 
            this.lbBarcodeDataFields.FormattingEnabled = true;
            this.lbBarcodeDataFields.Location = new System.Drawing.Point(185, 32);
            this.lbBarcodeDataFields.Name = "lbBarcodeDataFields";
            this.lbBarcodeDataFields.Size = new System.Drawing.Size(120, 121);
            this.lbBarcodeDataFields.TabIndex = 15;
            this.lbBarcodeDataFields.SelectedIndexChanged += new System.EventHandler(this.lbBarcodeDataFields_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(365, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 13);
            this.label6.TabIndex = 22;
            this.label6.Text = "Barcode Fields";
            // 
            // bnBarcodeFieldAdd
            // 
            appearance9.Image = CALDARIO.LifeCheck.Properties.Resources.Navigation_Blue_Right;
            appearance9.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance9.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.bnBarcodeFieldAdd.Appearance = appearance9;
            this.bnBarcodeFieldAdd.Enabled = false;
            this.bnBarcodeFieldAdd.ImageSize = new System.Drawing.Size(24, 24);
            this.bnBarcodeFieldAdd.Location = new System.Drawing.Point(311, 44);
            this.bnBarcodeFieldAdd.Name = "bnBarcodeFieldAdd";
            this.bnBarcodeFieldAdd.Size = new System.Drawing.Size(32, 32);
            this.bnBarcodeFieldAdd.TabIndex = 17;
            this.bnBarcodeFieldAdd.Click += new System.EventHandler(this.bnBarcodeFieldAdd_Click);
            // 
            // bnBarcodeFieldRemove
            // 
            appearance29.Image = CALDARIO.LifeCheck.Properties.Resources.Navigation_Blue_Left;
            appearance29.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance29.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.bnBarcodeFieldRemove.Appearance = appearance29;
            this.bnBarcodeFieldRemove.Enabled = false;
            this.bnBarcodeFieldRemove.ImageSize = new System.Drawing.Size(24, 24);
            this.bnBarcodeFieldRemove.Location = new System.Drawing.Point(311, 82);
            this.bnBarcodeFieldRemove.Name = "bnBarcodeFieldRemove";
            this.bnBarcodeFieldRemove.Size = new System.Drawing.Size(32, 32);
            this.bnBarcodeFieldRemove.TabIndex = 18;
            this.bnBarcodeFieldRemove.Click += new System.EventHandler(this.bnBarcodeFieldRemove_Click);
            // 
            // lbBarcodeFields
            // 
            this.lbBarcodeFields.FormattingEnabled = true;
            this.lbBarcodeFields.Location = new System.Drawing.Point(349, 32);
            this.lbBarcodeFields.Name = "lbBarcodeFields";
            this.lbBarcodeFields.Size = new System.Drawing.Size(120, 121);
            this.lbBarcodeFields.TabIndex = 16;
            this.lbBarcodeFields.SelectedIndexChanged += new System.EventHandler(this.lbBarcodeFields_SelectedIndexChanged);
            // 
            // ultraLabel68
            // 
            appearance44.BackColor = System.Drawing.Color.Transparent;
            appearance44.Image = CALDARIO.LifeCheck.Properties.Resources.barcode_print_48;
            appearance44.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance44.TextHAlignAsString = "Center";
            appearance44.TextVAlignAsString = "Middle";
            this.ultraLabel68.Appearance = appearance44;
            this.ultraLabel68.AutoSize = true;
            this.ultraLabel68.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel68.ImageSize = new System.Drawing.Size(48, 48);
            this.ultraLabel68.Location = new System.Drawing.Point(10, 3);
            this.ultraLabel68.Name = "ultraLabel68";
            this.ultraLabel68.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ultraLabel68.Size = new System.Drawing.Size(166, 48);
            this.ultraLabel68.TabIndex = 0;
            this.ultraLabel68.Text = "Bar Codes";
            // 
            // BarcodeSettingsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraLabel68);
            this.Controls.Add(this.ultraGroupBox32);
            this.Name = "BarcodeSettingsPanel";
            this.Size = new System.Drawing.Size(800, 560);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox32)).EndInit();
            this.ultraGroupBox32.ResumeLayout(false);
            this.ultraGroupBox32.PerformLayout();
            this.panelBarcodeSequential.ResumeLayout(false);
            this.panelBarcodeSequential.PerformLayout();
            this.panelBarcodeEmbedded.ResumeLayout(false);
            this.panelBarcodeEmbedded.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox32;
        private System.Windows.Forms.Panel panelBarcodeSequential;
        private System.Windows.Forms.Button bnBarcodeInitialise;
        private System.Windows.Forms.TextBox tbBarcodeStart;
        private Infragistics.Win.Misc.UltraLabel ultraLabel85;
        private System.Windows.Forms.RadioButton rbBarcodeEmbedded;
        private System.Windows.Forms.RadioButton rbBarcodeSequential;
        private Infragistics.Win.Misc.UltraButton bnBarcodeFieldDown;
        private Infragistics.Win.Misc.UltraButton bnBarcodeFieldUp;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panelBarcodeEmbedded;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbBarcodeDelimiter;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ListBox lbBarcodeDataFields;
        private System.Windows.Forms.Label label6;
        private Infragistics.Win.Misc.UltraButton bnBarcodeFieldAdd;
        private Infragistics.Win.Misc.UltraButton bnBarcodeFieldRemove;
        private System.Windows.Forms.ListBox lbBarcodeFields;
        private Infragistics.Win.Misc.UltraLabel ultraLabel68;
    }
}
