/*
 * Hosts the detach-database wizard. It holds the values its pages fill in and read: target server,
 * database name, Azure and authentication choices, credentials, whether the target database
 * already exists, and the chassis to detach. It adds five page controls in the order start,
 * server, chassis, detaching, finish, and pages reach these values by casting ParentForm to this
 * type.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CALDARIO.DataAccess;
using CALDARIO.Common;
namespace CALDARIO.LifeCheck
{
    public class FormDetachWizard : WizardForm
    {
        private IContainer components;

        public string DatabaseServer { get; set; }
        public string DatabaseName { get; set; }
        public bool AzureMode { get; set; }
        public bool TrustedConnection { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public bool DetachedDatabaseExists { get; set; }
        /// <summary>
        /// Null until the chassis page's OnWizardNext assigns it; the detaching page enumerates it
        /// both to detach and to reattach.
        /// </summary>
        public LocationList ChassisToDetach { get; set; }

        private FormDetachWizardStart _formStart = new FormDetachWizardStart();
        private FormDetachWizardServer _formSelectServer = new FormDetachWizardServer();
        private FormDetachWizardChassis _formSelectChassis = new FormDetachWizardChassis();
        private FormDetachWizardDetaching _formDetaching = new FormDetachWizardDetaching();
        private FormDetachWizardEnd _formFinish = new FormDetachWizardEnd();
        
        public FormDetachWizard()
        {
            InitializeComponent();
            Controls.AddRange(new Control[] { _formStart, _formSelectServer, _formSelectChassis, _formDetaching, _formFinish });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            SuspendLayout();
            //
            // _backButton
            //
            _backButton.Location = new Point(295, 383);

            //
            // _nextButton
            //
            _nextButton.Location = new Point(376, 383);

            //
            // _cancelButton
            //
            _cancelButton.Location = new Point(457, 383);

            //
            // _finishButton
            //
            _finishButton.Location = new Point(376, 383);

            //
            // _separator
            //
            _separator.Location = new Point(-8, 367);
            _separator.Size = new Size(557, 10);
            //
            // FormDetachWizard
            //
            AutoScaleDimensions = new SizeF(6.0F, 13.0F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(544, 418);
            Name = "FormDetachWizard";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Detach Database Wizard";
            ResumeLayout(false);
        }
        #endregion
    }
}
