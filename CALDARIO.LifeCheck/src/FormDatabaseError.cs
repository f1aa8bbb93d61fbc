/*
 * A modal dialog shown after a database connection failure, plus a list type for manufacturers. On
 * Load the dialog fills its fields from a new LifeCheckDataAccess's DatabaseConnection and shows
 * the error text passed to its constructor. Retry writes the edited server, authentication mode
 * and credentials to CALDARIODataConnection.Instance and closes with OK. Abort closes with Cancel.
 * ManufacturerList adds lookups by name or ID to List<Manufacturer>, and can be filled either from
 * the data access layer or from a DataTable.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CALDARIO.DataAccess;

namespace CALDARIO.LifeCheck
{
  /// <summary>
  /// Enter triggers Retry through AcceptButton and Escape triggers Abort through CancelButton, so
  /// the caller sees OK or Cancel in every case.
  /// </summary>
  public class FormDatabaseError : Form
  {
    /// <summary>
    /// This text is held until Load copies it into tbSqlError.
    /// </summary>
    private string _sqlError;
    private System.ComponentModel.IContainer components;
    private CALDARIO.Common.GradientPanel gradientPanel1;
    private Infragistics.Win.Misc.UltraLabel ultraLabel2;
    private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
    private Label lblUserName;
    private TextBox tbServerPassword;
    private Label lblPassword;
    private Label lblMsSqlAuthentication;
    private TextBox tbServerUsername;
    private TextBox tbSqlServer;
    private Label label2;
    private Label label1;
    private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox2;
    private TextBox tbSqlError;
    private Label label3;
    private Button bnAbort;
    private Button bnRetry;
    private ComboBox cbMsSqlAuthenticationMode;

    public FormDatabaseError(string sqlError)
    {
      InitializeComponent();
      _sqlError = sqlError;
    }

    /// <summary>
    /// The credential fields start disabled in the designer. Only the SelectedIndex assignment
    /// below re-enables them when SQL Server Authentication is the stored mode.
    /// </summary>
    private void FormDatabaseError_Load(object sender, EventArgs e)
    {
      LifeCheckDataAccess Adapter = new LifeCheckDataAccess();

      tbSqlServer.Text = Adapter.DatabaseConnection.ServerName;             //get settings
      // Index 0 is "Windows Authentication" and 1 is "SQL Server Authentication", matching the
      // Items order. Setting SelectedIndex fires SelectedIndexChanged, which enables or disables
      // the credential fields.
      cbMsSqlAuthenticationMode.SelectedIndex = Adapter.DatabaseConnection.UseTrustedConnection ? 0 : 1;
      tbServerUsername.Text = Adapter.DatabaseConnection.ServerUserName;
      tbServerPassword.Text = Adapter.DatabaseConnection.ServerPassword;
      tbSqlError.Text = _sqlError;
    }

    /// <summary>
    /// InitializeComponent wires this handler to SelectedIndexChanged, so it runs on every
    /// selection change, including the one made during Load.
    /// </summary>
    private void authenticationComboBox_SelectedValueChanged(object sender, EventArgs e)
    {
      // Compares against the exact item text, so renaming an item breaks this check. Any other
      // text disables the credential fields.
      if (cbMsSqlAuthenticationMode.Text == "SQL Server Authentication")
      {
        tbServerUsername.Enabled = true;
        tbServerPassword.Enabled = true;
        lblUserName.Enabled = true;
        lblPassword.Enabled = true;
      }
      else
      {
        tbServerUsername.Enabled = false;
        tbServerPassword.Enabled = false;
        lblUserName.Enabled = false;
        lblPassword.Enabled = false;
      }
    }

    /// <summary>
    /// bnRetry's DialogResult is OK, so the dialog closes with OK after this handler runs.
    /// </summary>
    private void bnRetry_Click(object sender, EventArgs e)
    {
      // This handler changes only the settings on Instance. It does not open or test a connection
      // itself.
      CALDARIODataConnection connection = CALDARIODataConnection.Instance;

      if (cbMsSqlAuthenticationMode.Text == "Windows Authentication")
      {
        // The stored username and password stay unchanged in this mode.
        connection.UseTrustedConnection = true;
      }
      else
      {
        connection.UseTrustedConnection = false;
        connection.ServerUserName = tbServerUsername.Text;
        connection.ServerPassword = tbServerPassword.Text;
      }
      // Applied in both authentication modes.
      connection.ServerName = tbSqlServer.Text;
    }

    /// <summary>
    /// The components container exists only when the designer creates one, so it is checked for
    /// null before disposal.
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
    /// Designer layout. Besides setting positions, it fixes the combo box item order that Load
    /// relies on, the DialogResult values of both buttons, and the event wiring.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDatabaseError));
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      this.gradientPanel1 = new CALDARIO.Common.GradientPanel();
      this.ultraPictureBox2 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
      this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
      this.lblUserName = new Label();
      this.tbServerPassword = new TextBox();
      this.lblPassword = new Label();
      this.lblMsSqlAuthentication = new Label();
      this.tbServerUsername = new TextBox();
      this.tbSqlServer = new TextBox();
      this.label2 = new Label();
      this.label1 = new Label();
      this.tbSqlError = new TextBox();
      this.label3 = new Label();
      this.bnAbort = new Button();
      this.bnRetry = new Button();
      this.cbMsSqlAuthenticationMode = new ComboBox();
      this.gradientPanel1.SuspendLayout();
      this.SuspendLayout();
      //
      // gradientPanel1
      //
      this.gradientPanel1.BackgroundImage = (System.Drawing.Image)resources.GetObject("gradientPanel1.BackgroundImage");
      this.gradientPanel1.BackgroundImageLayout = ImageLayout.Stretch;
      this.gradientPanel1.Controls.Add(this.ultraPictureBox2);
      this.gradientPanel1.Controls.Add(this.ultraLabel2);
      this.gradientPanel1.Controls.Add(this.ultraLabel1);
      this.gradientPanel1.Controls.Add(this.ultraPictureBox1);
      this.gradientPanel1.Dock = DockStyle.Top;
      this.gradientPanel1.Location = new System.Drawing.Point(0, 0);
      this.gradientPanel1.Name = "gradientPanel1";
      this.gradientPanel1.PageEndColor = System.Drawing.Color.FromArgb(111, 171, 217);
      this.gradientPanel1.PageStartColor = System.Drawing.Color.FromArgb(12, 73, 133);
      this.gradientPanel1.Size = new System.Drawing.Size(593, 72);
      this.gradientPanel1.TabIndex = 2;
      //
      // ultraPictureBox2
      //
      this.ultraPictureBox2.BorderShadowColor = System.Drawing.Color.Empty;
      this.ultraPictureBox2.Image = resources.GetObject("ultraPictureBox2.Image");
      this.ultraPictureBox2.ImageTransparentColor = System.Drawing.Color.White;
      this.ultraPictureBox2.Location = new System.Drawing.Point(516, 12);
      this.ultraPictureBox2.Name = "ultraPictureBox2";
      this.ultraPictureBox2.Size = new System.Drawing.Size(48, 48);
      this.ultraPictureBox2.TabIndex = 3;
      //
      // ultraLabel2
      //
      appearance1.BackColor = System.Drawing.Color.Transparent;
      appearance1.FontData.SizeInPoints = 12F;
      appearance1.ForeColor = System.Drawing.Color.White;
      this.ultraLabel2.Appearance = appearance1;
      this.ultraLabel2.Location = new System.Drawing.Point(67, 38);
      this.ultraLabel2.Name = "ultraLabel2";
      this.ultraLabel2.Size = new System.Drawing.Size(266, 23);
      this.ultraLabel2.TabIndex = 0;
      this.ultraLabel2.Text = "Example Software Inc";
      //
      // ultraLabel1
      //
      appearance2.BackColor = System.Drawing.Color.Transparent;
      appearance2.FontData.SizeInPoints = 18F;
      appearance2.ForeColor = System.Drawing.Color.White;
      this.ultraLabel1.Appearance = appearance2;
      this.ultraLabel1.Location = new System.Drawing.Point(67, 13);
      this.ultraLabel1.Name = "ultraLabel1";
      this.ultraLabel1.Size = new System.Drawing.Size(164, 23);
      this.ultraLabel1.TabIndex = 2;
      this.ultraLabel1.Text = "LifeCheck";
      //
      // ultraPictureBox1
      //
      this.ultraPictureBox1.AutoSize = true;
      this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
      this.ultraPictureBox1.Image = resources.GetObject("ultraPictureBox1.Image");
      this.ultraPictureBox1.Location = new System.Drawing.Point(13, 13);
      this.ultraPictureBox1.Name = "ultraPictureBox1";
      this.ultraPictureBox1.Size = new System.Drawing.Size(48, 48);
      this.ultraPictureBox1.TabIndex = 0;
      //
      // lblUserName
      //
      this.lblUserName.AutoSize = true;
      this.lblUserName.BackColor = System.Drawing.Color.Transparent;
      this.lblUserName.Enabled = false;
      this.lblUserName.Location = new System.Drawing.Point(12, 251);
      this.lblUserName.Name = "lblUserName";
      this.lblUserName.Size = new System.Drawing.Size(63, 13);
      this.lblUserName.TabIndex = 17;
      this.lblUserName.Text = "User Name:";
      //
      // tbServerPassword
      //
      this.tbServerPassword.Enabled = false;
      this.tbServerPassword.Location = new System.Drawing.Point(145, 276);
      this.tbServerPassword.Name = "tbServerPassword";
      this.tbServerPassword.PasswordChar = '*';
      this.tbServerPassword.Size = new System.Drawing.Size(176, 20);
      this.tbServerPassword.TabIndex = 20;
      //
      // lblPassword
      //
      this.lblPassword.AutoSize = true;
      this.lblPassword.BackColor = System.Drawing.Color.Transparent;
      this.lblPassword.Enabled = false;
      this.lblPassword.Location = new System.Drawing.Point(12, 279);
      this.lblPassword.Name = "lblPassword";
      this.lblPassword.Size = new System.Drawing.Size(56, 13);
      this.lblPassword.TabIndex = 19;
      this.lblPassword.Text = "Password:";
      //
      // lblMsSqlAuthentication
      //
      this.lblMsSqlAuthentication.AutoSize = true;
      this.lblMsSqlAuthentication.BackColor = System.Drawing.Color.Transparent;
      this.lblMsSqlAuthentication.Location = new System.Drawing.Point(12, 224);
      this.lblMsSqlAuthentication.Name = "lblMsSqlAuthentication";
      this.lblMsSqlAuthentication.Size = new System.Drawing.Size(108, 13);
      this.lblMsSqlAuthentication.TabIndex = 15;
      this.lblMsSqlAuthentication.Text = "Authentication Mode:";
      //
      // tbServerUsername
      //
      this.tbServerUsername.Enabled = false;
      this.tbServerUsername.Location = new System.Drawing.Point(145, 248);
      this.tbServerUsername.Name = "tbServerUsername";
      this.tbServerUsername.Size = new System.Drawing.Size(174, 20);
      this.tbServerUsername.TabIndex = 18;
      //
      // tbSqlServer
      //
      this.tbSqlServer.Location = new System.Drawing.Point(145, 195);
      this.tbSqlServer.Name = "tbSqlServer";
      this.tbSqlServer.Size = new System.Drawing.Size(346, 20);
      this.tbSqlServer.TabIndex = 14;
      //
      // label2
      //
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(12, 198);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(109, 13);
      this.label2.TabIndex = 13;
      this.label2.Text = "SQL Server Instance:";
      //
      // label1
      //
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1.Location = new System.Drawing.Point(12, 90);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(569, 102);
      this.label1.TabIndex = 21;
      this.label1.Text = resources.GetString("label1.Text");
      //
      // tbSqlError
      //
      this.tbSqlError.Location = new System.Drawing.Point(15, 334);
      this.tbSqlError.Multiline = true;
      this.tbSqlError.Name = "tbSqlError";
      this.tbSqlError.Size = new System.Drawing.Size(566, 86);
      this.tbSqlError.TabIndex = 22;
      //
      // label3
      //
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(12, 318);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(71, 13);
      this.label3.TabIndex = 23;
      this.label3.Text = "Detailed Error";
      //
      // bnAbort
      //
      this.bnAbort.Anchor = AnchorStyles.None;
      this.bnAbort.BackColor = System.Drawing.Color.Lavender;
      this.bnAbort.DialogResult = DialogResult.Cancel;
      this.bnAbort.Location = new System.Drawing.Point(301, 426);
      this.bnAbort.Name = "bnAbort";
      this.bnAbort.Size = new System.Drawing.Size(75, 23);
      this.bnAbort.TabIndex = 24;
      this.bnAbort.Text = "&Abort";
      this.bnAbort.UseVisualStyleBackColor = false;
      //
      // bnRetry
      //
      this.bnRetry.Anchor = AnchorStyles.None;
      this.bnRetry.BackColor = System.Drawing.Color.Lavender;
      this.bnRetry.DialogResult = DialogResult.OK;
      this.bnRetry.Location = new System.Drawing.Point(220, 426);
      this.bnRetry.Name = "bnRetry";
      this.bnRetry.Size = new System.Drawing.Size(75, 23);
      this.bnRetry.TabIndex = 26;
      this.bnRetry.Text = "&Retry";
      this.bnRetry.UseVisualStyleBackColor = false;
      this.bnRetry.Click += new EventHandler(this.bnRetry_Click);
      //
      // cbMsSqlAuthenticationMode
      //
      this.cbMsSqlAuthenticationMode.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbMsSqlAuthenticationMode.FormattingEnabled = true;
      this.cbMsSqlAuthenticationMode.Items.AddRange(new object[] {
        "Windows Authentication",
        "SQL Server Authentication"});
      this.cbMsSqlAuthenticationMode.Location = new System.Drawing.Point(145, 221);
      this.cbMsSqlAuthenticationMode.Name = "cbMsSqlAuthenticationMode";
      this.cbMsSqlAuthenticationMode.Size = new System.Drawing.Size(174, 21);
      this.cbMsSqlAuthenticationMode.TabIndex = 27;
      this.cbMsSqlAuthenticationMode.SelectedIndexChanged += new EventHandler(this.authenticationComboBox_SelectedValueChanged);
      //
      // FormDatabaseError
      //
      this.AcceptButton = this.bnRetry;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.CancelButton = this.bnAbort;
      this.ClientSize = new System.Drawing.Size(593, 461);
      this.Controls.Add(this.cbMsSqlAuthenticationMode);
      this.Controls.Add(this.bnRetry);
      this.Controls.Add(this.bnAbort);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.tbSqlError);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.lblUserName);
      this.Controls.Add(this.tbServerPassword);
      this.Controls.Add(this.lblPassword);
      this.Controls.Add(this.lblMsSqlAuthentication);
      this.Controls.Add(this.tbServerUsername);
      this.Controls.Add(this.tbSqlServer);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.gradientPanel1);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormDatabaseError";
      this.ShowIcon = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "Database Connection Fail";
      this.Load += new EventHandler(this.FormDatabaseError_Load);
      this.gradientPanel1.ResumeLayout(false);
      this.gradientPanel1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }

  /// <summary>
  /// Lookups walk the list in order, so each one takes time proportional to the list length.
  /// </summary>
  public class ManufacturerList : System.Collections.Generic.List<Manufacturer>
  {
    public Manufacturer FindByName(string Manufacturer)
    {
      // Matches Name exactly and case-sensitively; the first match wins, and null means no match.
      int Index = GetIndex(Manufacturer);
      if (Index != -1)
      {
        return this[Index];
      }
      else
      {
        return null;
      }

    }
    /// <summary>
    /// The first match wins; null when no item has this ID.
    /// </summary>
    public Manufacturer FindByID(int id)
    {
      int idx = 0;
      foreach (Manufacturer m in this)
      {
        if (m.Id == id)
        {
          return m;
        }
        idx++;
      }
      return null;
    }
    /// <summary>
    /// Returns -1 when absent, which FindByName and Contains rely on.
    /// </summary>
    public int GetIndex(string Manufacturer)
    {
      // The counter i moves in step with foreach, so the returned value is a valid index for
      // this[Index].
      int i = 0;
      foreach (Manufacturer item in this)
      {
        if (item.Name == Manufacturer)
        {
          return i;
        }
        i++;
      }
      return -1;
    }

    /// <summary>
    /// Matches by name, unlike List.Contains, which compares Manufacturer objects.
    /// </summary>
    public bool Contains(string Manufacturer)
    {
      return (GetIndex(Manufacturer) != -1);
    }

    /// <summary>
    /// Each call queries again and builds a new list, in the order EnumerateManufacturers yields.
    /// </summary>
    public static ManufacturerList GetAll()
    {
      LifeCheckDataAccess DataBaseAccess = new LifeCheckDataAccess();
      ManufacturerList list = new ManufacturerList();
      list.AddRange(DataBaseAccess.EnumerateManufacturers());
      return list;
    }

    /// <summary>
    /// Builds one Manufacturer per row, in row order; an empty table yields an empty list.
    /// </summary>
    public static ManufacturerList FromTable(System.Data.DataTable table)
    {
      ManufacturerList list = new ManufacturerList();
      // A null table throws here, because table.Rows is dereferenced.
      foreach (DataRow row in table.Rows)
      {
        list.Add(new Manufacturer(row));
      }
      return list;
    }
  }
}
