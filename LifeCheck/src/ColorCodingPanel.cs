/*
 * Edits the colour and threshold settings for component life, service intervals, wheels and
 * component statuses, loading stored values into the controls on the first opening and writing
 * them back on close. Edits to saved controls go through one shared handler that only raises the
 * _colorsAreDirty flag. OnPanelClosing then writes everything in one pass when that flag is set.
 * The custom-status row works differently: its picker and checkbox write the selected status as
 * soon as they change. Initialise runs once, from OnPanelOpening, and locks the groups for
 * detached sessions and non-administrators before loading values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
	/// <summary>
	/// Settings panel for the colours and thresholds that flag remaining life, service due and
	/// component statuses. Fixed settings and the seven named statuses are held in the controls and
	/// written when the panel closes. The custom status row is written to its status on every edit.
	/// </summary>
	public class ColorCodingPanel : LifeCheckMainPanel
	{
        /// <summary>
        /// Set by every colour, strike-out and threshold control wired to Color_ValueChanged.
        /// Handlers are already wired when Initialise loads stored values, so loading can also set
        /// this flag when a loaded value differs from the control's current one.
        /// </summary>
        private bool _colorsAreDirty;
        /// <summary>
        /// Dispose releases this container only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// One of the five group boxes that Initialise scans when locking the panel; it holds the
		/// seven named status rows and the custom-status row.
		/// </summary>
		private Infragistics.Win.Misc.UltraGroupBox ugbColorStatus;
		/// <summary>
		/// Bound in Initialise to the custom status list, with Name shown and Id as the value. Each
		/// item's ListObject is cast to ComponentStatus by the three custom-row handlers.
		/// DropDownList style allows choosing only from the list.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboCustomStatus;
        /// <summary>
        /// Wired to cbCustomStatusStrikeout_CheckedChanged, not Color_ValueChanged, so toggling it
        /// never sets the dirty flag and is not part of the close-time save.
        /// </summary>
        private System.Windows.Forms.CheckBox cbCustomStatusStrikeout;
        /// <summary>
        /// Wired to ucpCustomStatusColour_ColorChanged, so a colour change is written at once to
        /// whichever custom status the combo has selected.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpCustomStatusColour;
        private Infragistics.Win.Misc.UltraLabel ultraLabel35;
		/// <summary>
		/// Shown for Test ONLY; its change is compared with the stored StrikeOut on close.
		/// </summary>
		private System.Windows.Forms.CheckBox cbStatusTestOnlyStrikeout;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpStatusTestOnly;
		private Infragistics.Win.Misc.UltraLabel ultraLabel84;
        /// <summary>
        /// The four status strike-out checkboxes are wired to Color_ValueChanged. Their values are
        /// written on close together with the matching status colour.
        /// </summary>
        private System.Windows.Forms.CheckBox cbStatusFailedStrikeout;
        private System.Windows.Forms.CheckBox cbStatusRetiredStrikeout;
        private System.Windows.Forms.CheckBox cbStatusAccidentStrikeout;
		/// <summary>
		/// Each of the seven named-status pickers is wired to Color_ValueChanged. On close it is
		/// compared with its status's DisplayColor before any write.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpStatusOutToService;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpStatusToService;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpStatusFailed;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpStatusRetired;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpStatusAccident;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpStatusActive;
		private Infragistics.Win.Misc.UltraLabel ultraLabel83;
		private Infragistics.Win.Misc.UltraLabel ultraLabel82;
		private Infragistics.Win.Misc.UltraLabel ultraLabel81;
		private Infragistics.Win.Misc.UltraLabel ultraLabel80;
		private Infragistics.Win.Misc.UltraLabel ultraLabel79;
		private Infragistics.Win.Misc.UltraLabel ultraLabel78;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		/// <summary>
		/// Life limits group: its five colours and two thresholds are written on every dirty close,
		/// whatever the product key.
		/// </summary>
		private Infragistics.Win.Misc.UltraGroupBox ugbColorLimits;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpMoreThanHalfLife;
		/// <summary>
		/// Eight unit labels in the life, wheel and service groups have their Text bound in
		/// InitializeComponent to the DistanceMeasurement application setting. The unit next to
		/// each threshold therefore comes from that setting, not from this panel.
		/// </summary>
		private Infragistics.Win.Misc.UltraLabel ultraLabel15;
		private Infragistics.Win.Misc.UltraLabel ultraLabel14;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.Misc.UltraLabel ultraLabel10;
		/// <summary>
		/// Maximum is 9999 and Minimum stays at the default 0. The loaded default of 800 therefore
		/// fits, and any stored value from 0 to 9999 loads.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nupOutOfLifeValue;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpLessThanHalfLife;
		/// <summary>
		/// No Maximum is set in InitializeComponent, unlike the out-of-life box beside it.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nupFullLifeValue;
		private Infragistics.Win.Misc.UltraLabel ultraLabel11;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpOutOfLife;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpHasRunLessThan;
		private Infragistics.Win.Misc.UltraLabel ultraLabel13;
		private Infragistics.Win.Misc.UltraLabel ultraLabel12;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpLifeRemainingLess;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		/// <summary>
		/// OnPanelOpening sets its Visible on every opening from the WHEELS product option.
		/// OnPanelClosing uses that same Visible value to decide whether the wheel life and wheel
		/// service settings are written.
		/// </summary>
		private Infragistics.Win.Misc.UltraGroupBox ugbWheelColoring;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpWheelMoreThanHalf;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		/// <summary>
		/// Same 0 to 9999 range as the general out-of-life box.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nupWheelOutOfLife;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpWheelLessThanHalf;
		/// <summary>
		/// Keeps the default 0 to 100 range; the loaded default of 25 fits.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nupWheelFullLife;
		private Infragistics.Win.Misc.UltraLabel ultraLabel8;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpWheelOutOfLife;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpWheelRunLessThan;
		private Infragistics.Win.Misc.UltraLabel ultraLabel9;
		private Infragistics.Win.Misc.UltraLabel ultraLabel16;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpWheelLifeLessThan;
		/// <summary>
		/// General service group. Its seven values are written on every dirty close, after the
		/// wheel block.
		/// </summary>
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpServiceMoreThanHalf;
		private Infragistics.Win.Misc.UltraLabel ultraLabel17;
		private Infragistics.Win.Misc.UltraLabel ultraLabel18;
		private Infragistics.Win.Misc.UltraLabel ultraLabel19;
		private Infragistics.Win.Misc.UltraLabel ultraLabel20;
		/// <summary>
		/// Range 0 to 9999; the loaded default of 100 fits.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nupServiceToNextValue;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpServiceLessThanHalf;
		/// <summary>
		/// Keeps the default 0 to 100 range; the loaded default of 20 fits.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nupServiceSinceLastValue;
		private Infragistics.Win.Misc.UltraLabel ultraLabel21;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpServiceDue;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpServiceSinceLast;
		private Infragistics.Win.Misc.UltraLabel ultraLabel22;
		private Infragistics.Win.Misc.UltraLabel ultraLabel23;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpServiceToNext;
		/// <summary>
		/// Its visibility is not changed by this panel, but its values are saved only inside the
		/// ugbWheelColoring.Visible branch of OnPanelClosing.
		/// </summary>
		private Infragistics.Win.Misc.UltraGroupBox ugbWheelService;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpWheelServiceMoreThanHalf;
		private Infragistics.Win.Misc.UltraLabel ultraLabel24;
		private Infragistics.Win.Misc.UltraLabel ultraLabel25;
		private Infragistics.Win.Misc.UltraLabel ultraLabel26;
		private Infragistics.Win.Misc.UltraLabel ultraLabel27;
		private System.Windows.Forms.NumericUpDown nupWheelServiceToNextValue;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpWheelServiceLessThanHalf;
		private System.Windows.Forms.NumericUpDown nupWheelServiceSinceLastValue;
		private Infragistics.Win.Misc.UltraLabel ultraLabel28;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpWheelServiceDue;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpWheelServiceSinceLast;
		private Infragistics.Win.Misc.UltraLabel ultraLabel29;
		private Infragistics.Win.Misc.UltraLabel ultraLabel30;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpWheelServiceToNext;
		/// <summary>
		/// Stays true until the first OnPanelOpening, so stored values are loaded into the controls
		/// once and not reloaded on later openings.
		/// </summary>
		private bool _initialising = true;
		/// <summary>
		/// Builds and wires the controls only. Stored values are not read until the first
		/// OnPanelOpening, so before that the pickers and boxes hold their designer defaults.
		/// </summary>
		public ColorCodingPanel()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Writes the panel state back only when something was marked dirty. Life and service
        /// thresholds are cast from decimal to int; the controls have no decimal places, so the
        /// cast does not drop a fraction.
        /// </summary>
        public override void OnPanelClosing()
        {
            // Taken once and used for all three SetSetting batches below.
            var settings = GlobalSettings.Instance.LifeCheckSettings;

            // A close with no edit since the last save, or since loading, skips every write,
            // including the status updates.
            if (_colorsAreDirty)
            {
                // Each batch of SetSetting calls here is followed by one UpdateSettings call: one
                // for life limits, one for wheels and one for general service.
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.ColorOverHalfLife, this.ucpMoreThanHalfLife.ColorHtml, false);
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.ColorUnderHalfLife, this.ucpLessThanHalfLife.ColorHtml, false);
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.ColorFullLife, this.ucpHasRunLessThan.ColorHtml, false);
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.ColorLowLife, this.ucpLifeRemainingLess.ColorHtml, false);
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.ColorOutOfLife, this.ucpOutOfLife.ColorHtml, false);
                // Example: a box showing 25 casts to the int 25. The boxes have no decimal places,
                // so nothing is truncated in practice.
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.FullLifeValue, (int)this.nupFullLifeValue.Value, false);
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.LowLifeValue, (int)this.nupOutOfLifeValue.Value, false);

                // Called before the status updates, so the life limits are committed even if a
                // later status step throws.
                settings.UpdateSettings();

                // Each named status is looked up by its exact name and written only when its
                // colour or strike-out differs from the control. The comparison is an ordinal
                // string compare of the picker's HTML text, so a differently spelled form of the
                // same colour still counts as a change.
                var statuses = GlobalSettings.Instance.ComponentStatuses;
                // Each named status is saved through its own Update call, separately from
                // UpdateSettings. Only the statuses whose values differ are written.
                var status = statuses.Find("Active");
                // Example: if the stored text is "#ff0000" and the picker reports "#FF0000", the
                // ordinal compare sees a difference and the status is rewritten with the picker's
                // form.
                if (status.DisplayColor != ucpStatusActive.ColorHtml)
                {
                    status.DisplayColor = ucpStatusActive.ColorHtml;
                    status.Update();
                }

                status = statuses.Find("To Service");
                if (status.DisplayColor != ucpStatusToService.ColorHtml)
                {
                    status.DisplayColor = ucpStatusToService.ColorHtml;
                    status.Update();
                }

                status = statuses.Find("Out to Service");
                if (status.DisplayColor != ucpStatusOutToService.ColorHtml)
                {
                    status.DisplayColor = ucpStatusOutToService.ColorHtml;
                    status.Update();
                }

                // Only the statuses that have a strike-out checkbox compare and write StrikeOut.
                // Active, To Service and Out to Service compare colour only.
                status = statuses.Find("Accident Damaged");
                // Either a colour difference or a strike-out difference triggers the write. Both
                // fields are then set from the controls before Update.
                if (status.DisplayColor != ucpStatusAccident.ColorHtml
                    || status.StrikeOut != cbStatusAccidentStrikeout.Checked)
                {
                    status.DisplayColor = ucpStatusAccident.ColorHtml;
                    status.StrikeOut = cbStatusAccidentStrikeout.Checked;
                    status.Update();
                }

                status = statuses.Find("FAILED");
                if (status.DisplayColor != ucpStatusFailed.ColorHtml
                    || status.StrikeOut != cbStatusFailedStrikeout.Checked)
                {
                    status.DisplayColor = ucpStatusFailed.ColorHtml;
                    status.StrikeOut = cbStatusFailedStrikeout.Checked;
                    status.Update();
                }

                status = statuses.Find("Retired");
                if (status.DisplayColor != ucpStatusRetired.ColorHtml
                    || status.StrikeOut != cbStatusRetiredStrikeout.Checked)
                {
                    status.DisplayColor = ucpStatusRetired.ColorHtml;
                    status.StrikeOut = cbStatusRetiredStrikeout.Checked;
                    status.Update();
                }

                status = statuses.Find("Test ONLY");
                if (status.DisplayColor != ucpStatusTestOnly.ColorHtml
                    || status.StrikeOut != cbStatusTestOnlyStrikeout.Checked)
                {
                    status.DisplayColor = ucpStatusTestOnly.ColorHtml;
                    status.StrikeOut = cbStatusTestOnlyStrikeout.Checked;
                    status.Update();
                }

                // Wheel life and wheel service settings are both written only while the wheel life
                // group is shown. That group is shown only when the product key has the WHEELS
                // option. If it is hidden, stored wheel values keep whatever they held before.
                if (ugbWheelColoring.Visible)
                {
                    // The seven wheel life values mirror the seven general life values above,
                    // using the Wheel-prefixed keys.
                    settings.SetSetting(LifeCheckSettings.LifeCheckSetting.WheelColorOverHalfLife, this.ucpWheelMoreThanHalf.ColorHtml, false);
                    settings.SetSetting(LifeCheckSettings.LifeCheckSetting.WheelColorUnderHalfLife, this.ucpWheelLessThanHalf.ColorHtml, false);
                    settings.SetSetting(LifeCheckSettings.LifeCheckSetting.WheelColorFullLife, this.ucpWheelRunLessThan.ColorHtml, false);
                    settings.SetSetting(LifeCheckSettings.LifeCheckSetting.WheelColorLowLife, this.ucpWheelLifeLessThan.ColorHtml, false);
                    settings.SetSetting(LifeCheckSettings.LifeCheckSetting.WheelColorOutOfLife, this.ucpWheelOutOfLife.ColorHtml, false);
                    settings.SetSetting(LifeCheckSettings.LifeCheckSetting.WheelFullLifeValue, (int)this.nupWheelFullLife.Value, false);
                    settings.SetSetting(LifeCheckSettings.LifeCheckSetting.WheelLowLifeValue, (int)this.nupWheelOutOfLife.Value, false);

                    // The wheel service values sit in a separate group box but share this branch
                    // and its UpdateSettings call.
                    settings.SetSetting(LifeCheckSettings.LifeCheckSetting.WheelServiceColorOverHalf, this.ucpWheelServiceMoreThanHalf.ColorHtml, false);
                    settings.SetSetting(LifeCheckSettings.LifeCheckSetting.WheelServiceColorUnderHalf, this.ucpWheelServiceLessThanHalf.ColorHtml, false);
                    settings.SetSetting(LifeCheckSettings.LifeCheckSetting.WheelServiceValueSinceLast, (int)this.nupWheelServiceSinceLastValue.Value, false);
                    settings.SetSetting(LifeCheckSettings.LifeCheckSetting.WheelServiceColorSinceLast, this.ucpWheelServiceSinceLast.ColorHtml, false);
                    settings.SetSetting(LifeCheckSettings.LifeCheckSetting.WheelServiceValueToNext, (int)this.nupWheelServiceToNextValue.Value, false);
                    settings.SetSetting(LifeCheckSettings.LifeCheckSetting.WheelServiceColorToNext, this.ucpWheelServiceToNext.ColorHtml, false);
                    settings.SetSetting(LifeCheckSettings.LifeCheckSetting.WheelServiceColorDue, this.ucpWheelServiceDue.ColorHtml, false);

                    // Commits both wheel groups together. Nothing wheel-related is committed when
                    // the wheel life group is hidden.
                    settings.UpdateSettings();

                }

                // General service values are written even when the wheel group is hidden, because
                // this block is outside that branch.
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.ServiceColorOverHalf, this.ucpServiceMoreThanHalf.ColorHtml, false);
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.ServiceColorUnderHalf, this.ucpServiceLessThanHalf.ColorHtml, false);
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.ServiceValueSinceLast, (int)this.nupServiceSinceLastValue.Value, false);
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.ServiceColorSinceLast, this.ucpServiceSinceLast.ColorHtml, false);
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.ServiceValueToNext, (int)this.nupServiceToNextValue.Value, false);
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.ServiceColorToNext, this.ucpServiceToNext.ColorHtml, false);
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.ServiceColorDue, this.ucpServiceDue.ColorHtml, false);

                // Third and last commit of this close. It runs after the status updates, so the
                // service settings are saved after any status changes.
                settings.UpdateSettings();

                // Cleared so that closing again without further edits writes nothing.
                _colorsAreDirty = false;
            }
        }

        /// <summary>
        /// Loads values on the first opening only. Wheel group visibility is set after that, and
        /// again on every opening, so a change to the product key shows the next time the panel
        /// opens.
        /// </summary>
        public override void OnPanelOpening()
        {
            // Initialise runs before the flag is cleared. If it throws, for example on a threshold
            // outside a box's range, the flag stays true and the next opening tries the load
            // again.
            if (this._initialising)
            {
                this.Initialise();
                this._initialising = false;
            }

            // Set after loading, so the wheel group matches the current product key on every
            // opening, not just the first.
            this.ugbWheelColoring.Visible = GlobalSettings.Instance.ProductKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.WHEELS);
        }

		/// <summary>
		/// Locks controls first and then loads stored values in a fixed order. Each value assigned
		/// here raises the change event of its control, and the custom-row assignments can write
		/// back to the selected status through their handlers when the values differ.
		/// </summary>
		private void Initialise()
		{
            // Detached mode and non-administrator users both get a read-only panel. Only direct
            // children of the five listed group boxes are changed. Colour pickers use ReadOnly,
            // while checkboxes and numeric boxes are disabled.
            if (GlobalSettings.Instance.DetachedMode || !GlobalSettings.Instance.LoggedInUser.IsAdministrator)
			{
				// ugbWheelService is in this list even though it is never hidden, so its controls
				// are locked along with the rest.
				foreach (var groupBox in new Control[] { ugbColorStatus, ugbColorLimits, ultraGroupBox1, ugbWheelService, ugbWheelColoring })
				{
					// The controls collection enumerates as object, hence the type tests and
					// casts. Labels and the custom-status combo match none of the three types and
					// are left unchanged, so the combo stays selectable while its picker and
					// checkbox are locked.
					foreach (var control in groupBox.Controls)
					{
						if (control is Infragistics.Win.UltraWinEditors.UltraColorPicker)
							((Infragistics.Win.UltraWinEditors.UltraColorPicker)control).ReadOnly = true;
						else if (control is CheckBox)
							((CheckBox)control).Enabled = false;
						else if (control is NumericUpDown)
							((NumericUpDown)control).Enabled = false;
					}
				}
			}

		    // Any stored colour that is missing falls back to white ("#FFFFFF") before it goes
		    // through ColorTranslator.FromHtml.
		    var settings = GlobalSettings.Instance.LifeCheckSettings;

            // ColorTranslator.FromHtml accepts forms such as "#RRGGBB" and named colours. A
            // malformed stored string throws here and stops the rest of the load.
            ucpMoreThanHalfLife.Color = ColorTranslator.FromHtml(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ColorOverHalfLife, "#FFFFFF"));
            ucpLessThanHalfLife.Color = ColorTranslator.FromHtml(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ColorUnderHalfLife, "#FFFFFF"));
            ucpHasRunLessThan.Color = ColorTranslator.FromHtml(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ColorFullLife, "#FFFFFF"));
			ucpLifeRemainingLess.Color = ColorTranslator.FromHtml(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ColorLowLife, "#FFFFFF"));
            ucpOutOfLife.Color = ColorTranslator.FromHtml(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ColorOutOfLife, "#FFFFFF"));
            // nupFullLifeValue keeps the default NumericUpDown range of 0 to 100, so a stored
            // value outside that range makes this assignment throw. The out-of-life box allows 0
            // to 9999.
            nupFullLifeValue.Value = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.FullLifeValue, 25);
            // Default 800 is within this box's 0 to 9999 range.
            nupOutOfLifeValue.Value = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.LowLifeValue, 800);

		    // A status that is not found shows as white with no strike-out. The closing code does
		    // not repeat this null check.
		    var cs = GlobalSettings.Instance.ComponentStatuses.Find("Active");
		    // cs is reused for each lookup. Every status is found by the exact names that
		    // OnPanelClosing uses, so renaming one means changing both places.
		    ucpStatusActive.Color = ColorTranslator.FromHtml(cs == null ? "#FFFFFF" : cs.DisplayColor);
            cs = GlobalSettings.Instance.ComponentStatuses.Find("Accident Damaged");
            ucpStatusAccident.Color = ColorTranslator.FromHtml(cs == null ? "#FFFFFF" : cs.DisplayColor);
            // Only the four statuses with strike-out checkboxes read StrikeOut here; Active, To
            // Service and Out to Service load colour only.
            cbStatusAccidentStrikeout.Checked = cs == null ? false : cs.StrikeOut;            
            cs = GlobalSettings.Instance.ComponentStatuses.Find("To Service");
            ucpStatusToService.Color = ColorTranslator.FromHtml(cs == null ? "#FFFFFF" : cs.DisplayColor);
            cs = GlobalSettings.Instance.ComponentStatuses.Find("Out to Service");
            ucpStatusOutToService.Color = ColorTranslator.FromHtml(cs == null ? "#FFFFFF" : cs.DisplayColor);
            cs = GlobalSettings.Instance.ComponentStatuses.Find("FAILED");
            ucpStatusFailed.Color = ColorTranslator.FromHtml(cs == null ? "#FFFFFF" : cs.DisplayColor);
            cbStatusFailedStrikeout.Checked = cs == null ? false : cs.StrikeOut; 
            cs = GlobalSettings.Instance.ComponentStatuses.Find("Retired");
            ucpStatusRetired.Color = ColorTranslator.FromHtml(cs == null ? "#FFFFFF" : cs.DisplayColor);
            cbStatusRetiredStrikeout.Checked = cs == null ? false : cs.StrikeOut; 
            cs = GlobalSettings.Instance.ComponentStatuses.Find("Test ONLY");
            ucpStatusTestOnly.Color = ColorTranslator.FromHtml(cs == null ? "#FFFFFF" : cs.DisplayColor);
            cbStatusTestOnlyStrikeout.Checked = cs == null ? false : cs.StrikeOut; 

            //populate custom status list
            var customStatusList = ComponentStatusList.GetCustom();
            // Items are bound by Name for display and by Id as the value. Selecting index 0 raises
            // SelectionChanged, which loads that status's colour and strike-out into the custom
            // controls.
            this.comboCustomStatus.DataSource = customStatusList;
			// DisplayMember and ValueMember are set after DataSource is assigned.
			this.comboCustomStatus.DisplayMember = "Name";
			this.comboCustomStatus.ValueMember = "Id";
            // With an empty list nothing is selected. SelectedItem stays null and the custom-row
            // handlers return early, so edits to the custom picker or checkbox are not saved
            // anywhere.
            if (customStatusList.Count > 0)
                this.comboCustomStatus.SelectedIndex = 0;

            // A service colour that was never stored borrows the matching life colour. For
            // example, if ServiceColorOverHalf is missing, the stored ColorOverHalfLife
            // colour is shown and is then saved under the service key on the next dirty close.
            var defaultMore = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ColorOverHalfLife, "#FFFFFF");
            ucpServiceMoreThanHalf.Color = ColorTranslator.FromHtml(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ServiceColorOverHalf, defaultMore));
            // Wheel service shares the same fallback, so with neither service key stored, both
            // service pickers show the stored life colour.
            ucpWheelServiceMoreThanHalf.Color = ColorTranslator.FromHtml(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.WheelServiceColorOverHalf, defaultMore));

            var defaultLess = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ColorUnderHalfLife, "#FFFFFF");
            ucpServiceLessThanHalf.Color = ColorTranslator.FromHtml(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ServiceColorUnderHalf, defaultLess));
            ucpWheelServiceLessThanHalf.Color = ColorTranslator.FromHtml(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.WheelServiceColorUnderHalf, defaultLess));

            // Since-last limits default to 20 and to-next limits default to 100. Both since-last
            // boxes keep the 0 to 100 range, so a larger stored value throws here.
            nupServiceSinceLastValue.Value = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ServiceValueSinceLast, 20);
            // Loaded whether or not the WHEELS option is set, unlike the wheel life values below.
            nupWheelServiceSinceLastValue.Value = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.WheelServiceValueSinceLast, 20);
            ucpServiceSinceLast.Color = ColorTranslator.FromHtml(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ServiceColorSinceLast, "#FFFFFF"));
            ucpWheelServiceSinceLast.Color = ColorTranslator.FromHtml(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.WheelServiceColorSinceLast, "#FFFFFF"));

            nupServiceToNextValue.Value = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ServiceValueToNext, 100);
            // Default 100 for both to-next boxes, within their 0 to 9999 range.
            nupWheelServiceToNextValue.Value = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.WheelServiceValueToNext, 100);
            ucpServiceToNext.Color = ColorTranslator.FromHtml(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ServiceColorToNext, "#FFFFFF"));
            ucpWheelServiceToNext.Color = ColorTranslator.FromHtml(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.WheelServiceColorToNext, "#FFFFFF"));

            // Service due, for both general and wheel service, falls back to the stored
            // out-of-life colour rather than to white.
            var defaultDue = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ColorOutOfLife, "#FFFFFF");
            ucpServiceDue.Color = ColorTranslator.FromHtml(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ServiceColorDue, defaultDue));
            // Example: with no ServiceColorDue stored and ColorOutOfLife stored, both due pickers
            // show the out-of-life colour. With neither stored, FromHtml receives "#FFFFFF" and
            // both show white.
            ucpWheelServiceDue.Color = ColorTranslator.FromHtml(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.WheelServiceColorDue, defaultDue));

            // Because Initialise runs only on the first opening, the wheel life controls are
            // filled only if the option is set at that time. Otherwise they keep their designer
            // defaults.
            if (GlobalSettings.Instance.ProductKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.WHEELS))
            {
                ucpWheelMoreThanHalf.Color = ColorTranslator.FromHtml(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.WheelColorOverHalfLife, "#FFFFFF"));
                ucpWheelLessThanHalf.Color = ColorTranslator.FromHtml(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.WheelColorUnderHalfLife, "#FFFFFF"));
                ucpWheelRunLessThan.Color = ColorTranslator.FromHtml(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.WheelColorFullLife, "#FFFFFF"));
                ucpWheelLifeLessThan.Color = ColorTranslator.FromHtml(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.WheelColorLowLife, "#FFFFFF"));
                ucpWheelOutOfLife.Color = ColorTranslator.FromHtml(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.WheelColorOutOfLife, "#FFFFFF"));
                // Default 25 fits the 0 to 100 range of this box.
                nupWheelFullLife.Value = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.WheelFullLifeValue, 25);
                nupWheelOutOfLife.Value = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.WheelLowLifeValue, 800);

            }
		}

		#region Event Handlers

		/// <summary>
		/// Loading the selected status into the custom picker and checkbox raises their change
		/// events. Those handlers find the values already equal, so the load itself writes nothing.
		/// </summary>
		private void comboCustomStatus_SelectionChanged(object sender, EventArgs e)
		{
			// Reads the bound ComponentStatus directly from the selected list item, so the picker
			// and checkbox show what that object currently holds.
			ComponentStatus cs = (ComponentStatus)comboCustomStatus.SelectedItem.ListObject;
			// The two assignments below raise the custom picker's and checkbox's own change
			// handlers, not Color_ValueChanged.
			ucpCustomStatusColour.Color = ColorTranslator.FromHtml(cs.DisplayColor);
			cbCustomStatusStrikeout.Checked = cs.StrikeOut;
		}

		/// <summary>
		/// Shared handler for every control that is saved on close. It only marks the panel dirty,
		/// and nothing is written until OnPanelClosing.
		/// </summary>
		private void Color_ValueChanged(object sender, EventArgs e)
		{
            // Only sets the flag and never clears it. Clearing happens only at the end of a dirty
            // OnPanelClosing.
            this._colorsAreDirty = true;
        }

		/// <summary>
		/// Writes the custom status immediately on each colour change. This does not depend on the
		/// dirty flag or on closing the panel.
		/// </summary>
		private void ucpCustomStatusColour_ColorChanged(object sender, EventArgs e)
		{
			// SelectedItem is null when the custom list is empty or nothing is selected. The
			// change is then kept only in the control.
			if (comboCustomStatus.SelectedItem == null)
				return;
			ComponentStatus cs = (ComponentStatus)comboCustomStatus.SelectedItem.ListObject;
			// The comparison skips the write when the picker was only refreshed from the selected
			// status, for example after a selection change.
			if (cs.DisplayColor != ucpCustomStatusColour.ColorHtml)
			{
				cs.DisplayColor = ucpCustomStatusColour.ColorHtml;
				// Each change is saved on its own, so moving through several colours writes
				// several times.
				cs.Update();
			}
		}

		/// <summary>
		/// Like the colour handler, this writes strike-out straight to the selected custom status
		/// and skips the write when the value already matches.
		/// </summary>
		private void cbCustomStatusStrikeout_CheckedChanged(object sender, EventArgs e)
		{
			if (comboCustomStatus.SelectedItem == null)
				return;
			ComponentStatus cs = (ComponentStatus)comboCustomStatus.SelectedItem.ListObject;
			// Same skip-if-equal guard as the colour handler. A selection change that loads a
			// matching value therefore causes no write.
			if (cs.StrikeOut != cbCustomStatusStrikeout.Checked)
			{
				cs.StrikeOut = cbCustomStatusStrikeout.Checked;
				cs.Update();
			}
		}

		#endregion Event Handlers


		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed resources are released only on an explicit Dispose, not when the object is
			// finalised.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			// Always called, so the base panel and the child controls added in InitializeComponent
			// are released as well.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates every control, places it in its group box and wires handlers. Every picker,
		/// numeric box and strike-out checkbox outside the custom row goes to Color_ValueChanged,
		/// and the custom row goes to its own handlers. Each control's BeginInit is matched by an
		/// EndInit after layout.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorCodingPanel));
			Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
			this.ugbColorStatus = new Infragistics.Win.Misc.UltraGroupBox();
			this.comboCustomStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.cbCustomStatusStrikeout = new System.Windows.Forms.CheckBox();
			this.ucpCustomStatusColour = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.ultraLabel35 = new Infragistics.Win.Misc.UltraLabel();
			this.cbStatusTestOnlyStrikeout = new System.Windows.Forms.CheckBox();
			this.ucpStatusTestOnly = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.ultraLabel84 = new Infragistics.Win.Misc.UltraLabel();
			this.cbStatusFailedStrikeout = new System.Windows.Forms.CheckBox();
			this.cbStatusRetiredStrikeout = new System.Windows.Forms.CheckBox();
			this.cbStatusAccidentStrikeout = new System.Windows.Forms.CheckBox();
			this.ucpStatusOutToService = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.ucpStatusToService = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.ucpStatusFailed = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.ucpStatusRetired = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.ucpStatusAccident = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.ucpStatusActive = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.ultraLabel83 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel82 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel81 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel80 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel79 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel78 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.ugbColorLimits = new Infragistics.Win.Misc.UltraGroupBox();
			this.ucpMoreThanHalfLife = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
			this.nupOutOfLifeValue = new System.Windows.Forms.NumericUpDown();
			this.ucpLessThanHalfLife = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.nupFullLifeValue = new System.Windows.Forms.NumericUpDown();
			this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
			this.ucpOutOfLife = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.ucpHasRunLessThan = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
			this.ucpLifeRemainingLess = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.ugbWheelColoring = new Infragistics.Win.Misc.UltraGroupBox();
			this.ucpWheelMoreThanHalf = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.nupWheelOutOfLife = new System.Windows.Forms.NumericUpDown();
			this.ucpWheelLessThanHalf = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.nupWheelFullLife = new System.Windows.Forms.NumericUpDown();
			this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
			this.ucpWheelOutOfLife = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.ucpWheelRunLessThan = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
			this.ucpWheelLifeLessThan = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ucpServiceMoreThanHalf = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
			this.nupServiceToNextValue = new System.Windows.Forms.NumericUpDown();
			this.ucpServiceLessThanHalf = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.nupServiceSinceLastValue = new System.Windows.Forms.NumericUpDown();
			this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
			this.ucpServiceDue = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.ucpServiceSinceLast = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
			this.ucpServiceToNext = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.ugbWheelService = new Infragistics.Win.Misc.UltraGroupBox();
			this.ucpWheelServiceMoreThanHalf = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
			this.nupWheelServiceToNextValue = new System.Windows.Forms.NumericUpDown();
			this.ucpWheelServiceLessThanHalf = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.nupWheelServiceSinceLastValue = new System.Windows.Forms.NumericUpDown();
			this.ultraLabel28 = new Infragistics.Win.Misc.UltraLabel();
			this.ucpWheelServiceDue = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.ucpWheelServiceSinceLast = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.ultraLabel29 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel30 = new Infragistics.Win.Misc.UltraLabel();
			this.ucpWheelServiceToNext = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			((System.ComponentModel.ISupportInitialize)(this.ugbColorStatus)).BeginInit();
			this.ugbColorStatus.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboCustomStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpCustomStatusColour)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpStatusTestOnly)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpStatusOutToService)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpStatusToService)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpStatusFailed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpStatusRetired)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpStatusAccident)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpStatusActive)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbColorLimits)).BeginInit();
			this.ugbColorLimits.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ucpMoreThanHalfLife)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nupOutOfLifeValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpLessThanHalfLife)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nupFullLifeValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpOutOfLife)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpHasRunLessThan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpLifeRemainingLess)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbWheelColoring)).BeginInit();
			this.ugbWheelColoring.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ucpWheelMoreThanHalf)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nupWheelOutOfLife)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpWheelLessThanHalf)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nupWheelFullLife)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpWheelOutOfLife)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpWheelRunLessThan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpWheelLifeLessThan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ucpServiceMoreThanHalf)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nupServiceToNextValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpServiceLessThanHalf)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nupServiceSinceLastValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpServiceDue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpServiceSinceLast)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpServiceToNext)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbWheelService)).BeginInit();
			this.ugbWheelService.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ucpWheelServiceMoreThanHalf)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nupWheelServiceToNextValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpWheelServiceLessThanHalf)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nupWheelServiceSinceLastValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpWheelServiceDue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpWheelServiceSinceLast)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpWheelServiceToNext)).BeginInit();
			this.SuspendLayout();
			// 
			// ugbColorStatus
			// 
			this.ugbColorStatus.Controls.Add(this.comboCustomStatus);
			this.ugbColorStatus.Controls.Add(this.cbCustomStatusStrikeout);
			this.ugbColorStatus.Controls.Add(this.ucpCustomStatusColour);
			this.ugbColorStatus.Controls.Add(this.ultraLabel35);
			this.ugbColorStatus.Controls.Add(this.cbStatusTestOnlyStrikeout);
			this.ugbColorStatus.Controls.Add(this.ucpStatusTestOnly);
			this.ugbColorStatus.Controls.Add(this.ultraLabel84);
			this.ugbColorStatus.Controls.Add(this.cbStatusFailedStrikeout);
			this.ugbColorStatus.Controls.Add(this.cbStatusRetiredStrikeout);
			this.ugbColorStatus.Controls.Add(this.cbStatusAccidentStrikeout);
			this.ugbColorStatus.Controls.Add(this.ucpStatusOutToService);
			this.ugbColorStatus.Controls.Add(this.ucpStatusToService);
			this.ugbColorStatus.Controls.Add(this.ucpStatusFailed);
			this.ugbColorStatus.Controls.Add(this.ucpStatusRetired);
			this.ugbColorStatus.Controls.Add(this.ucpStatusAccident);
			this.ugbColorStatus.Controls.Add(this.ucpStatusActive);
			this.ugbColorStatus.Controls.Add(this.ultraLabel83);
			this.ugbColorStatus.Controls.Add(this.ultraLabel82);
			this.ugbColorStatus.Controls.Add(this.ultraLabel81);
			this.ugbColorStatus.Controls.Add(this.ultraLabel80);
			this.ugbColorStatus.Controls.Add(this.ultraLabel79);
			this.ugbColorStatus.Controls.Add(this.ultraLabel78);
			this.ugbColorStatus.Location = new System.Drawing.Point(581, 110);
			this.ugbColorStatus.Name = "ugbColorStatus";
			this.ugbColorStatus.Size = new System.Drawing.Size(487, 366);
			this.ugbColorStatus.TabIndex = 5;
			this.ugbColorStatus.Text = "Component Status Colour Coding";
			// 
			// comboCustomStatus
			// 
			this.comboCustomStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.comboCustomStatus.Location = new System.Drawing.Point(143, 231);
			this.comboCustomStatus.Name = "comboCustomStatus";
			this.comboCustomStatus.Size = new System.Drawing.Size(187, 21);
			this.comboCustomStatus.TabIndex = 19;
			this.comboCustomStatus.SelectionChanged += new System.EventHandler(comboCustomStatus_SelectionChanged);
			// 
			// cbCustomStatusStrikeout
			// 
			this.cbCustomStatusStrikeout.AutoSize = true;
			this.cbCustomStatusStrikeout.Location = new System.Drawing.Point(377, 261);
			this.cbCustomStatusStrikeout.Name = "cbCustomStatusStrikeout";
			this.cbCustomStatusStrikeout.Size = new System.Drawing.Size(95, 17);
			this.cbCustomStatusStrikeout.TabIndex = 21;
			this.cbCustomStatusStrikeout.Text = "Strike-out Text";
			this.cbCustomStatusStrikeout.UseVisualStyleBackColor = true;
			this.cbCustomStatusStrikeout.CheckedChanged += new System.EventHandler(cbCustomStatusStrikeout_CheckedChanged);
			// 
			// ucpCustomStatusColour
			// 
			this.ucpCustomStatusColour.Location = new System.Drawing.Point(186, 258);
			this.ucpCustomStatusColour.Name = "ucpCustomStatusColour";
			this.ucpCustomStatusColour.Size = new System.Drawing.Size(144, 21);
			this.ucpCustomStatusColour.TabIndex = 20;
			this.ucpCustomStatusColour.Text = "Control";
			this.ucpCustomStatusColour.ColorChanged += new System.EventHandler(this.ucpCustomStatusColour_ColorChanged);
			// 
			// ultraLabel35
			// 
			appearance79.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel35.Appearance = appearance79;
			this.ultraLabel35.AutoSize = true;
			this.ultraLabel35.Location = new System.Drawing.Point(28, 235);
			this.ultraLabel35.Name = "ultraLabel35";
			this.ultraLabel35.Size = new System.Drawing.Size(84, 14);
			this.ultraLabel35.TabIndex = 18;
			this.ultraLabel35.Text = "Custom Status :";
			// 
			// cbStatusTestOnlyStrikeout
			// 
			this.cbStatusTestOnlyStrikeout.AutoSize = true;
			this.cbStatusTestOnlyStrikeout.Location = new System.Drawing.Point(377, 203);
			this.cbStatusTestOnlyStrikeout.Name = "cbStatusTestOnlyStrikeout";
			this.cbStatusTestOnlyStrikeout.Size = new System.Drawing.Size(95, 17);
			this.cbStatusTestOnlyStrikeout.TabIndex = 17;
			this.cbStatusTestOnlyStrikeout.Text = "Strike-out Text";
			this.cbStatusTestOnlyStrikeout.UseVisualStyleBackColor = true;
			this.cbStatusTestOnlyStrikeout.CheckedChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// ucpStatusTestOnly
			// 
			this.ucpStatusTestOnly.Location = new System.Drawing.Point(186, 200);
			this.ucpStatusTestOnly.Name = "ucpStatusTestOnly";
			this.ucpStatusTestOnly.Size = new System.Drawing.Size(144, 21);
			this.ucpStatusTestOnly.TabIndex = 16;
			this.ucpStatusTestOnly.Text = "Control";
			this.ucpStatusTestOnly.ColorChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// ultraLabel84
			// 
			appearance80.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel84.Appearance = appearance80;
			this.ultraLabel84.AutoSize = true;
			this.ultraLabel84.Location = new System.Drawing.Point(28, 204);
			this.ultraLabel84.Name = "ultraLabel84";
			this.ultraLabel84.Size = new System.Drawing.Size(60, 14);
			this.ultraLabel84.TabIndex = 15;
			this.ultraLabel84.Text = "Test ONLY";
			// 
			// cbStatusFailedStrikeout
			// 
			this.cbStatusFailedStrikeout.AutoSize = true;
			this.cbStatusFailedStrikeout.Location = new System.Drawing.Point(377, 176);
			this.cbStatusFailedStrikeout.Name = "cbStatusFailedStrikeout";
			this.cbStatusFailedStrikeout.Size = new System.Drawing.Size(95, 17);
			this.cbStatusFailedStrikeout.TabIndex = 14;
			this.cbStatusFailedStrikeout.Text = "Strike-out Text";
			this.cbStatusFailedStrikeout.UseVisualStyleBackColor = true;
			this.cbStatusFailedStrikeout.CheckedChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// cbStatusRetiredStrikeout
			// 
			this.cbStatusRetiredStrikeout.AutoSize = true;
			this.cbStatusRetiredStrikeout.Location = new System.Drawing.Point(377, 149);
			this.cbStatusRetiredStrikeout.Name = "cbStatusRetiredStrikeout";
			this.cbStatusRetiredStrikeout.Size = new System.Drawing.Size(95, 17);
			this.cbStatusRetiredStrikeout.TabIndex = 11;
			this.cbStatusRetiredStrikeout.Text = "Strike-out Text";
			this.cbStatusRetiredStrikeout.UseVisualStyleBackColor = true;
			this.cbStatusRetiredStrikeout.CheckedChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// cbStatusAccidentStrikeout
			// 
			this.cbStatusAccidentStrikeout.AutoSize = true;
			this.cbStatusAccidentStrikeout.Location = new System.Drawing.Point(377, 122);
			this.cbStatusAccidentStrikeout.Name = "cbStatusAccidentStrikeout";
			this.cbStatusAccidentStrikeout.Size = new System.Drawing.Size(95, 17);
			this.cbStatusAccidentStrikeout.TabIndex = 8;
			this.cbStatusAccidentStrikeout.Text = "Strike-out Text";
			this.cbStatusAccidentStrikeout.UseVisualStyleBackColor = true;
			this.cbStatusAccidentStrikeout.CheckedChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// ucpStatusOutToService
			// 
			this.ucpStatusOutToService.Location = new System.Drawing.Point(186, 92);
			this.ucpStatusOutToService.Name = "ucpStatusOutToService";
			this.ucpStatusOutToService.Size = new System.Drawing.Size(144, 21);
			this.ucpStatusOutToService.TabIndex = 5;
			this.ucpStatusOutToService.Text = "Control";
			this.ucpStatusOutToService.ColorChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// ucpStatusToService
			// 
			this.ucpStatusToService.Location = new System.Drawing.Point(186, 65);
			this.ucpStatusToService.Name = "ucpStatusToService";
			this.ucpStatusToService.Size = new System.Drawing.Size(144, 21);
			this.ucpStatusToService.TabIndex = 3;
			this.ucpStatusToService.Text = "Control";
			this.ucpStatusToService.ColorChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// ucpStatusFailed
			// 
			this.ucpStatusFailed.Location = new System.Drawing.Point(186, 173);
			this.ucpStatusFailed.Name = "ucpStatusFailed";
			this.ucpStatusFailed.Size = new System.Drawing.Size(144, 21);
			this.ucpStatusFailed.TabIndex = 13;
			this.ucpStatusFailed.Text = "Control";
			this.ucpStatusFailed.ColorChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// ucpStatusRetired
			// 
			this.ucpStatusRetired.Location = new System.Drawing.Point(186, 146);
			this.ucpStatusRetired.Name = "ucpStatusRetired";
			this.ucpStatusRetired.Size = new System.Drawing.Size(144, 21);
			this.ucpStatusRetired.TabIndex = 10;
			this.ucpStatusRetired.Text = "Control";
			this.ucpStatusRetired.ColorChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// ucpStatusAccident
			// 
			this.ucpStatusAccident.Location = new System.Drawing.Point(186, 119);
			this.ucpStatusAccident.Name = "ucpStatusAccident";
			this.ucpStatusAccident.Size = new System.Drawing.Size(144, 21);
			this.ucpStatusAccident.TabIndex = 7;
			this.ucpStatusAccident.Text = "Control";
			this.ucpStatusAccident.ColorChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// ucpStatusActive
			// 
			this.ucpStatusActive.Location = new System.Drawing.Point(186, 38);
			this.ucpStatusActive.Name = "ucpStatusActive";
			this.ucpStatusActive.Size = new System.Drawing.Size(144, 21);
			this.ucpStatusActive.TabIndex = 1;
			this.ucpStatusActive.Text = "Control";
			this.ucpStatusActive.ColorChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// ultraLabel83
			// 
			appearance81.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel83.Appearance = appearance81;
			this.ultraLabel83.AutoSize = true;
			this.ultraLabel83.Location = new System.Drawing.Point(28, 96);
			this.ultraLabel83.Name = "ultraLabel83";
			this.ultraLabel83.Size = new System.Drawing.Size(76, 14);
			this.ultraLabel83.TabIndex = 4;
			this.ultraLabel83.Text = "Out to Service";
			// 
			// ultraLabel82
			// 
			appearance82.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel82.Appearance = appearance82;
			this.ultraLabel82.AutoSize = true;
			this.ultraLabel82.Location = new System.Drawing.Point(28, 69);
			this.ultraLabel82.Name = "ultraLabel82";
			this.ultraLabel82.Size = new System.Drawing.Size(58, 14);
			this.ultraLabel82.TabIndex = 2;
			this.ultraLabel82.Text = "To Service";
			// 
			// ultraLabel81
			// 
			appearance83.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel81.Appearance = appearance83;
			this.ultraLabel81.AutoSize = true;
			this.ultraLabel81.Location = new System.Drawing.Point(28, 177);
			this.ultraLabel81.Name = "ultraLabel81";
			this.ultraLabel81.Size = new System.Drawing.Size(35, 14);
			this.ultraLabel81.TabIndex = 12;
			this.ultraLabel81.Text = "Failed";
			// 
			// ultraLabel80
			// 
			appearance84.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel80.Appearance = appearance84;
			this.ultraLabel80.AutoSize = true;
			this.ultraLabel80.Location = new System.Drawing.Point(28, 150);
			this.ultraLabel80.Name = "ultraLabel80";
			this.ultraLabel80.Size = new System.Drawing.Size(41, 14);
			this.ultraLabel80.TabIndex = 9;
			this.ultraLabel80.Text = "Retired";
			// 
			// ultraLabel79
			// 
			appearance85.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel79.Appearance = appearance85;
			this.ultraLabel79.AutoSize = true;
			this.ultraLabel79.Location = new System.Drawing.Point(28, 123);
			this.ultraLabel79.Name = "ultraLabel79";
			this.ultraLabel79.Size = new System.Drawing.Size(100, 14);
			this.ultraLabel79.TabIndex = 6;
			this.ultraLabel79.Text = "Accident Damaged";
			// 
			// ultraLabel78
			// 
			appearance86.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel78.Appearance = appearance86;
			this.ultraLabel78.AutoSize = true;
			this.ultraLabel78.Location = new System.Drawing.Point(28, 42);
			this.ultraLabel78.Name = "ultraLabel78";
			this.ultraLabel78.Size = new System.Drawing.Size(35, 14);
			this.ultraLabel78.TabIndex = 0;
			this.ultraLabel78.Text = "Active";
			// 
			// ultraLabel5
			// 
			this.ultraLabel5.Location = new System.Drawing.Point(10, 70);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(735, 33);
			this.ultraLabel5.TabIndex = 1;
			this.ultraLabel5.Text = resources.GetString("ultraLabel5.Text");
			// 
			// ugbColorLimits
			// 
			this.ugbColorLimits.Controls.Add(this.ucpMoreThanHalfLife);
			this.ugbColorLimits.Controls.Add(this.ultraLabel15);
			this.ugbColorLimits.Controls.Add(this.ultraLabel14);
			this.ugbColorLimits.Controls.Add(this.ultraLabel6);
			this.ugbColorLimits.Controls.Add(this.ultraLabel10);
			this.ugbColorLimits.Controls.Add(this.nupOutOfLifeValue);
			this.ugbColorLimits.Controls.Add(this.ucpLessThanHalfLife);
			this.ugbColorLimits.Controls.Add(this.nupFullLifeValue);
			this.ugbColorLimits.Controls.Add(this.ultraLabel11);
			this.ugbColorLimits.Controls.Add(this.ucpOutOfLife);
			this.ugbColorLimits.Controls.Add(this.ucpHasRunLessThan);
			this.ugbColorLimits.Controls.Add(this.ultraLabel13);
			this.ugbColorLimits.Controls.Add(this.ultraLabel12);
			this.ugbColorLimits.Controls.Add(this.ucpLifeRemainingLess);
			this.ugbColorLimits.Location = new System.Drawing.Point(10, 110);
			this.ugbColorLimits.Name = "ugbColorLimits";
			this.ugbColorLimits.Size = new System.Drawing.Size(543, 178);
			this.ugbColorLimits.TabIndex = 3;
			this.ugbColorLimits.Text = "Life Limits Colour Coding";
			// 
			// ucpMoreThanHalfLife
			// 
			this.ucpMoreThanHalfLife.Location = new System.Drawing.Point(337, 30);
			this.ucpMoreThanHalfLife.Name = "ucpMoreThanHalfLife";
			this.ucpMoreThanHalfLife.Size = new System.Drawing.Size(144, 21);
			this.ucpMoreThanHalfLife.TabIndex = 1;
			this.ucpMoreThanHalfLife.Text = "Control";
			this.ucpMoreThanHalfLife.ColorChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// ultraLabel15
			// 
			appearance87.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel15.Appearance = appearance87;
			this.ultraLabel15.AutoSize = true;
			this.ultraLabel15.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CALDARIO.LifeCheck.Properties.Settings.Default, "DistanceMeasurement", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.ultraLabel15.Location = new System.Drawing.Point(243, 115);
			this.ultraLabel15.Name = "ultraLabel15";
			this.ultraLabel15.Size = new System.Drawing.Size(31, 14);
			this.ultraLabel15.TabIndex = 10;
			this.ultraLabel15.Text = global::CALDARIO.LifeCheck.Properties.Settings.Default.DistanceMeasurement;
			// 
			// ultraLabel14
			// 
			appearance88.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel14.Appearance = appearance88;
			this.ultraLabel14.AutoSize = true;
			this.ultraLabel14.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CALDARIO.LifeCheck.Properties.Settings.Default, "DistanceMeasurement", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.ultraLabel14.Location = new System.Drawing.Point(243, 89);
			this.ultraLabel14.Name = "ultraLabel14";
			this.ultraLabel14.Size = new System.Drawing.Size(31, 14);
			this.ultraLabel14.TabIndex = 6;
			this.ultraLabel14.Text = global::CALDARIO.LifeCheck.Properties.Settings.Default.DistanceMeasurement;
			// 
			// ultraLabel6
			// 
			appearance25.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel6.Appearance = appearance25;
			this.ultraLabel6.AutoSize = true;
			this.ultraLabel6.Location = new System.Drawing.Point(28, 36);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(192, 14);
			this.ultraLabel6.TabIndex = 0;
			this.ultraLabel6.Text = "MORE than Half of its Life Remaining";
			// 
			// ultraLabel10
			// 
			appearance26.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel10.Appearance = appearance26;
			this.ultraLabel10.AutoSize = true;
			this.ultraLabel10.Location = new System.Drawing.Point(28, 63);
			this.ultraLabel10.Name = "ultraLabel10";
			this.ultraLabel10.Size = new System.Drawing.Size(187, 14);
			this.ultraLabel10.TabIndex = 2;
			this.ultraLabel10.Text = "LESS than Half of its Life Remaining";
			// 
			// nupOutOfLifeValue
			// 
			this.nupOutOfLifeValue.Location = new System.Drawing.Point(186, 113);
			this.nupOutOfLifeValue.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.nupOutOfLifeValue.Name = "nupOutOfLifeValue";
			this.nupOutOfLifeValue.Size = new System.Drawing.Size(51, 20);
			this.nupOutOfLifeValue.TabIndex = 9;
			this.nupOutOfLifeValue.ValueChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// ucpLessThanHalfLife
			// 
			this.ucpLessThanHalfLife.Location = new System.Drawing.Point(337, 57);
			this.ucpLessThanHalfLife.Name = "ucpLessThanHalfLife";
			this.ucpLessThanHalfLife.Size = new System.Drawing.Size(144, 21);
			this.ucpLessThanHalfLife.TabIndex = 3;
			this.ucpLessThanHalfLife.Text = "Control";
			this.ucpLessThanHalfLife.ColorChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// nupFullLifeValue
			// 
			this.nupFullLifeValue.Location = new System.Drawing.Point(186, 87);
			this.nupFullLifeValue.Name = "nupFullLifeValue";
			this.nupFullLifeValue.Size = new System.Drawing.Size(51, 20);
			this.nupFullLifeValue.TabIndex = 5;
			this.nupFullLifeValue.ValueChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// ultraLabel11
			// 
			appearance28.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel11.Appearance = appearance28;
			this.ultraLabel11.AutoSize = true;
			this.ultraLabel11.Location = new System.Drawing.Point(28, 89);
			this.ultraLabel11.Name = "ultraLabel11";
			this.ultraLabel11.Size = new System.Drawing.Size(104, 14);
			this.ultraLabel11.TabIndex = 4;
			this.ultraLabel11.Text = "Has Run Less Than";
			// 
			// ucpOutOfLife
			// 
			this.ucpOutOfLife.Location = new System.Drawing.Point(337, 138);
			this.ucpOutOfLife.Name = "ucpOutOfLife";
			this.ucpOutOfLife.Size = new System.Drawing.Size(144, 21);
			this.ucpOutOfLife.TabIndex = 13;
			this.ucpOutOfLife.Text = "Control";
			this.ucpOutOfLife.ColorChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// ucpHasRunLessThan
			// 
			this.ucpHasRunLessThan.Location = new System.Drawing.Point(337, 84);
			this.ucpHasRunLessThan.Name = "ucpHasRunLessThan";
			this.ucpHasRunLessThan.Size = new System.Drawing.Size(144, 21);
			this.ucpHasRunLessThan.TabIndex = 7;
			this.ucpHasRunLessThan.Text = "Control";
			this.ucpHasRunLessThan.ColorChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// ultraLabel13
			// 
			appearance29.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel13.Appearance = appearance29;
			this.ultraLabel13.AutoSize = true;
			this.ultraLabel13.Location = new System.Drawing.Point(28, 144);
			this.ultraLabel13.Name = "ultraLabel13";
			this.ultraLabel13.Size = new System.Drawing.Size(56, 14);
			this.ultraLabel13.TabIndex = 12;
			this.ultraLabel13.Text = "Out of Life ";
			// 
			// ultraLabel12
			// 
			appearance30.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel12.Appearance = appearance30;
			this.ultraLabel12.AutoSize = true;
			this.ultraLabel12.Location = new System.Drawing.Point(28, 115);
			this.ultraLabel12.Name = "ultraLabel12";
			this.ultraLabel12.Size = new System.Drawing.Size(152, 14);
			this.ultraLabel12.TabIndex = 8;
			this.ultraLabel12.Text = "Life Remaining is LESS Than";
			// 
			// ucpLifeRemainingLess
			// 
			this.ucpLifeRemainingLess.Location = new System.Drawing.Point(337, 111);
			this.ucpLifeRemainingLess.Name = "ucpLifeRemainingLess";
			this.ucpLifeRemainingLess.Size = new System.Drawing.Size(144, 21);
			this.ucpLifeRemainingLess.TabIndex = 11;
			this.ucpLifeRemainingLess.Text = "Control";
			this.ucpLifeRemainingLess.ColorChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// ultraLabel3
			// 
			appearance47.BackColor = System.Drawing.Color.Transparent;
			appearance47.Image = global::CALDARIO.LifeCheck.Properties.Resources.colours_48;
			appearance47.ImageVAlign = Infragistics.Win.VAlign.Bottom;
			appearance47.TextHAlignAsString = "Center";
			appearance47.TextVAlignAsString = "Middle";
			this.ultraLabel3.Appearance = appearance47;
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraLabel3.ImageSize = new System.Drawing.Size(48, 48);
			this.ultraLabel3.Location = new System.Drawing.Point(6, 3);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.ultraLabel3.Size = new System.Drawing.Size(208, 48);
			this.ultraLabel3.TabIndex = 0;
			this.ultraLabel3.Text = "Colour Coding";
			// 
			// ugbWheelColoring
			// 
			this.ugbWheelColoring.Controls.Add(this.ucpWheelMoreThanHalf);
			this.ugbWheelColoring.Controls.Add(this.ultraLabel1);
			this.ugbWheelColoring.Controls.Add(this.ultraLabel2);
			this.ugbWheelColoring.Controls.Add(this.ultraLabel4);
			this.ugbWheelColoring.Controls.Add(this.ultraLabel7);
			this.ugbWheelColoring.Controls.Add(this.nupWheelOutOfLife);
			this.ugbWheelColoring.Controls.Add(this.ucpWheelLessThanHalf);
			this.ugbWheelColoring.Controls.Add(this.nupWheelFullLife);
			this.ugbWheelColoring.Controls.Add(this.ultraLabel8);
			this.ugbWheelColoring.Controls.Add(this.ucpWheelOutOfLife);
			this.ugbWheelColoring.Controls.Add(this.ucpWheelRunLessThan);
			this.ugbWheelColoring.Controls.Add(this.ultraLabel9);
			this.ugbWheelColoring.Controls.Add(this.ultraLabel16);
			this.ugbWheelColoring.Controls.Add(this.ucpWheelLifeLessThan);
			this.ugbWheelColoring.Location = new System.Drawing.Point(10, 494);
			this.ugbWheelColoring.Name = "ugbWheelColoring";
			this.ugbWheelColoring.Size = new System.Drawing.Size(539, 178);
			this.ugbWheelColoring.TabIndex = 1;
			this.ugbWheelColoring.Text = "WHEEL Limits Colour Coding";
			// 
			// ucpWheelMoreThanHalf
			// 
			this.ucpWheelMoreThanHalf.Location = new System.Drawing.Point(357, 36);
			this.ucpWheelMoreThanHalf.Name = "ucpWheelMoreThanHalf";
			this.ucpWheelMoreThanHalf.Size = new System.Drawing.Size(144, 21);
			this.ucpWheelMoreThanHalf.TabIndex = 1;
			this.ucpWheelMoreThanHalf.Text = "Control";
			this.ucpWheelMoreThanHalf.ColorChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// ultraLabel1
			// 
			appearance15.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel1.Appearance = appearance15;
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CALDARIO.LifeCheck.Properties.Settings.Default, "DistanceMeasurement", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.ultraLabel1.Location = new System.Drawing.Point(263, 117);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(31, 14);
			this.ultraLabel1.TabIndex = 10;
			this.ultraLabel1.Text = global::CALDARIO.LifeCheck.Properties.Settings.Default.DistanceMeasurement;
			// 
			// ultraLabel2
			// 
			appearance16.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel2.Appearance = appearance16;
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CALDARIO.LifeCheck.Properties.Settings.Default, "DistanceMeasurement", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.ultraLabel2.Location = new System.Drawing.Point(263, 91);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(31, 14);
			this.ultraLabel2.TabIndex = 6;
			this.ultraLabel2.Text = global::CALDARIO.LifeCheck.Properties.Settings.Default.DistanceMeasurement;
			// 
			// ultraLabel4
			// 
			appearance31.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel4.Appearance = appearance31;
			this.ultraLabel4.AutoSize = true;
			this.ultraLabel4.Location = new System.Drawing.Point(28, 36);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(192, 14);
			this.ultraLabel4.TabIndex = 0;
			this.ultraLabel4.Text = "MORE than Half of its Life Remaining";
			// 
			// ultraLabel7
			// 
			appearance32.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel7.Appearance = appearance32;
			this.ultraLabel7.AutoSize = true;
			this.ultraLabel7.Location = new System.Drawing.Point(28, 63);
			this.ultraLabel7.Name = "ultraLabel7";
			this.ultraLabel7.Size = new System.Drawing.Size(187, 14);
			this.ultraLabel7.TabIndex = 2;
			this.ultraLabel7.Text = "LESS than Half of its Life Remaining";
			// 
			// nupWheelOutOfLife
			// 
			this.nupWheelOutOfLife.Location = new System.Drawing.Point(206, 115);
			this.nupWheelOutOfLife.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.nupWheelOutOfLife.Name = "nupWheelOutOfLife";
			this.nupWheelOutOfLife.Size = new System.Drawing.Size(51, 20);
			this.nupWheelOutOfLife.TabIndex = 9;
			this.nupWheelOutOfLife.ValueChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// ucpWheelLessThanHalf
			// 
			this.ucpWheelLessThanHalf.Location = new System.Drawing.Point(357, 63);
			this.ucpWheelLessThanHalf.Name = "ucpWheelLessThanHalf";
			this.ucpWheelLessThanHalf.Size = new System.Drawing.Size(144, 21);
			this.ucpWheelLessThanHalf.TabIndex = 3;
			this.ucpWheelLessThanHalf.Text = "Control";
			this.ucpWheelLessThanHalf.ColorChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// nupWheelFullLife
			// 
			this.nupWheelFullLife.Location = new System.Drawing.Point(206, 89);
			this.nupWheelFullLife.Name = "nupWheelFullLife";
			this.nupWheelFullLife.Size = new System.Drawing.Size(51, 20);
			this.nupWheelFullLife.TabIndex = 5;
			this.nupWheelFullLife.ValueChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// ultraLabel8
			// 
			appearance33.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel8.Appearance = appearance33;
			this.ultraLabel8.AutoSize = true;
			this.ultraLabel8.Location = new System.Drawing.Point(28, 89);
			this.ultraLabel8.Name = "ultraLabel8";
			this.ultraLabel8.Size = new System.Drawing.Size(104, 14);
			this.ultraLabel8.TabIndex = 4;
			this.ultraLabel8.Text = "Has Run Less Than";
			// 
			// ucpWheelOutOfLife
			// 
			this.ucpWheelOutOfLife.Location = new System.Drawing.Point(357, 144);
			this.ucpWheelOutOfLife.Name = "ucpWheelOutOfLife";
			this.ucpWheelOutOfLife.Size = new System.Drawing.Size(144, 21);
			this.ucpWheelOutOfLife.TabIndex = 13;
			this.ucpWheelOutOfLife.Text = "Control";
			this.ucpWheelOutOfLife.ColorChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// ucpWheelRunLessThan
			// 
			this.ucpWheelRunLessThan.Location = new System.Drawing.Point(357, 90);
			this.ucpWheelRunLessThan.Name = "ucpWheelRunLessThan";
			this.ucpWheelRunLessThan.Size = new System.Drawing.Size(144, 21);
			this.ucpWheelRunLessThan.TabIndex = 7;
			this.ucpWheelRunLessThan.Text = "Control";
			this.ucpWheelRunLessThan.ColorChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// ultraLabel9
			// 
			appearance34.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel9.Appearance = appearance34;
			this.ultraLabel9.AutoSize = true;
			this.ultraLabel9.Location = new System.Drawing.Point(28, 144);
			this.ultraLabel9.Name = "ultraLabel9";
			this.ultraLabel9.Size = new System.Drawing.Size(56, 14);
			this.ultraLabel9.TabIndex = 12;
			this.ultraLabel9.Text = "Out of Life ";
			// 
			// ultraLabel16
			// 
			appearance35.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel16.Appearance = appearance35;
			this.ultraLabel16.AutoSize = true;
			this.ultraLabel16.Location = new System.Drawing.Point(28, 115);
			this.ultraLabel16.Name = "ultraLabel16";
			this.ultraLabel16.Size = new System.Drawing.Size(152, 14);
			this.ultraLabel16.TabIndex = 8;
			this.ultraLabel16.Text = "Life Remaining is LESS Than";
			// 
			// ucpWheelLifeLessThan
			// 
			this.ucpWheelLifeLessThan.Location = new System.Drawing.Point(357, 117);
			this.ucpWheelLifeLessThan.Name = "ucpWheelLifeLessThan";
			this.ucpWheelLifeLessThan.Size = new System.Drawing.Size(144, 21);
			this.ucpWheelLifeLessThan.TabIndex = 11;
			this.ucpWheelLifeLessThan.Text = "Control";
			this.ucpWheelLifeLessThan.ColorChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Controls.Add(this.ucpServiceMoreThanHalf);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel17);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel18);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel19);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel20);
			this.ultraGroupBox1.Controls.Add(this.nupServiceToNextValue);
			this.ultraGroupBox1.Controls.Add(this.ucpServiceLessThanHalf);
			this.ultraGroupBox1.Controls.Add(this.nupServiceSinceLastValue);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel21);
			this.ultraGroupBox1.Controls.Add(this.ucpServiceDue);
			this.ultraGroupBox1.Controls.Add(this.ucpServiceSinceLast);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel22);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel23);
			this.ultraGroupBox1.Controls.Add(this.ucpServiceToNext);
			this.ultraGroupBox1.Location = new System.Drawing.Point(10, 298);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(539, 178);
			this.ultraGroupBox1.TabIndex = 0;
			this.ultraGroupBox1.Text = "\'Service\' Limits Colour Coding";
			// 
			// ucpServiceMoreThanHalf
			// 
			this.ucpServiceMoreThanHalf.Location = new System.Drawing.Point(357, 31);
			this.ucpServiceMoreThanHalf.Name = "ucpServiceMoreThanHalf";
			this.ucpServiceMoreThanHalf.Size = new System.Drawing.Size(144, 21);
			this.ucpServiceMoreThanHalf.TabIndex = 1;
			this.ucpServiceMoreThanHalf.Text = "Control";
			this.ucpServiceMoreThanHalf.ColorChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// ultraLabel17
			// 
			appearance36.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel17.Appearance = appearance36;
			this.ultraLabel17.AutoSize = true;
			this.ultraLabel17.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CALDARIO.LifeCheck.Properties.Settings.Default, "DistanceMeasurement", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.ultraLabel17.Location = new System.Drawing.Point(263, 115);
			this.ultraLabel17.Name = "ultraLabel17";
			this.ultraLabel17.Size = new System.Drawing.Size(31, 14);
			this.ultraLabel17.TabIndex = 10;
			this.ultraLabel17.Text = global::CALDARIO.LifeCheck.Properties.Settings.Default.DistanceMeasurement;
			// 
			// ultraLabel18
			// 
			appearance37.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel18.Appearance = appearance37;
			this.ultraLabel18.AutoSize = true;
			this.ultraLabel18.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CALDARIO.LifeCheck.Properties.Settings.Default, "DistanceMeasurement", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.ultraLabel18.Location = new System.Drawing.Point(263, 89);
			this.ultraLabel18.Name = "ultraLabel18";
			this.ultraLabel18.Size = new System.Drawing.Size(31, 14);
			this.ultraLabel18.TabIndex = 6;
			this.ultraLabel18.Text = global::CALDARIO.LifeCheck.Properties.Settings.Default.DistanceMeasurement;
			// 
			// ultraLabel19
			// 
			appearance38.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel19.Appearance = appearance38;
			this.ultraLabel19.AutoSize = true;
			this.ultraLabel19.Location = new System.Drawing.Point(28, 36);
			this.ultraLabel19.Name = "ultraLabel19";
			this.ultraLabel19.Size = new System.Drawing.Size(218, 14);
			this.ultraLabel19.TabIndex = 0;
			this.ultraLabel19.Text = "MORE than Half of Service Life Remaining";
			// 
			// ultraLabel20
			// 
			appearance39.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel20.Appearance = appearance39;
			this.ultraLabel20.AutoSize = true;
			this.ultraLabel20.Location = new System.Drawing.Point(28, 63);
			this.ultraLabel20.Name = "ultraLabel20";
			this.ultraLabel20.Size = new System.Drawing.Size(213, 14);
			this.ultraLabel20.TabIndex = 3;
			this.ultraLabel20.Text = "LESS than Half of Service Life Remaining";
			// 
			// nupServiceToNextValue
			// 
			this.nupServiceToNextValue.Location = new System.Drawing.Point(206, 113);
			this.nupServiceToNextValue.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.nupServiceToNextValue.Name = "nupServiceToNextValue";
			this.nupServiceToNextValue.Size = new System.Drawing.Size(51, 20);
			this.nupServiceToNextValue.TabIndex = 9;
			this.nupServiceToNextValue.ValueChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// ucpServiceLessThanHalf
			// 
			this.ucpServiceLessThanHalf.Location = new System.Drawing.Point(357, 58);
			this.ucpServiceLessThanHalf.Name = "ucpServiceLessThanHalf";
			this.ucpServiceLessThanHalf.Size = new System.Drawing.Size(144, 21);
			this.ucpServiceLessThanHalf.TabIndex = 2;
			this.ucpServiceLessThanHalf.Text = "Control";
			this.ucpServiceLessThanHalf.ColorChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// nupServiceSinceLastValue
			// 
			this.nupServiceSinceLastValue.Location = new System.Drawing.Point(206, 87);
			this.nupServiceSinceLastValue.Name = "nupServiceSinceLastValue";
			this.nupServiceSinceLastValue.Size = new System.Drawing.Size(51, 20);
			this.nupServiceSinceLastValue.TabIndex = 5;
			this.nupServiceSinceLastValue.ValueChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// ultraLabel21
			// 
			appearance40.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel21.Appearance = appearance40;
			this.ultraLabel21.AutoSize = true;
			this.ultraLabel21.Location = new System.Drawing.Point(28, 89);
			this.ultraLabel21.Name = "ultraLabel21";
			this.ultraLabel21.Size = new System.Drawing.Size(163, 14);
			this.ultraLabel21.TabIndex = 4;
			this.ultraLabel21.Text = "\'Service Since Last\' LESS Than";
			// 
			// ucpServiceDue
			// 
			this.ucpServiceDue.Location = new System.Drawing.Point(357, 139);
			this.ucpServiceDue.Name = "ucpServiceDue";
			this.ucpServiceDue.Size = new System.Drawing.Size(144, 21);
			this.ucpServiceDue.TabIndex = 13;
			this.ucpServiceDue.Text = "Control";
			this.ucpServiceDue.ColorChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// ucpServiceSinceLast
			// 
			this.ucpServiceSinceLast.Location = new System.Drawing.Point(357, 85);
			this.ucpServiceSinceLast.Name = "ucpServiceSinceLast";
			this.ucpServiceSinceLast.Size = new System.Drawing.Size(144, 21);
			this.ucpServiceSinceLast.TabIndex = 7;
			this.ucpServiceSinceLast.Text = "Control";
			this.ucpServiceSinceLast.ColorChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// ultraLabel22
			// 
			appearance41.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel22.Appearance = appearance41;
			this.ultraLabel22.AutoSize = true;
			this.ultraLabel22.Location = new System.Drawing.Point(28, 144);
			this.ultraLabel22.Name = "ultraLabel22";
			this.ultraLabel22.Size = new System.Drawing.Size(69, 14);
			this.ultraLabel22.TabIndex = 12;
			this.ultraLabel22.Text = "Service DUE";
			// 
			// ultraLabel23
			// 
			appearance42.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel23.Appearance = appearance42;
			this.ultraLabel23.AutoSize = true;
			this.ultraLabel23.Location = new System.Drawing.Point(28, 115);
			this.ultraLabel23.Name = "ultraLabel23";
			this.ultraLabel23.Size = new System.Drawing.Size(150, 14);
			this.ultraLabel23.TabIndex = 8;
			this.ultraLabel23.Text = "\'To Next Service\' LESS Than";
			// 
			// ucpServiceToNext
			// 
			this.ucpServiceToNext.Location = new System.Drawing.Point(357, 112);
			this.ucpServiceToNext.Name = "ucpServiceToNext";
			this.ucpServiceToNext.Size = new System.Drawing.Size(144, 21);
			this.ucpServiceToNext.TabIndex = 11;
			this.ucpServiceToNext.Text = "Control";
			this.ucpServiceToNext.ColorChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// ugbWheelService
			// 
			this.ugbWheelService.Controls.Add(this.ucpWheelServiceMoreThanHalf);
			this.ugbWheelService.Controls.Add(this.ultraLabel24);
			this.ugbWheelService.Controls.Add(this.ultraLabel25);
			this.ugbWheelService.Controls.Add(this.ultraLabel26);
			this.ugbWheelService.Controls.Add(this.ultraLabel27);
			this.ugbWheelService.Controls.Add(this.nupWheelServiceToNextValue);
			this.ugbWheelService.Controls.Add(this.ucpWheelServiceLessThanHalf);
			this.ugbWheelService.Controls.Add(this.nupWheelServiceSinceLastValue);
			this.ugbWheelService.Controls.Add(this.ultraLabel28);
			this.ugbWheelService.Controls.Add(this.ucpWheelServiceDue);
			this.ugbWheelService.Controls.Add(this.ucpWheelServiceSinceLast);
			this.ugbWheelService.Controls.Add(this.ultraLabel29);
			this.ugbWheelService.Controls.Add(this.ultraLabel30);
			this.ugbWheelService.Controls.Add(this.ucpWheelServiceToNext);
			this.ugbWheelService.Location = new System.Drawing.Point(581, 494);
			this.ugbWheelService.Name = "ugbWheelService";
			this.ugbWheelService.Size = new System.Drawing.Size(487, 178);
			this.ugbWheelService.TabIndex = 2;
			this.ugbWheelService.Text = "WHEEL \'Service\' Limits Colour Coding";
			// 
			// ucpWheelServiceMoreThanHalf
			// 
			this.ucpWheelServiceMoreThanHalf.Location = new System.Drawing.Point(328, 31);
			this.ucpWheelServiceMoreThanHalf.Name = "ucpWheelServiceMoreThanHalf";
			this.ucpWheelServiceMoreThanHalf.Size = new System.Drawing.Size(144, 21);
			this.ucpWheelServiceMoreThanHalf.TabIndex = 1;
			this.ucpWheelServiceMoreThanHalf.Text = "Control";
			this.ucpWheelServiceMoreThanHalf.ColorChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// ultraLabel24
			// 
			appearance43.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel24.Appearance = appearance43;
			this.ultraLabel24.AutoSize = true;
			this.ultraLabel24.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CALDARIO.LifeCheck.Properties.Settings.Default, "DistanceMeasurement", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.ultraLabel24.Location = new System.Drawing.Point(263, 115);
			this.ultraLabel24.Name = "ultraLabel24";
			this.ultraLabel24.Size = new System.Drawing.Size(31, 14);
			this.ultraLabel24.TabIndex = 10;
			this.ultraLabel24.Text = global::CALDARIO.LifeCheck.Properties.Settings.Default.DistanceMeasurement;
			// 
			// ultraLabel25
			// 
			appearance44.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel25.Appearance = appearance44;
			this.ultraLabel25.AutoSize = true;
			this.ultraLabel25.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CALDARIO.LifeCheck.Properties.Settings.Default, "DistanceMeasurement", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.ultraLabel25.Location = new System.Drawing.Point(263, 89);
			this.ultraLabel25.Name = "ultraLabel25";
			this.ultraLabel25.Size = new System.Drawing.Size(31, 14);
			this.ultraLabel25.TabIndex = 6;
			this.ultraLabel25.Text = global::CALDARIO.LifeCheck.Properties.Settings.Default.DistanceMeasurement;
			// 
			// ultraLabel26
			// 
			appearance45.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel26.Appearance = appearance45;
			this.ultraLabel26.AutoSize = true;
			this.ultraLabel26.Location = new System.Drawing.Point(28, 36);
			this.ultraLabel26.Name = "ultraLabel26";
			this.ultraLabel26.Size = new System.Drawing.Size(218, 14);
			this.ultraLabel26.TabIndex = 0;
			this.ultraLabel26.Text = "MORE than Half of Service Life Remaining";
			// 
			// ultraLabel27
			// 
			appearance46.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel27.Appearance = appearance46;
			this.ultraLabel27.AutoSize = true;
			this.ultraLabel27.Location = new System.Drawing.Point(28, 63);
			this.ultraLabel27.Name = "ultraLabel27";
			this.ultraLabel27.Size = new System.Drawing.Size(213, 14);
			this.ultraLabel27.TabIndex = 2;
			this.ultraLabel27.Text = "LESS than Half of Service Life Remaining";
			// 
			// nupWheelServiceToNextValue
			// 
			this.nupWheelServiceToNextValue.Location = new System.Drawing.Point(206, 113);
			this.nupWheelServiceToNextValue.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.nupWheelServiceToNextValue.Name = "nupWheelServiceToNextValue";
			this.nupWheelServiceToNextValue.Size = new System.Drawing.Size(51, 20);
			this.nupWheelServiceToNextValue.TabIndex = 9;
			this.nupWheelServiceToNextValue.ValueChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// ucpWheelServiceLessThanHalf
			// 
			this.ucpWheelServiceLessThanHalf.Location = new System.Drawing.Point(328, 58);
			this.ucpWheelServiceLessThanHalf.Name = "ucpWheelServiceLessThanHalf";
			this.ucpWheelServiceLessThanHalf.Size = new System.Drawing.Size(144, 21);
			this.ucpWheelServiceLessThanHalf.TabIndex = 3;
			this.ucpWheelServiceLessThanHalf.Text = "Control";
			this.ucpWheelServiceLessThanHalf.ColorChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// nupWheelServiceSinceLastValue
			// 
			this.nupWheelServiceSinceLastValue.Location = new System.Drawing.Point(206, 87);
			this.nupWheelServiceSinceLastValue.Name = "nupWheelServiceSinceLastValue";
			this.nupWheelServiceSinceLastValue.Size = new System.Drawing.Size(51, 20);
			this.nupWheelServiceSinceLastValue.TabIndex = 5;
			this.nupWheelServiceSinceLastValue.ValueChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// ultraLabel28
			// 
			appearance48.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel28.Appearance = appearance48;
			this.ultraLabel28.AutoSize = true;
			this.ultraLabel28.Location = new System.Drawing.Point(28, 89);
			this.ultraLabel28.Name = "ultraLabel28";
			this.ultraLabel28.Size = new System.Drawing.Size(163, 14);
			this.ultraLabel28.TabIndex = 4;
			this.ultraLabel28.Text = "\'Service Since Last\' LESS Than";
			// 
			// ucpWheelServiceDue
			// 
			this.ucpWheelServiceDue.Location = new System.Drawing.Point(328, 139);
			this.ucpWheelServiceDue.Name = "ucpWheelServiceDue";
			this.ucpWheelServiceDue.Size = new System.Drawing.Size(144, 21);
			this.ucpWheelServiceDue.TabIndex = 13;
			this.ucpWheelServiceDue.Text = "Control";
			this.ucpWheelServiceDue.ColorChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// ucpWheelServiceSinceLast
			// 
			this.ucpWheelServiceSinceLast.Location = new System.Drawing.Point(328, 85);
			this.ucpWheelServiceSinceLast.Name = "ucpWheelServiceSinceLast";
			this.ucpWheelServiceSinceLast.Size = new System.Drawing.Size(144, 21);
			this.ucpWheelServiceSinceLast.TabIndex = 7;
			this.ucpWheelServiceSinceLast.Text = "Control";
			this.ucpWheelServiceSinceLast.ColorChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// ultraLabel29
			// 
			appearance49.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel29.Appearance = appearance49;
			this.ultraLabel29.AutoSize = true;
			this.ultraLabel29.Location = new System.Drawing.Point(28, 144);
			this.ultraLabel29.Name = "ultraLabel29";
			this.ultraLabel29.Size = new System.Drawing.Size(69, 14);
			this.ultraLabel29.TabIndex = 12;
			this.ultraLabel29.Text = "Service DUE";
			// 
			// ultraLabel30
			// 
			appearance50.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel30.Appearance = appearance50;
			this.ultraLabel30.AutoSize = true;
			this.ultraLabel30.Location = new System.Drawing.Point(28, 115);
			this.ultraLabel30.Name = "ultraLabel30";
			this.ultraLabel30.Size = new System.Drawing.Size(150, 14);
			this.ultraLabel30.TabIndex = 8;
			this.ultraLabel30.Text = "\'To Next Service\' LESS Than";
			// 
			// ucpWheelServiceToNext
			// 
			this.ucpWheelServiceToNext.Location = new System.Drawing.Point(328, 112);
			this.ucpWheelServiceToNext.Name = "ucpWheelServiceToNext";
			this.ucpWheelServiceToNext.Size = new System.Drawing.Size(144, 21);
			this.ucpWheelServiceToNext.TabIndex = 11;
			this.ucpWheelServiceToNext.Text = "Control";
			this.ucpWheelServiceToNext.ColorChanged += new System.EventHandler(this.Color_ValueChanged);
			// 
			// ColorCodingPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ugbWheelService);
			this.Controls.Add(this.ultraGroupBox1);
			this.Controls.Add(this.ugbWheelColoring);
			this.Controls.Add(this.ultraLabel3);
			this.Controls.Add(this.ugbColorStatus);
			this.Controls.Add(this.ultraLabel5);
			this.Controls.Add(this.ugbColorLimits);
			this.Name = "ColorCodingPanel";
			this.Size = new System.Drawing.Size(1100, 800);
			((System.ComponentModel.ISupportInitialize)(this.ugbColorStatus)).EndInit();
			this.ugbColorStatus.ResumeLayout(false);
			this.ugbColorStatus.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboCustomStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpCustomStatusColour)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpStatusTestOnly)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpStatusOutToService)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpStatusToService)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpStatusFailed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpStatusRetired)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpStatusAccident)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpStatusActive)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbColorLimits)).EndInit();
			this.ugbColorLimits.ResumeLayout(false);
			this.ugbColorLimits.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ucpMoreThanHalfLife)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nupOutOfLifeValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpLessThanHalfLife)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nupFullLifeValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpOutOfLife)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpHasRunLessThan)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpLifeRemainingLess)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbWheelColoring)).EndInit();
			this.ugbWheelColoring.ResumeLayout(false);
			this.ugbWheelColoring.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ucpWheelMoreThanHalf)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nupWheelOutOfLife)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpWheelLessThanHalf)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nupWheelFullLife)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpWheelOutOfLife)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpWheelRunLessThan)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpWheelLifeLessThan)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ultraGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ucpServiceMoreThanHalf)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nupServiceToNextValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpServiceLessThanHalf)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nupServiceSinceLastValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpServiceDue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpServiceSinceLast)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpServiceToNext)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbWheelService)).EndInit();
			this.ugbWheelService.ResumeLayout(false);
			this.ugbWheelService.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ucpWheelServiceMoreThanHalf)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nupWheelServiceToNextValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpWheelServiceLessThanHalf)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nupWheelServiceSinceLastValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpWheelServiceDue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpWheelServiceSinceLast)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucpWheelServiceToNext)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion Component Designer generated code
	}
}
