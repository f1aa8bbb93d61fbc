/*
 * Lets the user maintain lists of sessions and drivers, and set the order of sessions, from one
 * panel. On first opening, Initialise loads both lists from the data layer into BindingLists that
 * the two list boxes are bound to. Each button handler changes a business object, saves it through
 * Add, Update or Delete, and then makes the same change in the bound list so the list box redraws.
 * The name validators read _itemSelected, so the add and edit handlers must set it before they
 * show the input dialog. Session order lives in each Session's Order value: the up and down
 * buttons swap it between neighbours, and Ctrl+R resets it to ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CALDARIO.Common;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck
{
    public class SessionDriverPanel : LifeCheckMainPanel
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraButton bnSessionDown;
        private Infragistics.Win.Misc.UltraButton bnSessionUp;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.Misc.UltraButton bnEditDriver;
        private Infragistics.Win.Misc.UltraButton bnDeleteDriver;
        private Infragistics.Win.Misc.UltraButton bnAddDriver;
        private System.Windows.Forms.ListBox lbDrivers;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.Misc.UltraButton bnEditSession;
        private Infragistics.Win.Misc.UltraButton bnDeleteSession;
        private Infragistics.Win.Misc.UltraButton bnAddSession;
        private System.Windows.Forms.ListBox lbSessions;
        private System.Windows.Forms.Label label7;

        /// <summary>
        /// Set to false after the first OnPanelOpening, so later openings keep the loaded lists
        /// instead of reloading them.
        /// </summary>
        bool _initialising = true;
        /// <summary>
        /// Index of the item being edited, or -1 when adding. The validators use it to skip the
        /// item's own name when they check for duplicates.
        /// </summary>
        int _itemSelected = -1;
        /// <summary>
        /// These BindingList instances stay bound for the life of the panel. Initialise clears and
        /// refills them in place rather than replacing them.
        /// </summary>
        BindingList<Driver> _driverList = new BindingList<Driver>();
        BindingList<Session> _sessionList = new BindingList<Session>();

        public SessionDriverPanel()
        {
            InitializeComponent();
        }

        public override void OnPanelClosing()
        {
        }

        public override void OnPanelOpening()
        {
            // Loads the data only once. Later openings show whatever the lists held when the panel
            // was last closed.
            if (_initialising) { Initialise(); _initialising = false; }
        }

        /// <summary>
        /// Replaces the contents of both bound lists with fresh data. The Ctrl+R reset also calls
        /// it to pick up the saved order.
        /// </summary>
        void Initialise()
        {
            DriverList driverList = DriverList.GetAll(true);
            _driverList.Clear();
            foreach (Driver driver in driverList) _driverList.Add(driver);
            lbDrivers.DataSource = _driverList;
            // Selects the first entry when the list has any, so the edit and delete buttons have
            // an item to act on. An empty list leaves nothing selected.
            if (_driverList.Count > 0) lbDrivers.SelectedIndex = 0;

            SessionList sessionList = SessionList.GetAll();
            _sessionList.Clear();
            foreach (Session session in sessionList) _sessionList.Add(session);
            lbSessions.DataSource = _sessionList;
            if (_sessionList.Count > 0) lbSessions.SelectedIndex = 0;
        }

        #region Driver

        private void lbDrivers_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool driverSelected = (lbDrivers.SelectedIndex != -1);
            // Edit and delete are enabled only while a driver is selected.
            bnDeleteDriver.Enabled = bnEditDriver.Enabled = driverSelected;
        }

        private void bnAddDriver_Click(object sender, EventArgs e)
        {
            FormSingleInput f = new FormSingleInput("New Driver", "Driver Name : ", "", null);
            f.ValidateInputCallback = new FormSingleInput.ValidateInputDelegate(ValidateDriverCallback);
            // With -1, the validator treats every existing name as a clash, because no item is
            // being edited.
            _itemSelected = -1;
            if (f.ShowDialog() != DialogResult.OK) return;
            Driver driver = new Driver();
            driver.Name = f.InputValue;
            driver.Add();
            // Added to the bound list only after driver.Add has saved it, so a cancelled dialog
            // leaves both the store and the list unchanged.
            _driverList.Add(driver);
        }

        private void bnEditDriver_Click(object sender, EventArgs e)
        {
            _itemSelected = lbDrivers.SelectedIndex;
            if (_itemSelected == -1) return;
            Driver driver = lbDrivers.SelectedItem as Driver;
            FormDriverDetails f = new FormDriverDetails(driver);
            if (f.ShowDialog() != DialogResult.OK) return;
            // ResetItem makes the list box redraw this entry, so a changed name shows without
            // reloading.
            int index = _driverList.IndexOf(driver);
            _driverList.ResetItem(index);
        }

        private void bnDeleteDriver_Click(object sender, EventArgs e)
        {
            if (lbDrivers.SelectedIndex == -1) return;
            if (MessageBox.Show("Are you sure that you want to delete this driver?", Resources.ConfirmDelete, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes) return;
            Driver driver = lbDrivers.SelectedItem as Driver;
            // The driver leaves the bound list before its Delete call. Only a Yes answer gets this
            // far, because Cancel and No both return early.
            _driverList.Remove(driver);
            driver.Delete();
        }


        /// <summary>
        /// Rejects an empty name, and any name that matches another driver. An exact string
        /// comparison is used, so "Van" and "van" count as different.
        /// </summary>
        private bool ValidateDriverCallback(string driver, out string error)
        {
            if (driver == "")
            { error = "You must specify a name for the Driver"; return false; }

            Driver existDriver;
            if (_itemSelected == -1) existDriver = null;
            else existDriver = lbDrivers.Items[_itemSelected] as Driver;

            foreach (Driver existingDriver in lbDrivers.Items)
            {
                if (driver == existingDriver.Name)
                {
                    // A name match is allowed only when it is the driver being edited, checked by
                    // Id. When adding, existDriver is null, so any match fails.
                    if ((existDriver == null) || (existingDriver.Id != existDriver.Id))
                    {
                        error = "The name specified for this Driver matches that of an existing Driver.  Driver names must be unique";
                        return false;
                    }
                }
            }

            error = ""; return true;
        }

        #endregion

        #region Session

        private void lbSessions_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool sessionSelected = (lbSessions.SelectedIndex != -1);
            bnDeleteSession.Enabled = bnEditSession.Enabled  = sessionSelected;
        }

        private void bnAddSession_Click(object sender, EventArgs e)
        {
            FormSingleInput f = new FormSingleInput("New Session", "Session Name : ", "", null);
            f.ValidateInputCallback = new FormSingleInput.ValidateInputDelegate(ValidateSessionCallback);
            // Adding sets -1, so any existing session with the same name is rejected.
            _itemSelected = -1;
            if (f.ShowDialog() != DialogResult.OK) return;
            Session session = new Session();
            session.Name = f.InputValue;
            session.Add();
            _sessionList.Add(session);
        }

        private void bnEditSession_Click(object sender, EventArgs e)
        {
            // Recorded before the dialog opens, because ValidateSessionCallback reads it while the
            // dialog is open.
            _itemSelected = lbSessions.SelectedIndex;
            if (_itemSelected == -1) return;
            Session session = lbSessions.SelectedItem as Session;
            FormSingleInput f = new FormSingleInput("Edit Session", "Session Name : ", "", null);
            f.ValidateInputCallback = new FormSingleInput.ValidateInputDelegate(ValidateSessionCallback);
            // Prefills the current name. Keeping it unchanged passes validation, because the only
            // match found is this same session, which has the same ID.
            f.InputValue = session.Name;
            if (f.ShowDialog() != DialogResult.OK) return;
            session.Name = f.InputValue;
            session.Update();
            int index = _sessionList.IndexOf(session);
            _sessionList.ResetItem(index);
        }

        private void bnDeleteSession_Click(object sender, EventArgs e)
        {
            if (lbSessions.SelectedIndex == -1) return;
            if (MessageBox.Show("Are you sure that you want to delete this session?\n\nNote that any associated events will be deleted!", Resources.ConfirmDelete, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes) return;
            Session session = lbSessions.SelectedItem as Session;
            _sessionList.Remove(session);
            // The prompt warns that deleting a session also removes its events. What Delete
            // removes is up to Session.Delete.
            session.Delete();
        }

        private bool ValidateSessionCallback(string session, out string error)
        {
            if (session == "")
            { error = "You must specify a name for the Session"; return false; }

            Session existSession;
            if (_itemSelected == -1) existSession = null;
            else existSession = lbSessions.Items[_itemSelected] as Session;

            foreach (Session existingSession in lbSessions.Items)
            {
                if (session == existingSession.Name)
                {
                    // Same rule as for drivers, but compared by ID. For example, editing "Morning"
                    // at index 2 matches only itself and passes, while adding "Morning" fails.
                    if ((existSession == null) || (existingSession.ID != existSession.ID))
                    {
                        error = "The name specified for this Session matches that of an existing Session.  Session names must be unique";
                        return false;
                    }
                }
            }

            error = ""; return true;
        }

        private void bnSessionUp_Click(object sender, EventArgs e)
        {
            // Index 0 has nothing above it, and -1 means nothing is selected. Both cases return
            // here.
            if (lbSessions.SelectedIndex <= 0) return;
            Session prevSession = lbSessions.Items[lbSessions.SelectedIndex-1] as Session;
            Session selSession = lbSessions.Items[lbSessions.SelectedIndex] as Session;
            // Swaps the two Order values and saves both, so the stored sequence matches the new
            // on-screen order.
            int prevOrder = prevSession.Order;
            prevSession.Order = selSession.Order;
            selSession.Order = prevOrder;
            prevSession.Update();
            selSession.Update();
            // Suppose the selected session is at 3 and the previous one at 2. Removing 3 leaves
            // the previous session at 2, so inserting at 2 puts the selected session there and
            // pushes the previous one to 3.
            _sessionList.Remove(selSession);
            _sessionList.Insert(_sessionList.IndexOf(prevSession), selSession);
            // Restores the selection, which moved when the item was removed from the list.
            lbSessions.SelectedIndex = _sessionList.IndexOf(selSession);
        }

        private void bnSessionDown_Click(object sender, EventArgs e)
        {
            // The last item has nothing below it to swap with.
            if (lbSessions.SelectedIndex == -1 ||
                lbSessions.SelectedIndex == lbSessions.Items.Count - 1) return;
            Session selSession = lbSessions.Items[lbSessions.SelectedIndex] as Session;
            Session nextSession = lbSessions.Items[lbSessions.SelectedIndex+1] as Session;
            int nextOrder = selSession.Order;
            selSession.Order = nextSession.Order;
            nextSession.Order = nextOrder;
            selSession.Update();
            nextSession.Update();
            // Moves the next session in front of the selected one: it is removed, then inserted at
            // the selected session's current index.
            _sessionList.Remove(nextSession);
            _sessionList.Insert(_sessionList.IndexOf(selSession), nextSession);
        }

        private void lbSessions_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+R sets each session's Order back to its ID, saves it, and reloads both lists.
            // The shortcut is marked as handled whether or not the user confirms.
            if (e.Control && e.KeyCode == Keys.R)
            {
                if (MessageBox.Show("Confirm reset sequencing?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    foreach (Session session in _sessionList)
                    {
                        session.Order = session.ID;
                        session.Update();
                    }
                    Initialise();
                }
                e.Handled = true;
            }
        }


        #endregion

        /// <summary>
        /// Releases the designer's component container, if one was created, before the base cleanup
        /// runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and connects the click, selection and key events to the handlers
        /// above. The driver list is set to sort its items, but the session list keeps the order of
        /// its data.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.bnSessionDown = new Infragistics.Win.Misc.UltraButton();
            this.bnSessionUp = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.bnEditDriver = new Infragistics.Win.Misc.UltraButton();
            this.bnDeleteDriver = new Infragistics.Win.Misc.UltraButton();
            this.bnAddDriver = new Infragistics.Win.Misc.UltraButton();
            this.lbDrivers = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.bnEditSession = new Infragistics.Win.Misc.UltraButton();
            this.bnDeleteSession = new Infragistics.Win.Misc.UltraButton();
            this.bnAddSession = new Infragistics.Win.Misc.UltraButton();
            this.lbSessions = new System.Windows.Forms.ListBox();
            this.label7 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // bnSessionDown
            // 
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Navigation_Blue_Down;
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.bnSessionDown.Appearance = appearance1;
            this.bnSessionDown.Location = new System.Drawing.Point(218, 265);
            this.bnSessionDown.Name = "bnSessionDown";
            this.bnSessionDown.Size = new System.Drawing.Size(32, 32);
            this.bnSessionDown.TabIndex = 32;
            this.bnSessionDown.Click += new System.EventHandler(this.bnSessionDown_Click);
            // 
            // bnSessionUp
            // 
            appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.Navigation_Blue_Up;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.bnSessionUp.Appearance = appearance2;
            this.bnSessionUp.Location = new System.Drawing.Point(218, 227);
            this.bnSessionUp.Name = "bnSessionUp";
            this.bnSessionUp.Size = new System.Drawing.Size(32, 32);
            this.bnSessionUp.TabIndex = 31;
            this.bnSessionUp.Click += new System.EventHandler(this.bnSessionUp_Click);
            // 
            // ultraLabel4
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.Image = global::CALDARIO.LifeCheck.Properties.Resources.driver_48;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Middle";
            this.ultraLabel4.Appearance = appearance3;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.ImageSize = new System.Drawing.Size(48, 48);
            this.ultraLabel4.Location = new System.Drawing.Point(7, 5);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ultraLabel4.Size = new System.Drawing.Size(283, 48);
            this.ultraLabel4.TabIndex = 5;
            this.ultraLabel4.Text = "Sessions and Drivers";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(9, 442);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(540, 17);
            this.label2.TabIndex = 29;
            this.label2.Text = "Please note: Changes made to these settings will affect ALL Departments";
            // 
            // bnEditDriver
            // 
            appearance4.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
            this.bnEditDriver.Appearance = appearance4;
            this.bnEditDriver.Location = new System.Drawing.Point(609, 140);
            this.bnEditDriver.Name = "bnEditDriver";
            this.bnEditDriver.Size = new System.Drawing.Size(75, 30);
            this.bnEditDriver.TabIndex = 27;
            this.bnEditDriver.Text = "&Edit";
            this.bnEditDriver.Click += new System.EventHandler(this.bnEditDriver_Click);
            // 
            // bnDeleteDriver
            // 
            appearance5.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnDeleteDriver.Appearance = appearance5;
            this.bnDeleteDriver.Location = new System.Drawing.Point(609, 176);
            this.bnDeleteDriver.Name = "bnDeleteDriver";
            this.bnDeleteDriver.Size = new System.Drawing.Size(75, 30);
            this.bnDeleteDriver.TabIndex = 28;
            this.bnDeleteDriver.Text = "&Delete";
            this.bnDeleteDriver.Click += new System.EventHandler(this.bnDeleteDriver_Click);
            // 
            // bnAddDriver
            // 
            appearance6.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnAddDriver.Appearance = appearance6;
            this.bnAddDriver.Location = new System.Drawing.Point(609, 104);
            this.bnAddDriver.Name = "bnAddDriver";
            this.bnAddDriver.Size = new System.Drawing.Size(75, 30);
            this.bnAddDriver.TabIndex = 26;
            this.bnAddDriver.Text = "&Add";
            this.bnAddDriver.Click += new System.EventHandler(this.bnAddDriver_Click);
            // 
            // lbDrivers
            // 
            this.lbDrivers.HorizontalScrollbar = true;
            this.lbDrivers.Location = new System.Drawing.Point(403, 104);
            this.lbDrivers.Name = "lbDrivers";
            this.lbDrivers.Size = new System.Drawing.Size(200, 316);
            this.lbDrivers.Sorted = true;
            this.lbDrivers.TabIndex = 25;
            this.lbDrivers.SelectedIndexChanged += new System.EventHandler(this.lbDrivers_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(463, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 17);
            this.label1.TabIndex = 24;
            this.label1.Text = "Drivers";
            // 
            // bnEditSession
            // 
            appearance7.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
            this.bnEditSession.Appearance = appearance7;
            this.bnEditSession.Location = new System.Drawing.Point(218, 140);
            this.bnEditSession.Name = "bnEditSession";
            this.bnEditSession.Size = new System.Drawing.Size(75, 30);
            this.bnEditSession.TabIndex = 22;
            this.bnEditSession.Text = "&Edit";
            this.bnEditSession.Click += new System.EventHandler(this.bnEditSession_Click);
            // 
            // bnDeleteSession
            // 
            appearance8.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnDeleteSession.Appearance = appearance8;
            this.bnDeleteSession.Location = new System.Drawing.Point(218, 176);
            this.bnDeleteSession.Name = "bnDeleteSession";
            this.bnDeleteSession.Size = new System.Drawing.Size(75, 30);
            this.bnDeleteSession.TabIndex = 23;
            this.bnDeleteSession.Text = "&Delete";
            this.bnDeleteSession.Click += new System.EventHandler(this.bnDeleteSession_Click);
            // 
            // bnAddSession
            // 
            appearance9.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnAddSession.Appearance = appearance9;
            this.bnAddSession.Location = new System.Drawing.Point(218, 104);
            this.bnAddSession.Name = "bnAddSession";
            this.bnAddSession.Size = new System.Drawing.Size(75, 30);
            this.bnAddSession.TabIndex = 21;
            this.bnAddSession.Text = "&Add";
            this.bnAddSession.Click += new System.EventHandler(this.bnAddSession_Click);
            // 
            // lbSessions
            // 
            this.lbSessions.HorizontalScrollbar = true;
            this.lbSessions.Location = new System.Drawing.Point(12, 104);
            this.lbSessions.Name = "lbSessions";
            this.lbSessions.Size = new System.Drawing.Size(200, 316);
            this.lbSessions.TabIndex = 20;
            this.lbSessions.SelectedIndexChanged += new System.EventHandler(this.lbSessions_SelectedIndexChanged);
            this.lbSessions.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbSessions_KeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(42, 69);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 17);
            this.label7.TabIndex = 19;
            this.label7.Text = "Sessions";
            // 
            // SessionDriverPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.bnSessionDown);
            this.Controls.Add(this.bnSessionUp);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.bnEditDriver);
            this.Controls.Add(this.bnDeleteDriver);
            this.Controls.Add(this.bnAddDriver);
            this.Controls.Add(this.lbDrivers);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bnEditSession);
            this.Controls.Add(this.bnDeleteSession);
            this.Controls.Add(this.bnAddSession);
            this.Controls.Add(this.lbSessions);
            this.Controls.Add(this.label7);
            this.Name = "SessionDriverPanel";
            this.Size = new System.Drawing.Size(909, 639);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
