/*
 * Collects part and component details and creates one or more component records for a part, saving
 * the part first when it has not been stored yet. The Load handler fills the lookup lists, copies
 * the part's default life values into the controls, and builds check and extension-field controls
 * at run time, named after each check or field. The OK handler, validation and the save methods
 * find those controls again by the same names. Changing the first life code, the count, the code
 * mode or the part type rebuilds the life code list. The OK handler reads that list by index, one
 * code per created record, and the caller then reads the saved components from AddedComponents.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CALDARIO.Common;
using Infragistics.Win.UltraWinEditors;

namespace CALDARIO.LifeCheck
{
  /// <summary>
  /// Used as a modal dialog. bnOK_Click sets DialogResult to OK only after every component has been
  /// created. It sets DialogResult to None to keep the dialog open after invalid input or a
  /// declined prompt.
  /// </summary>
  public class FormAddComponent : ShadedForm
  {
    #region Settings
    /// <summary>
    /// Team preselected in the team list, with 0 for the "None" entry when it has that ID.
    /// </summary>
    public int TeamId { get; set; }
    #endregion Settings

    #region Data Fields
    /// <summary>
    /// Part that receives the new components. An ID of 0 marks a part not yet stored: Load then
    /// unlocks the part fields, and bnOK_Click stores it through CreatePart before any component is
    /// added.
    /// </summary>
    private readonly Part _partToAdd;

    /// <summary>
    /// Optional. When set, Load shows its part number and life code, and SetComponentValues copies
    /// its Id into ParentId on each created component.
    /// </summary>
    private readonly Component _parentComponent;
    /// <summary>
    /// Not read by this form itself; it is handed unchanged to FormAddAssemblyComponents for each
    /// created component when the assembly option is checked.
    /// </summary>
    private readonly Component _templateComponent;
    /// <summary>
    /// Passed to every AddComponent call. When it is null or not a chassis, the direction list also
    /// offers NONE.
    /// </summary>
    private readonly Location _createInLocation;
    /// <summary>
    /// Only seeds tbFirstLifeCode at load; after that the text box holds the code the user may
    /// change.
    /// </summary>
    private readonly string _newLifeCode;
    /// <summary>
    /// Filled once by CreateCheckControls, then walked by validation, saving and the two run-copy
    /// handlers, which look up each check's generated controls by name.
    /// </summary>
    private CheckNameList _checkNames;
    /// <summary>
    /// Definitions behind the generated extension controls. The list is empty for Sundry parts, so
    /// nothing is drawn, copied or saved for them.
    /// </summary>
    private ComponentExtensionList _extensionFields;
    /// <summary>
    /// Newest existing component of the part, or null when the part has none. It must be set before
    /// CreateCheckControls and the extension tab are built, because both read it.
    /// </summary>
    private Component _lastComponentInstance;
    /// <summary>
    /// Working values for the check currently being laid out in CreateCheckControls.
    /// AddDistanceChecks and AddDurationChecks read them as the starting text and values of the new
    /// controls.
    /// </summary>
    private double _checkLimitRace;
    private double _checkLimitTest;
    /// <summary>
    /// Time limit in whole minutes, split into hours and minutes when drawn.
    /// </summary>
    private int _checkDurationLimit;
    /// <summary>
    /// Receives each component after it is reloaded by Id, so entries hold the stored state. The
    /// method below returns this list itself.
    /// </summary>
    private readonly ComponentList _addedComponents = new ComponentList();
    #endregion Data Fields

    /// <summary>
    /// Only stores the arguments. All reading of data and filling of controls waits for the Load
    /// handler, so TeamId can still be set between construction and showing the form.
    /// </summary>
    public FormAddComponent(Component parentComponent, Part partToAdd, Component templateComponent, Location createInLocation, string newLifeCode)
    {
      // Creates the fixed controls and wires their event handlers. This runs before the fields
      // below are assigned, but no handler reads those fields until Load.
      InitializeComponent();
      _partToAdd = partToAdd;
      _createInLocation = createInLocation;
      _newLifeCode = newLifeCode;
      _parentComponent = parentComponent;
      _templateComponent = templateComponent;
    }

    /// <summary>
    /// The reloaded components created by the last successful Add, in creation order. Empty if
    /// nothing was created.
    /// </summary>
    public ComponentList AddedComponents()
    {
      // Returns the form's own list instance rather than a copy.
      return _addedComponents;
    }

    #region Form Events
    /// <summary>
    /// Fills every control before the dialog first appears. The order matters:
    /// _lastComponentInstance is set before the check and extension tabs are built, and the section
    /// list is bound before the existing-part branch selects a section. The part type items are
    /// also added before an index among them is chosen.
    /// </summary>
    private void FormAddComponent_Load(object sender, EventArgs e)
    {
      // Close() does not stop this handler, so the rest of the setup still runs for a retired
      // part.
      if (_partToAdd.Retired)
      {
        MessageBox.Show("This Part has been retired", "Error");
        Close();
      }

      // Limit captions come from configurable names and fall back to the default names when the
      // setting is unset.
      lblRaceLimit.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel1, LifeCheckSettings.DefaultLimit1Name) + " Limit : ";
      lblTestLimit.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel2, LifeCheckSettings.DefaultLimit2Name) + " Limit : ";

      // The product key decides which optional part types, the UIIL box and the factored run field
      // are offered.
      LifeCheckProductKey key = GlobalSettings.Instance.ProductKey;

      tbPartNumber.Text = _partToAdd.PartNumber;
      tbManufacturerNumber.Text = _partToAdd.ManufacturerNumber;
      tbDescription.Text = _partToAdd.Description;

      // With no parent component, the parent box stays empty.
      if (_parentComponent != null)
      {
        tbParentComponent.Text = _parentComponent.Part.PartNumber + " [" + _parentComponent.LifeCode + "]";
      }

      // When the code differs from the empty starting text, this raises TextChanged, which sets
      // the parity label and fills the code list with this single code (the count is still 1).
      tbFirstLifeCode.Text = _newLifeCode;

      // A None entry is inserted at index 0 of the factor list. A new part selects it below
      // through SelectedIndex 0.
      FactorNames factorNames = FactorNames.GetAll();
      FactorName none = new FactorName ("None");
      factorNames.Insert(0, none);
      comboFactors.DataSource = factorNames;
      comboFactors.DisplayMember = "Name";
      comboFactors.ValueMember = "ID";

      SectionList sections = SectionList.GetAll();
      // With no sections the panel is hidden and the combo stays unbound. Its Items.Count check
      // later stops the new-part branch from selecting index 0.
      if (sections.Count == 0)
      {
        panelSection.Visible = false;
      }
      else
      {
        comboSection.DataSource = sections;
        comboSection.DisplayMember = "Name";
        comboSection.ValueMember = "ID";
      }

      // These Add calls append after the four items built in InitializeComponent (Standard Part,
      // Assembly, Sundry, Section). Module and Truck appear only with the MODULE option, while
      // Consumable is always appended.
      if (key.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.MODULE))
      {
        comboPartType.Items.Add((int)Part.PARTTYPE.MODULE, Part.PartTypeToString(Part.PARTTYPE.MODULE));
        comboPartType.Items.Add((int)Part.PARTTYPE.TRUCK, Part.PartTypeToString(Part.PARTTYPE.TRUCK));
      }
      comboPartType.Items.Add((int)Part.PARTTYPE.CONSUMABLE, Part.PartTypeToString(Part.PARTTYPE.CONSUMABLE));

      // The UIIL checkbox is shown only when the product key has the UIIL option.
      cbIncludeUiil.Visible = GlobalSettings.Instance.ProductKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.UIIL);

      // The most recent existing instance is the source for check limits and for copied extension
      // values. It stays null for a part's first component.
      if (_partToAdd.Components.Count > 0)
      {
        _lastComponentInstance = _partToAdd.Components[_partToAdd.Components.Count - 1];
      }

      // A blank component is created only to read the part's default life values into the
      // controls. It is not saved here; the saved ones are created in bnOK_Click.
      Component newComponent = _partToAdd.AddComponent(_createInLocation, "");

      // Must follow the _lastComponentInstance assignment, because each check's limits come from
      // that instance whenever it exists.
      CreateCheckControls();

      // Besides drawing the fields, this copies the last instance's extension values when the copy
      // option starts checked.
      InitializeComponentExtensionsTab();

      ntbRaceLimit.Text = newComponent.LifeLimit1New.ToString();
      ntbRaceLimit.Text = newComponent.LifeLimit1New.ToString(System.Globalization.CultureInfo.InvariantCulture);
      // Run is the new limit minus the life left. Example: a limit of 500 with 380 left shows 120.
      ntbRun.Text = (newComponent.LifeLimit1New - newComponent.LifeLeft).ToString();
      ntbTestLimit.Text = newComponent.LifeLimit2New.ToString();

      ntbFactoredLimit.Text = newComponent.LifeWeightedLimit.ToString();

      // NumericUpDown throws if StartCount falls outside the control's range of 0 to 999.
      nupStarts.Value = newComponent.StartCount;

      ntbFactoredLimit.Text = newComponent.LifeWeightedLimit.ToString();

      // Durations are held in minutes and split into hours and minutes for display. Example: 125
      // gives 2 hours and 5 minutes.
      nupDuration1LimitHours.Value = (newComponent.Duration1New / 60);
      nupDuration1LimitMinutes.Value = (newComponent.Duration1New % 60);

      // Same split for the second duration. Example: 60 gives 1 hour and 0 minutes.
      nupDuration2LimitHours.Value = (newComponent.Duration2New / 60);
      nupDuration2LimitMinutes.Value = (newComponent.Duration2New % 60);

      // Component-level fields start from the blank component's values. tbDateAdded keeps the text
      // form that SetComponentValues later parses back into a date.
      cbAccident.Checked = newComponent.Accident;
      tbBatchNumber.Text = newComponent.BatchNumber;
      tbIssueNumber.Text = newComponent.IssueNumber;
      tbDateAdded.Text = newComponent.DateAdded.ToString();

      PartClassList partClasses = PartClassList.GetAll();
      // The None entry has an empty first argument and sits at index 0, which CreatePart stores as
      // class 0.
      partClasses.Insert(0, new PartClass("", Constants.None));

      comboClass.DataSource = partClasses;
      // A new part, or one with no class, selects the "None" entry inserted at index 0.
      if (_partToAdd.ID == 0 || _partToAdd.PartClassID == 0)
      {
        comboClass.SelectedIndex = 0;
      }
      else
      {
        // The stored class is found by Id and then selected by matching its FullName text exactly.
        PartClass partClass = partClasses.Find(_partToAdd.PartClassID);
        comboClass.SelectedIndex = comboClass.FindStringExact(partClass.FullName);
      }

      // A chassis location does not offer NONE, so index 0 then selects FORWARD.
      if (_createInLocation == null || !_createInLocation.IsChassis)
      {
        comboDirection.Items.Add(Component.Direction.NONE, Component.Directions[(int)Component.Direction.NONE]);
      }
      comboDirection.Items.Add(Component.Direction.FORWARD, Component.Directions[(int)Component.Direction.FORWARD]);
      comboDirection.Items.Add(Component.Direction.REVERSED, Component.Directions[(int)Component.Direction.REVERSED]);
      comboDirection.SelectedIndex = 0;

      // Team list with a None entry at index 0. Setting Value selects the entry whose ID equals
      // TeamId.
      Teams teams = Teams.GetAll();
      var none2 = new Team (Constants.None);
      teams.Insert(0, none2);
      comboTeam.DataSource = teams;
      comboTeam.DisplayMember = "Name";
      comboTeam.ValueMember = "ID";
      comboTeam.Value = TeamId;

      // New part: the part fields become editable and defaults are chosen. Existing part: the
      // fields are locked and loaded from the stored part.
      if (_partToAdd.ID == 0)
      {
        tbDescription.ReadOnly = false;
        tbManufacturerNumber.ReadOnly = false;
        nupQuantityOnChassis.ReadOnly = false;
        comboSection.Enabled = true;
        comboFactors.Enabled = true;
        comboSubSection.Enabled = true;
        comboPartType.Enabled = true;

        // When DefaultPartType is "A" or unset, index 1 is selected; otherwise index 0. The items
        // at those indices depend on which part types were added above.
        if ((GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DefaultPartType, "A") == "A") != false)
        {
          // Because the Adds above append, index 1 is the Assembly entry and index 0 is Standard
          // Part. Selecting either raises SelectionChanged, which sets up the checkboxes for that
          // type and regenerates the life codes.
          comboPartType.SelectedIndex = 1;
        }
        else
        {
          comboPartType.SelectedIndex = 0;
        }

        // Skipped when no sections exist and the combo was left unbound.
        if (comboSection.Items.Count != 0)
        {
          comboSection.SelectedIndex = 0;
        }
        // Index 0 is the None factor inserted above.
        comboFactors.SelectedIndex = 0;
        cbPartExpires.Enabled = true;
        uceUnitPrice.Value = 0;
        cbDirectional.Enabled = true;
      }
      else
      {
        // An existing part's own fields stay as stored. Only component values can be entered.
        tbDescription.ReadOnly = true;
        tbManufacturerNumber.ReadOnly = true;
        nupQuantityOnChassis.ReadOnly = true;
        comboClass.ReadOnly = true;
        comboSection.Enabled = false;
        comboFactors.Enabled = false;
        comboSubSection.Enabled = false;

          // Assumes an existing part always has a subsection with a parent section. Setting the
          // section raises SelectionChanged, which reloads the subsections before the saved
          // subsection ID is applied.
          comboSection.SelectedIndex = comboSection.FindStringExact(_partToAdd.SubSection.ParentSection.Name);
        // Setting Value selects by ID within the subsection list that the section change has just
        // loaded.
        comboSubSection.Value = _partToAdd.SubSectionID;
        comboFactors.Value = _partToAdd.FactorID;
        // Selecting the type raises SelectionChanged, which re-enables and sets several checkboxes
        // for that type. The lines after it then restore the stored flags and disable them again,
        // so this line must come first.
        comboPartType.Value = (int)_partToAdd.PartType;
        cbNonLifedPart.Checked = !_partToAdd.Lifed;
        cbSingleUse.Checked = _partToAdd.SingleUse;
        cbPartExpires.Checked = _partToAdd.PartExpires;
        cbNonLifedPart.Enabled = false;
        cbPartExpires.Enabled = false;
        comboPartType.Enabled = false;
        uceUnitPrice.Value = _partToAdd.Cost;
        cbCreateComponentsInAssembly.Enabled = Part.CanHaveChildren((Part.PARTTYPE)comboPartType.Value);
        cbDirectional.Checked = _partToAdd.Directional;
        cbDirectional.Enabled = false;
      }

      // Starts with no expiry date, which the calendar shows with its null label.
      dtpExpiryDate.Value = DBNull.Value;

      // Duration captions come from settings, with Time 1 and Time 2 as fallbacks.
      string time1Label = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DurationLabel1, "Time 1");
      string time2Label = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DurationLabel2, "Time 2");

      lblTime1Run.Text = time1Label + " Run : ";
      lblTime2Run.Text = time2Label + " Run: ";
      lblTime1Limit.Text = time1Label + " Limit";
      lblTime2Limit.Text = time2Label + " Limit";

      // The radio label shows which parity the Odd/Even sequence will follow, based on the first
      // code. IsOdd returning 2 is shown as "Odd".
      rbLifeCodesOddEven.Text = LifeCode.IsOdd(tbFirstLifeCode.Text) == 2 ? "Odd" : "Even";

      // The Not Lifed box is always shown. The factored run field and its label appear only with
      // the WEIGHTED_LIMITS option.
      cbNonLifedPart.Visible = true;
      labelRunFactored.Visible = ntbFactored.Visible = key.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.WEIGHTED_LIMITS);

      // During Load the form is not yet visible, so Focus() alone has no effect. Setting
      // ActiveControl makes the field focused once the dialog appears.
      tbFirstLifeCode.Focus();
      ActiveControl = tbFirstLifeCode;
    }

    /// <summary>
    /// Reads the part's checks and draws one block of controls per check on the Checks tab. Control
    /// names are built from 'ntb' or 'nup' plus the check name plus a suffix. AddComponentChecks,
    /// ValidateComponent and the run-copy handlers find controls by exactly these names, so a
    /// suffix changed here must be changed there too.
    /// </summary>
    private void CreateCheckControls()
    {
      _checkNames = CheckNameList.GetAll(_partToAdd);

      // A part with no checks and no earlier instances gets the Service check by default, unless
      // the PartAddService setting is not "Y".
      if ((_lastComponentInstance == null) && (_checkNames.Count == 0) && GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.PartAddService, "Y") == "Y")
      {
         _checkNames.Add(CheckName.Find("Service"));
      }

      // xColumnOffset and currentLabelY give the position of the next block. fieldsPlaced counts
      // the column slots used in the current row, and columnsPlaced counts the checks actually
      // drawn.
      int xColumnOffset = 0;
      int currentLabelY = _labelY;
      int fieldsPlaced = 0;
      int columnsPlaced = 0;

      // Each lifed check builds a name header plus either three distance rows or two time rows.
      // Checks whose limits all come out zero get no controls, so later lookups by control name
      // return null for them.
      foreach (CheckName checkName in _checkNames)
      {
        // Top of the current row, so each check in a row starts at the same height.
        int startRowLabelY = currentLabelY;

        if (_lastComponentInstance != null)
        {
          // The last instance's value for a check is found by the check's name.
          CheckValue checkValue = _lastComponentInstance.GetCheckValue(checkName.Name);
          if (checkValue == null)
          {
            // No value on the last instance clears all three limits, so this check produces no
            // controls and is skipped below.
            _checkLimitRace = _checkLimitTest = _checkDurationLimit = 0;
          }
          else
          {
            _checkLimitRace = checkValue.LifeNew;
            _checkLimitTest = checkValue.TestNew;
            _checkDurationLimit = checkValue.DurationRaceNew;
          }
        }
        else if (checkName.Name == CheckName.ServiceCheck)
        {
          // For a part with no earlier instances, the Service check takes the part's default
          // service limits. _checkDurationLimit is left untouched here, and it is still 0, because
          // no branch reachable without a last instance sets it to anything else.
          _checkLimitRace = _partToAdd.DefaultServiceLimit1;
          _checkLimitTest = _partToAdd.DefaultServiceLimit2;
        }
        else
        {
          // A missing or non-numeric DefaultCheckLimit setting throws a FormatException here and
          // stops the form from loading.
          _checkLimitRace = _checkLimitTest = double.Parse(Properties.Settings.Default.DefaultCheckLimit);
          _checkDurationLimit = 0;
        }

        // Example: race 0, test 0 and duration 90 still draw a block, which becomes a time check
        // because the race value is 0.
        if (_checkLimitRace != 0 || _checkLimitTest != 0 || _checkDurationLimit != 0)
        {
          var checkNameLabel = new Label
          {
            AutoSize = true,
            BackColor = System.Drawing.Color.Transparent,
            Location = new System.Drawing.Point(_labelX + xColumnOffset, currentLabelY),
            Text = checkName.Name
          };
          // Bold and underlined, matching the section headings on the Life Values tab.
          checkNameLabel.Font = new System.Drawing.Font(checkNameLabel.Font, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
          utpcChecks.Controls.Add(checkNameLabel);
          currentLabelY += _yOffset;

          // A check with no race interval is treated as a time check. The cast truncates, so a
          // race interval between 0 and 1 also counts as a time check.
          bool durationCheck = (int)_checkLimitRace == 0;

          if (durationCheck)
          {
            AddDurationChecks(checkName, ref xColumnOffset, ref currentLabelY);
          }
          else
          {
            AddDistanceChecks(checkName, ref xColumnOffset, ref currentLabelY);
          }

          // Distance checks take one column slot and time checks take two, because the hours and
          // minutes pairs are wider. Example with _xOffset 160: distance, time, distance gives
          // offsets 0, 160 and 480. Once three or more slots are used, the next check starts a new
          // row at column 0.
          if (fieldsPlaced < 3)
          {
            fieldsPlaced += durationCheck ? 2 : 1;
            xColumnOffset = _xOffset * fieldsPlaced;
            // Return to the row's top so the next check sits beside this one.
            currentLabelY = startRowLabelY;
          }
          else
          {
            // The wrap test uses the slot count reached before this check, so the check that
            // crosses the limit is still drawn in the old row. Example with _xOffset 160 and four
            // distance checks: they land at 0, 160, 320 and 480, and only a fifth would start the
            // new row.
            fieldsPlaced = 0;
            xColumnOffset = 0;
            // The new row starts 10 pixels below the lowest row drawn, not below the tallest check
            // in the row, so this relies on currentLabelY already being at the bottom of the check
            // just placed.
            currentLabelY += 10;
            startRowLabelY = currentLabelY;
          }
          columnsPlaced++;
        }
      }
      // Shows the empty message when no check produced controls, including when checks exist but
      // all of their limits were zero.
      lblNoChecks.Visible = columnsPlaced == 0;

      // Grows the tab page to the lowest y position used, so blocks below its designed height of
      // 228 are still inside it.
      if (currentLabelY > utpcChecks.Height)
      {
        utpcChecks.Height = currentLabelY;
      }
    }

    /// <summary>
    /// Draws three rows: race interval and test interval, filled from the current limits, and
    /// since-last, starting at 0. It moves currentLabelY down three rows. xColumnOffset is passed
    /// by ref but only read here.
    /// </summary>
    private void AddDistanceChecks (CheckName checkName, ref int xColumnOffset, ref int currentLabelY)
    {
      var raceIntervalLabel = new Label
      {
        AutoSize = true,
        BackColor = System.Drawing.Color.Transparent,
        Location = new System.Drawing.Point(_labelX + xColumnOffset, currentLabelY),
        Name = "lbl" + checkName.Name + "_RaceInterval",
        Text = " Race Interval :"
      };

      // Looked up by this exact name in AddComponentChecks and ValidateComponent.
      var raceIntervalField = new NumericTextBox
      {
        AllowSpace = false,
        Location = new System.Drawing.Point(_fieldX + xColumnOffset, currentLabelY),
        Name = "ntb" + checkName.Name + "_RaceInterval",
        Size = new System.Drawing.Size(_fieldWidth, 20),
        Text = _checkLimitRace.ToString()
      };

      currentLabelY += _yOffset;

      var maximumIntervalLabel = new Label
      {
        AutoSize = true,
        BackColor = System.Drawing.Color.Transparent,
        Location = new System.Drawing.Point(_labelX + xColumnOffset, currentLabelY),
        Name = "lbl" + checkName.Name + "_TestInterval",
        Text = "Test Interval :"
      };

      // Named with the _TestInterval suffix that both AddComponentChecks and ValidateComponent
      // use.
      var testIntervalField = new NumericTextBox
      {
        AllowSpace = false,
        Location = new System.Drawing.Point(_fieldX + xColumnOffset, currentLabelY),
        Name = "ntb" + checkName.Name + "_TestInterval",
        Size = new System.Drawing.Size(_fieldWidth, 20),
        Text = _checkLimitTest.ToString()
      };

      currentLabelY += _yOffset;

      var sinceLastLabel = new Label
      {
        AutoSize = true,
        BackColor = System.Drawing.Color.Transparent,
        Location = new System.Drawing.Point(_labelX + xColumnOffset, currentLabelY),
        Name = "lbl" + checkName.Name + "_Sincelast",
        Text = "Since Last : "
      };

      // Starts at 0. Leaving the Distance Run field later overwrites it with the run value.
      var sinceLastCheck = new NumericTextBox
      {
        AllowSpace = false,
        Location = new System.Drawing.Point(_fieldX + xColumnOffset, currentLabelY),
        Name = "ntb" + checkName.Name + "_SinceLast",
        Size = new System.Drawing.Size(_fieldWidth, 20),
        Text = "0"
      };

      currentLabelY += _yOffset;

      // The controls become children of the Checks tab page, whose Controls collection is searched
      // by name later.
      utpcChecks.Controls.AddRange(new Control[] { raceIntervalLabel, raceIntervalField, maximumIntervalLabel, testIntervalField, sinceLastLabel, sinceLastCheck });

      raceIntervalField.TextChanged += LifeValue_TextChanged;
      testIntervalField.TextChanged += LifeValue_TextChanged;
    }

    /// <summary>
    /// Draws a limit row and a since-last row, each as an hours field and a minutes field, and
    /// moves currentLabelY down two rows. Example: a 150-minute limit shows 2 hours and 30 minutes.
    /// </summary>
    private void AddDurationChecks(CheckName checkName, ref int xColumnOffset, ref int currentLabelY)
    {
      var limitLabel = new Label
      {
        AutoSize = true,
        BackColor = System.Drawing.Color.Transparent,
        Location = new System.Drawing.Point(_labelX + xColumnOffset, currentLabelY),
        Text = "Time Limit :"
      };

      // Value is assigned after Minimum and Maximum, so the 9999-hour ceiling is already in force.
      // A larger limit would throw.
      var hoursLimitField = new NumericUpDown {
        Location = new System.Drawing.Point(_fieldX + xColumnOffset, currentLabelY),
        Name = "nup" + checkName.Name + "_HoursLimit",
        Size = new System.Drawing.Size(_fieldWidth, 20),
        Minimum = 0,
        Maximum = 9999,
        Value = _checkDurationLimit / 60
      };

      var hoursLabel = new Label
      {
        AutoSize = true,
        BackColor = System.Drawing.Color.Transparent,
        Location = new System.Drawing.Point(_labelHoursX + xColumnOffset, currentLabelY),
        Text = "Hours"
      };

      // Here Value is assigned before the range is set. The remainder of a non-negative minute
      // count is 0 to 59, which fits the control's default range.
      var minutesLimitField = new NumericUpDown
      {
        Location = new System.Drawing.Point(_field2X + xColumnOffset, currentLabelY),
        Name = "nup" + checkName.Name + "_MinutesLimit",
        Size = new System.Drawing.Size(_fieldWidth, 20),
        Value = _checkDurationLimit % 60,
        Minimum = 0,
        Maximum = 59
      };

      var minutesLabel = new Label
      {
        AutoSize = true,
        BackColor = System.Drawing.Color.Transparent,
        Location = new System.Drawing.Point(_labelMinutesX + xColumnOffset, currentLabelY),
        Text = "Minutes"
      };

      currentLabelY += _yOffset;

      var sinceLastLabel = new Label
      {
        AutoSize = true,
        BackColor = System.Drawing.Color.Transparent,
        Location = new System.Drawing.Point(_labelX + xColumnOffset, currentLabelY),
        Text = "Since Last :"
      };

      // Since-last hours and minutes start at 0. Leaving a Time 1 run field copies the run time
      // into them.
      var hoursSinceLastCheck = new NumericUpDown
      {
        Location = new System.Drawing.Point(_fieldX + xColumnOffset, currentLabelY),
        Name = "nup" + checkName.Name + "_HoursSinceLast",
        Size = new System.Drawing.Size(_fieldWidth, 20),
        Minimum = 0,
        Maximum = 9999,
        Value = 0
      };

      var moHours2 = new Label
      {
        AutoSize = true,
        BackColor = System.Drawing.Color.Transparent,
        Location = new System.Drawing.Point(_labelHoursX + xColumnOffset, currentLabelY),
        Text = "Hours"
      };

      var minutesSinceLastCheck = new NumericUpDown
      {
        Location = new System.Drawing.Point(_field2X + xColumnOffset, currentLabelY),
        Name = "nup" + checkName.Name + "_MinutesSinceLast",
        Size = new System.Drawing.Size(_fieldWidth, 20),
        Minimum = 0,
        Maximum = 59,
        Value = 0
      };

      var minuteLabel2 = new Label
      {
        AutoSize = true,
        BackColor = System.Drawing.Color.Transparent,
        Location = new System.Drawing.Point(_labelMinutesX + xColumnOffset, currentLabelY),
        Text = "Minutes"
      };

      // Only the four up-downs carry names. The labels have none, because nothing looks them up.
      utpcChecks.Controls.AddRange(new Control[] { limitLabel, hoursLimitField, hoursLabel, minutesLimitField, minutesLabel, sinceLastLabel, hoursSinceLastCheck, moHours2, minutesSinceLastCheck, minuteLabel2 });
      hoursLimitField.Leave += LifeValue_TextChanged;
      minutesLimitField.Leave += LifeValue_TextChanged;
    }

    private void LifeValue_TextChanged(object sender, EventArgs e)
    {
    }

    private void cbNonLifedPart_CheckedChanged(object sender, EventArgs e)
    {
      DisplayValidAttributes();
    }

    /// <summary>
    /// Called when Not Lifed changes. It disables the limit panels and hides the Checks tab page
    /// while Not Lifed is checked. Values already in those controls are not cleared here.
    /// </summary>
    private void DisplayValidAttributes()
    {
      panelLifeValues.Enabled = !cbNonLifedPart.Checked;
      panelTime1Limits.Enabled = !cbNonLifedPart.Checked;
      panelTime2Limits.Enabled = !cbNonLifedPart.Checked;
      utpcChecks.Visible = !cbNonLifedPart.Checked;
    }

    private void comboSection_SelectionChanged(object sender, EventArgs e)
    {
      // Assumes a section is selected. SelectedIndex 0 then requires that section to have at least
      // one subsection.
      Section section = comboSection.SelectedItem.ListObject as Section;
      // Subsections are reloaded from storage on each section change, filtered by the selected
      // section's ID.
      SubSectionList subSections = SubSectionList.GetAll(section.ID);
      comboSubSection.DataSource = subSections;
      comboSubSection.DisplayMember = "Name";
      comboSubSection.ValueMember = "ID";
      // The first subsection is selected. For a new part, CreatePart stores it unless the user
      // picks another.
      comboSubSection.SelectedIndex = 0;
    }
    #endregion Form Events

    #region Life Code
    /// <summary>
    /// Keeps the parity label and the generated codes in step with the typed first code.
    /// </summary>
    private void tbFirstLifeCode_TextChanged(object sender, EventArgs e)
    {
      rbLifeCodesOddEven.Text = LifeCode.IsOdd(tbFirstLifeCode.Text) == 2 ? "Odd" : "Even";
      GenerateLifeCodes();
    }

    private void nupNumber_ValueChanged(object sender, EventArgs e)
    {
      // Life code options only apply when more than one instance is being created. Sundry parts
      // are created as one record with a count, so there are no codes to sequence.
      panelRepeat.Enabled = (nupNumber.Value > 1) && ((int)comboPartType.SelectedItem.DataValue != (int)Part.PARTTYPE.SUNDRY);
      // Regenerating here keeps the list length equal to the count, which bnOK_Click relies on
      // when it reads one code per iteration.
      GenerateLifeCodes();
    }

    /// <summary>
    /// Wired to all three radio buttons, so it runs both for the button being turned off and for
    /// the one being turned on. Each run regenerates the codes and switches between the plain and
    /// editable lists.
    /// </summary>
    private void rbLifeCodesBoth_CheckedChanged(object sender, EventArgs e)
    {
      GenerateLifeCodes();

      if (rbLifeCodesCustom.Checked)
      {
        elbLifeCodes.Visible = true;
        lbLifeCodes.Visible = false;
        lblEditLifeCodes.Visible = true;
        // The custom list is seeded from the generated codes so the user edits a full list.
        // GenerateLifeCodes has just run, and with Custom checked it fills the editable list
        // itself.
        elbLifeCodes.Items.AddRange(lbLifeCodes.Items);
      }
      else
      {
        lblEditLifeCodes.Visible = false;
        elbLifeCodes.Visible = false;
        lbLifeCodes.Visible = true;
      }
    }

    /// <summary>
    /// Runs on every type change, including the selections made in the Load handler.
    /// </summary>
    private void comboPartType_SelectionChanged(object sender, EventArgs e)
    {
      // Value is cast straight to int, so an item must be selected.
      int selectedPartType = (int)comboPartType.Value;
      // A Section part holds no components of its own, so life values, flags, pricing and repeat
      // creation are switched off and exactly one is created.
      if (selectedPartType == (int)Part.PARTTYPE.SECTION)
      {
        ultraTabControl1.Enabled = false;
        cbNonLifedPart.Checked = true;
        cbNonLifedPart.Enabled = false;
        cbPartExpires.Checked = cbPartExpires.Enabled = false;
        cbDirectional.Checked = cbDirectional.Enabled = false;
        cbSingleUse.Checked = cbSingleUse.Enabled = false;
        cbIncludeUiil.Checked = cbIncludeUiil.Enabled = false;
        uceUnitPrice.Enabled = false;
        tbFirstLifeCode.Enabled = false;
        panelRepeat.Visible = false;
        nupNumber.Value = 1;
      }
      else
      {
        // Non-Section types re-enable everything a Section selection turned off. Not Lifed keeps
        // whatever checked state it had.
        ultraTabControl1.Enabled = true;
        cbSingleUse.Enabled = cbIncludeUiil.Enabled = cbPartExpires.Enabled = cbDirectional.Enabled = true;
        cbNonLifedPart.Enabled = uceUnitPrice.Enabled = tbFirstLifeCode.Enabled = panelRepeat.Visible = true;

        if (selectedPartType == (int)Part.PARTTYPE.SUNDRY)
        {
          cbNonLifedPart.Checked = true;
          cbNonLifedPart.Enabled = false;
        }
      }

      // Consumables are never lifed. This is outside the Section branch, so it runs as well as the
      // settings made above.
      if (selectedPartType == (int)Part.PARTTYPE.CONSUMABLE)
      {
        cbNonLifedPart.Checked = true;
        cbNonLifedPart.Enabled = false;
      }

      // Single-use is offered only for a new part of Standard type. This overrides the enabling in
      // the branches above.
      cbSingleUse.Enabled = (_partToAdd.ID == 0) && ((int)comboPartType.Value == (int)Part.PARTTYPE.STANDARD);
      // The assembly-contents option depends on whether the selected type can have children.
      cbCreateComponentsInAssembly.Enabled = Part.CanHaveChildren((Part.PARTTYPE)comboPartType.Value);
      // Refreshes the repeat panel and life codes, because whether Sundry is selected changes
      // whether the panel is enabled.
      nupNumber_ValueChanged(sender, e);
    }

    /// <summary>
    /// Produces exactly nupNumber.Value codes: the typed first code, even when empty, followed by
    /// Value minus 1 successors, each derived from the previous one. Example: a count of 3 gives
    /// the first code and two successors.
    /// </summary>
    private void GenerateLifeCodes()
    {
      lbLifeCodes.Items.Clear();
      elbLifeCodes.Items.Clear();

      string lifeCode = tbFirstLifeCode.Text;
      // Codes go into whichever list is visible and both lists are cleared first, so bnOK_Click
      // must read from the same list, selected by the same radio button.
      var listBox = rbLifeCodesCustom.Checked ? elbLifeCodes : lbLifeCodes;
      listBox.Items.Add(lifeCode);
      for (int i = 1; i < nupNumber.Value; i++)
      {
        // The second argument is true only for Odd/Even mode, which makes the sequence skip
        // alternate codes.
        lifeCode = LifeCode.GetNextLifeCode(lifeCode, !(rbLifeCodesBoth.Checked || rbLifeCodesCustom.Checked));
        listBox.Items.Add(lifeCode);
      }
    }
    #endregion Life Code

    #region Extension Fields
    /// <summary>
    /// Draws one label and one input per extension field, in columns. With the designer page size
    /// of 765 by 228: the first label sits at x 12, y 35 and its field at x 122, y 33, and each
    /// field is 25 lower. Seven fields fill a column. The second column starts labels at 342 and
    /// fields at 452, and the loop stops after fourteen fields.
    /// </summary>
    private void InitializeComponentExtensionsTab()
    {
      int yLabel = 12;
      // The variable names are swapped: yLabel and xLabel are x positions, and xLocation and
      // yLocation are y positions of the label and field. yField is the field width.
      int yField = 200;
      int xLabel = yLabel + 110;
      int xLocation = 35;
      int yLocation = xLocation - 2;

      // Sundry parts get an empty list, so the tab shows only the no-fields message.
      _extensionFields = _partToAdd.PartType == Part.PARTTYPE.SUNDRY ? new ComponentExtensionList() : ComponentExtensionList.GetAll();
      if (_extensionFields.Count == 0)
      {
        // Returns before the copy step, with the copy option hidden because there is nothing to
        // copy.
        lblComponentExtensions.Visible = true;
        cbCopyCEV.Visible = false;
        return;
      }

      foreach (ComponentExtension extensionField in _extensionFields)
      {
        var label = new Label
        {
          AutoSize = true,
          BackColor = System.Drawing.Color.Transparent,
          Location = new System.Drawing.Point(yLabel, xLocation),
          Text = extensionField.Name + " : "
        };
        utpcExtensionFields.Controls.Add(label);

        // Types other than string and numeric get a label but no input, so their values are never
        // saved.
        switch (extensionField.DataType)
        {
          case ComponentExtension.DATATYPE.STRING:
            // Named 'tb' plus the field name. The copy and save methods find it by that name.
            var textBox = new TextBox
            {
              Location = new System.Drawing.Point(xLabel, yLocation),
              Name = "tb" + extensionField.Name,
              Size = new System.Drawing.Size(yField, 20),
              Tag = extensionField
            };
            utpcExtensionFields.Controls.Add(textBox);
            break;

          case ComponentExtension.DATATYPE.NUMERIC:
            var numericBox = new NumericTextBox
            {
              AllowSpace = false,
              Location = new System.Drawing.Point(xLabel, yLocation),
              Name = "ntb" + extensionField.Name,
              Size = new System.Drawing.Size(yField, 20),
              Tag = extensionField
            };
            utpcExtensionFields.Controls.Add(numericBox);
            break;
        }

        // Both the label and the field move down one 25-pixel row.
        xLocation += 25;
        yLocation += 25;

        // When a column fills the page height, layout moves to a new column to the right of the
        // last field. Fields that would start beyond the page width are not created, and their
        // values are then never saved.
        if (xLocation > utpcExtensionFields.Height - 20)
        {
          xLocation = 35;
          yLocation = xLocation - 2;
          yLabel = xLabel + yField + 20;
          xLabel = yLabel + 110;
        }

        if (xLabel > utpcExtensionFields.Width)
        {
          break;
        }

      }

      // Copies the last instance's values at load when the copy option, bound to a user setting,
      // starts checked.
      if (cbCopyCEV.Checked)
      {
        // Calls the handler directly with this form as sender. The handler reads only
        // cbCopyCEV.Checked, never its arguments.
        cbCopyCEV_CheckedChanged(this, null);
      }
    }

    /// <summary>
    /// Fills or clears the generated extension controls. With no earlier instance it returns
    /// without touching them, so toggling the option then has no effect.
    /// </summary>
    private void cbCopyCEV_CheckedChanged(object sender, EventArgs e)
    {
      if (_lastComponentInstance == null) return;

      // The last instance's stored values are loaded once, then matched to each field definition
      // with Find.
      ComponentExtensionValueList existingValues = ComponentExtensionValueList.GetComponentExtensionValues(_lastComponentInstance);
      foreach (ComponentExtension extensionField in _extensionFields)
      {
        string value = "";
        if (extensionField.DataType == ComponentExtension.DATATYPE.STRING)
        {
          // Looked up by name on the tab page. A field that was never drawn gives null and is
          // skipped.
          TextBox tbValue = (TextBox)utpcExtensionFields.Controls["tb" + extensionField.Name];
          if (tbValue != null)
          {
            // Unchecking the option clears every field, including ones the user typed into.
            if (cbCopyCEV.Checked)
            {
              ComponentExtensionValue extensionValue = existingValues.Find(extensionField);
              if (extensionValue != null)
              {
                value = extensionValue.Value;
              }
            }
            tbValue.Text = value;
          }
        }
        else if (extensionField.DataType == ComponentExtension.DATATYPE.NUMERIC)
        {
          NumericTextBox ntbValue = (NumericTextBox)utpcExtensionFields.Controls["ntb" + extensionField.Name];
          if (ntbValue != null)
          {
            if (cbCopyCEV.Checked)
            {
              ComponentExtensionValue extensionValue = existingValues.Find(extensionField);
              if (extensionValue != null)
              {
                value = extensionValue.Value;
              }
            }
            ntbValue.Text = value;
          }
        }
      }
    }
    #endregion Extension Fields

    /// <summary>
    /// The date picker is usable only for expiring parts. Checking the box resets it to no date, so
    /// the user must pick one.
    /// </summary>
    private void cbPartExpires_CheckedChanged(object sender, EventArgs e)
    {
      dtpExpiryDate.Enabled = cbPartExpires.Checked;
      if (cbPartExpires.Checked)
      {
        dtpExpiryDate.Value = DBNull.Value;
      }
    }

    private void nupRaceLimitHours_ValueChanged(object sender, EventArgs e)
    {
      // Keeps Time 2 hours at least Time 1 hours. Only the hours are compared, and this runs only
      // when Time 1 changes.
      if (nupDuration2LimitHours.Value < nupDuration1LimitHours.Value)
      {
        nupDuration2LimitHours.Value = nupDuration1LimitHours.Value;
      }
    }

    /// <summary>
    /// Runs when focus leaves the run field. It overwrites any since-last value typed earlier into
    /// the distance checks.
    /// </summary>
    private void ntbRun_Leave(object sender, EventArgs e)
    {
      // A distance entered as run is copied to every distance check's "since last" field. Time
      // checks are skipped because their controls have different names.
      int run = ntbRun.IntValue;
      foreach (CheckName checkName in _checkNames)
      {
        var lastCheckTextBox = (NumericTextBox)utpcChecks.Controls["ntb" + checkName.Name + "_SinceLast"];
        if (lastCheckTextBox != null)
        {
          lastCheckTextBox.Text = run.ToString();
        }
      }
    }

    /// <summary>
    /// Copies the Time 1 run hours and minutes into every time check's since-last pair when either
    /// Time 1 run field loses focus. Time 2 run is not copied.
    /// </summary>
    private void nupDuration1Run_Leave(object sender, EventArgs e)
    {
      foreach (CheckName checkName in _checkNames)
      {
        var nupHoursRun = (NumericUpDown)utpcChecks.Controls["nup" + checkName.Name + "_HoursSinceLast"];
        var nupMinutesRun = (NumericUpDown)utpcChecks.Controls["nup" + checkName.Name + "_MinutesSinceLast"];
        if (nupHoursRun != null && nupMinutesRun != null)
        {
          // Both sides have the same hour and minute ranges, so the copied values always fit.
          nupHoursRun.Value = nupDuration1RunHours.Value;
          nupMinutesRun.Value = nupDuration1RunMinutes.Value;
        }
      }
    }

    /// <summary>
    /// The direction can be chosen only while the part is marked directional.
    /// </summary>
    private void cbDirectional_CheckedChanged(object sender, EventArgs e)
    {
      comboDirection.Enabled = cbDirectional.Checked;
    }

    /// <summary>
    /// Steps in order: validate, confirm a missing factored limit, store the part, then create each
    /// component with its checks, extension values, note and optional assembly contents.
    /// </summary>
    private void bnOK_Click(object sender, EventArgs e)
    {
      string text = ValidateComponent();
      // ValidateComponent returns an empty string when everything is valid.
      if (text != "")
      {
        text = "The following entries are invalid\n\n" + text + "\n\nPlease correct and re-try";
        MessageBox.Show(text, "Component Errors", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        DialogResult = DialogResult.None;
        return;
      }

      // Checks the part's stored FactorID. For a new part, this is its value before CreatePart
      // copies the factor combo.
      if (_partToAdd.FactorID != 0)
      {
        if (ntbFactoredLimit.FloatValue == 0)
        {
          DialogResult result = MessageBox.Show("The Parent Part has a Weighting Factor specified for it - as such this component should really have 'Run Factored Limit' set.  Are you sure that you want to continue?", "Factored Part", MessageBoxButtons.YesNo);
          if (result == DialogResult.No)
          {
            DialogResult = DialogResult.None;
            return;
          }
        }
      }

      // The part must be saved first, because new components are attached to it, and it needs an
      // ID for that.
      if (_partToAdd.ID == 0)
      {
        CreatePart();
      }
      else
      {
        UpdatePart();
      }

      // iterations is the number of records to create, and count is the Count stored on each.
      int iterations;
      int count;
      // Sundry parts create one record carrying the whole quantity in Count. Other types create
      // one record per life code, each with a count of 1.
      if (_partToAdd.PartType == Part.PARTTYPE.SUNDRY)
      {
        iterations = 1;
        count = (int)nupNumber.Value;
      }
      else
      {
        // Example: a count of 4 on a Standard part gives four records with Count 1. On a Sundry
        // part it gives one record with Count 4.
        iterations = (int) nupNumber.Value;
        count = 1;
      }

      for (int i = 0; i < iterations; i++)
      {
        // A fresh component from the part in each iteration, placed in the same location.
        Component component = _partToAdd.AddComponent(_createInLocation, "");
        // The index assumes the life code list has at least one entry per iteration.
        // GenerateLifeCodes keeps it equal to nupNumber.
        component.LifeCode = rbLifeCodesCustom.Checked ? (string)elbLifeCodes.Items[i] : (string)lbLifeCodes.Items[i];
        // Every record gets the same form values. Only the life code differs.
        SetComponentValues(component, count);

        // Detaching, if enabled, happens after the component is added. It is then reloaded so the
        // list holds the stored state, including its new Id.
        component.Add((User)null, true);

        // In detached mode, each new component is detached to the logged-in department.
        if (GlobalSettings.Instance.DetachedMode)
        {
          component.Detach(GlobalSettings.Instance.LoggedInDepartment.Id);
        }

        // Looked up again by Id after saving, so the returned list holds what was stored.
        component = Component.Find(component.Id);
        _addedComponents.Add(component);

        // Checks and extension values need the saved component Id, so they are written after Add.
        if (_partToAdd.SupportsChecks)
        {
          AddComponentChecks(component);
          AddComponentExtensionFields(component);
        }

        // The same comment becomes a separate note on each created component.
        if (!string.IsNullOrEmpty(tbComment.Text))
        {
          var newNote = new Note(component.Id, Note.OWNER.COMPONENT)
          {
            Text = tbComment.Text
          };
          newNote.Add(true, false);
        }
        // With this option set, a child dialog opens for every instance created, one at a time.
        if (cbCreateComponentsInAssembly.Checked)
        {
          // The child dialog receives the saved component and the template. The loop waits for it
          // to close before creating the next instance.
          FormAddAssemblyComponents formAddAssemblyComponents = new FormAddAssemblyComponents(component, _templateComponent);
          formAddAssemblyComponents.ShowDialog();
        }
      }
      // Reached only after every iteration has finished. This closes the dialog with OK.
      DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Copies every part-level control into the new part and stores it with Add. This gives the
    /// part the ID its components need.
    /// </summary>
    private void CreatePart()
    {
      _partToAdd.PartNumber = tbPartNumber.Text;
      _partToAdd.Description = tbDescription.Text;
      // Reads the selected item's DataValue, so a type must be selected.
      _partToAdd.PartType = (Part.PARTTYPE)comboPartType.SelectedItem.DataValue;
      _partToAdd.Lifed = !cbNonLifedPart.Checked;
      _partToAdd.SingleUse = cbSingleUse.Checked;
      // The first code is stored as the part's last used life code, even when several codes are
      // issued.
      _partToAdd.LastLifeCode = tbFirstLifeCode.Text;
      _partToAdd.CountOnCar = (int)nupQuantityOnChassis.Value;
      _partToAdd.ManufacturerNumber = tbManufacturerNumber.Text;
      _partToAdd.PartExpires = cbPartExpires.Checked;
      // The directional flag is set through a method rather than a property.
      _partToAdd.SetDirectional(cbDirectional.Checked);
      _partToAdd.Uiil = cbIncludeUiil.Checked;

      // Subsection and factor are copied only when something is selected. Otherwise the part keeps
      // its current values.
      if (comboSubSection.SelectedItem != null)
      {
        _partToAdd.SubSectionID = ((SubSection)comboSubSection.SelectedItem.ListObject).ID;
      }
      if (comboFactors.SelectedItem != null)
      {
        _partToAdd.FactorID = ((FactorName)comboFactors.SelectedItem.ListObject).ID;
      }

      _partToAdd.DefaultLifeLimit1 = ntbRaceLimit.FloatValue;
      _partToAdd.DefaultLifeTest = ntbTestLimit.FloatValue;
      _partToAdd.DefaultWeightedLimit = ntbFactoredLimit.FloatValue;
      // Durations are stored in minutes. Example: 3 hours 15 minutes stores 195.
      _partToAdd.DefaultDuration1 = (int)(nupDuration1LimitHours.Value * 60 + nupDuration1LimitMinutes.Value);
      _partToAdd.DefaultDuration2 = (int)(nupDuration2LimitHours.Value * 60 + nupDuration2LimitMinutes.Value);

      // Index 0 is the "None" entry, which is stored as class 0.
      _partToAdd.PartClassID = comboClass.SelectedIndex > 0 ? ((PartClass) comboClass.SelectedItem.ListObject).Id : 0;

      // The same price is also written on each component by SetComponentValues.
      _partToAdd.Cost = uceUnitPrice.Value;
      _partToAdd.Add();
    }

    /// <summary>
    /// Changes the stored part only when the user accepts new default life values, or when
    /// subsection or factor differ. Type, flags and cost of an existing part are not written.
    /// </summary>
    private void UpdatePart()
    {
      // Totals in minutes, compared with the stored defaults below.
      int duration1Limit = (int)(nupDuration1LimitHours.Value * 60 + nupDuration1LimitMinutes.Value);
      int duration2Limit = (int)(nupDuration2LimitHours.Value * 60 + nupDuration2LimitMinutes.Value);

      if (_partToAdd.Lifed)
      {
        // For an existing lifed part, asks once before overwriting its defaults when any life
        // value differs. Durations are compared in total minutes.
        if (_partToAdd.DefaultLifeLimit1 != ntbRaceLimit.FloatValue || _partToAdd.DefaultLifeTest != ntbTestLimit.FloatValue || _partToAdd.DefaultWeightedLimit != ntbFactoredLimit.FloatValue || _partToAdd.DefaultDuration1 != duration1Limit || _partToAdd.DefaultDuration2 != duration2Limit)
        {
          DialogResult result = MessageBox.Show("The Life Values specified for this Component differ from those set for the Parent Part.  Would you like to update the default life values for the Part to match?", "Update Part", MessageBoxButtons.YesNo);
          if (result == DialogResult.Yes)
          {
            _partToAdd.DefaultLifeLimit1 = ntbRaceLimit.FloatValue;
            _partToAdd.DefaultLifeTest = ntbTestLimit.FloatValue;
            _partToAdd.DefaultWeightedLimit = ntbFactoredLimit.FloatValue;
            _partToAdd.DefaultDuration1 = duration1Limit;
            _partToAdd.DefaultDuration2 = duration2Limit;
            _partToAdd.Update();
          }
        }
      }

      // Subsection and factor are disabled for existing parts, so this normally only writes back
      // the values loaded at open.
      if (_partToAdd.SubSectionID != (int)comboSubSection.Value || _partToAdd.FactorID != (int)comboFactors.Value)
      {
        _partToAdd.SubSectionID = (int)comboSubSection.Value;
        _partToAdd.FactorID = (int)comboFactors.Value;
        _partToAdd.Update();
      }
    }

    /// <summary>
    /// Copies the form's component values into one new component before it is added. It is called
    /// once per iteration, so every created component gets the same limits, run values, date, cost
    /// and team. numberToCreate is stored as Count.
    /// </summary>
    private void SetComponentValues(Component component, int numberToCreate)
    {
      component.LifeLimit1New = ntbRaceLimit.FloatValue;
      component.LifeLimit2New = ntbTestLimit.FloatValue;
      component.WeightedDistanceRun = ntbFactored.FloatValue;
      // The run distance entered on the form is stored as the life carried forward.
      component.LifeCarriedForward = ntbRun.FloatValue;
      component.LifeWeightedLimit = ntbFactoredLimit.FloatValue;
      component.Duration1New = (int)(nupDuration1LimitHours.Value * 60 + nupDuration1LimitMinutes.Value);
      component.Duration2New = (int)(nupDuration2LimitHours.Value * 60 + nupDuration2LimitMinutes.Value);
      // Run times are stored in minutes, the same way as the limits.
      component.Duration1Run = (int)(nupDuration1RunHours.Value * 60 + nupDuration1RunMinutes.Value);
      component.Duration2Run = (int)(nupDuration2RunHours.Value * 60 + nupDuration2RunMinutes.Value);
      component.StartCount = (int)nupStarts.Value;
      component.Accident = cbAccident.Checked;
      component.BatchNumber = tbBatchNumber.Text;
      component.IssueNumber = tbIssueNumber.Text;
      // Parses the text filled from DateAdded.ToString() in the current culture. Changing either
      // format alone could make this throw.
      component.DateAdded = DateTime.Parse(tbDateAdded.Text);
      // For a new part, CreatePart has already copied PartExpires from the checkbox, so the
      // checkbox decides here too.
      if (_partToAdd.PartExpires)
      {
        // With no expiry date picked, DateTime ticks 0 is stored as the "not set" value.
        component.ExpiryDate = dtpExpiryDate.Value == DBNull.Value ? new DateTime(0) : (DateTime)dtpExpiryDate.Value;
      }
      component.Cost = uceUnitPrice.Value;
      component.Count = numberToCreate;
      if (_parentComponent != null)
      {
        component.ParentId = _parentComponent.Id;
      }
      component.FreeNotes = tbAdditionalInformation.Text;
      // Only directional parts get a direction. The enum cast relies on Load having selected index
      // 0.
      if (component.Part.Directional)
      {
        Component.Direction direction = (Component.Direction)comboDirection.Value;
        component.SetCurrentDirection(direction, null, Properties.Settings.Default.DistanceMeasurement);
      }

      // Cast to int, so a team, possibly the None entry, must be selected.
      component.TeamId = (int)comboTeam.Value;
    }

    /// <summary>
    /// Writes one check value per check name for the saved component, reading the generated
    /// controls by name.
    /// </summary>
    private void AddComponentChecks(Component component)
    {
      foreach (CheckName checkName in _checkNames)
      {
        // Reuses a check value already stored for the new component, or creates one linked by the
        // check and component Ids.
        CheckValue checkValue = CheckValue.GetDetails(component, checkName.Name) ?? new CheckValue(checkName.Id, component.Id);

        // Each lookup returns null when no control has that name.
        NumericTextBox raceIntervalTextBox = (NumericTextBox) utpcChecks.Controls["ntb" + checkName.Name + "_RaceInterval"];
        NumericTextBox testTextBox = (NumericTextBox)utpcChecks.Controls["ntb" + checkName.Name + "_TestInterval"];
        NumericTextBox sinceLastTextBox = (NumericTextBox)utpcChecks.Controls["ntb" + checkName.Name + "_SinceLast"];

        // No distance boxes means this is a time check, or a check skipped at load. A skipped
        // check has limit 0, which usually matches a new value, so nothing is written.
        if (raceIntervalTextBox == null && testTextBox == null)
        {
          NumericUpDown nupHoursLimit = (NumericUpDown)utpcChecks.Controls["nup" + checkName.Name + "_HoursLimit"];
          NumericUpDown nupMinutesLimit = (NumericUpDown)utpcChecks.Controls["nup" + checkName.Name + "_MinutesLimit"];
          NumericUpDown nupHoursSinceLast = (NumericUpDown)utpcChecks.Controls["nup" + checkName.Name + "_HoursSinceLast"];
          NumericUpDown nupMinutesSinceLast = (NumericUpDown)utpcChecks.Controls["nup" + checkName.Name + "_MinutesSinceLast"];
          // Missing controls count as 0. Example: 2 hours 30 minutes gives 150.
          int timeLimit = nupHoursLimit == null ? 0 : (int) (nupHoursLimit.Value*60 + nupMinutesLimit.Value);
          int timeSinceLast = nupHoursSinceLast == null ? 0 : (int)(nupHoursSinceLast.Value * 60 + nupMinutesSinceLast.Value);

          // Time check values are written only when the limit differs from what is stored, so for
          // a new value a zero limit is not saved.
          if (checkValue.DurationRaceNew != timeLimit)
          {
            checkValue.DurationRaceNew = timeLimit;
            checkValue.DurationRun = timeSinceLast;
            checkValue.Add();
          }
        }
        else
        {
          // Distance values are written every time, including zeros.
          checkValue.LifeNew = raceIntervalTextBox.FloatValue;
          checkValue.TestNew = testTextBox.FloatValue;
          checkValue.DistanceRun = sinceLastTextBox.FloatValue;
          checkValue.Add();

          // Changing the Service check interval also updates the part's default service limits, so
          // later components start with the new values.
          if (checkName.Name == CheckName.ServiceCheck)
          {
            // Only a positive, changed value triggers the update, but both limits are then copied.
            // Example: race 200 changed with test 0 sets the default test limit to 0.
            if ((checkValue.LifeNew > 0 && checkValue.LifeNew != _partToAdd.DefaultServiceLimit1) ||
                (checkValue.TestNew > 0 && checkValue.TestNew != _partToAdd.DefaultServiceLimit2))
            {
              _partToAdd.DefaultServiceLimit1 = checkValue.LifeNew;
              _partToAdd.DefaultServiceLimit2 = checkValue.TestNew;
              _partToAdd.Update();
            }
          }
        }
      }
    }

    /// <summary>
    /// Reads each extension field's control by name and stores its text as a value for the new
    /// component.
    /// </summary>
    private void AddComponentExtensionFields(Component component)
    {
      foreach (ComponentExtension extensionField in _extensionFields)
      {
        string value = "";
        if (extensionField.DataType == ComponentExtension.DATATYPE.STRING)
        {
          TextBox tbValue = (TextBox)utpcExtensionFields.Controls["tb" + extensionField.Name];
          if (tbValue != null)
          {
            value = tbValue.Text;
          }
        }
        else if (extensionField.DataType == ComponentExtension.DATATYPE.NUMERIC)
        {
          NumericTextBox ntbValue = (NumericTextBox)utpcExtensionFields.Controls["ntb" + extensionField.Name];
          if (ntbValue != null)
          {
            value = ntbValue.Text;
          }
        }
        // Empty fields are not stored, so they never take up an extension value row.
        if (value != "")
        {
          // Each value row links the field definition to the component by their Ids.
          var newValue = new ComponentExtensionValue(extensionField.Id, component.Id, value);
          newValue.Add();
        }
      }
    }

    /// <summary>
    /// Collects every problem as a message instead of stopping at the first, and returns them
    /// joined with newlines.
    /// </summary>
    private string ValidateComponent()
    {
      var errors = new List<string>();

      // The part number box is read-only and filled from the part, so this fails only when the
      // part has no number.
      if (tbPartNumber.Text == "")
      {
        errors.Add("'Part Number' must be specified");
      }
      if (tbDescription.Text == "")
      {
        errors.Add("'Description' must be specified");
      }
      // Only the first code is tested for reuse. Later generated or custom codes are not checked
      // here.
      Component existingComponent = _partToAdd.GetComponentWithLifeCode(tbFirstLifeCode.Text);
      if (existingComponent != null)
      {
        // The message names the last used code and the location of the component that already uses
        // this one.
        errors.Add("Life Code " + tbFirstLifeCode.Text + " has already been used.  The last life code used was " + LifeCode.GetLastLifeCode(_partToAdd) + ".  Check 'Parts View' location " + existingComponent.CurrentLocationName);
      }
      // The code and limit rules apply only to lifed components.
      if (!cbNonLifedPart.Checked)
      {
        if (tbFirstLifeCode.Text == "")
        {
          errors.Add("'Life Code' must be specified");
        }
        // An empty or zero limit fails, because only values above 0 pass.
        if (ntbRaceLimit.DecimalValue <= 0)
        {
          errors.Add("'Race Limit' must be greater than 0");
        }
        if (ntbTestLimit.DecimalValue <= 0)
        {
          errors.Add("'Test Limit' must be greater than 0");
        }

        foreach (CheckName checkName in _checkNames)
        {
          NumericTextBox raceIntervalTextBox = (NumericTextBox)utpcChecks.Controls["ntb" + checkName.Name + "_RaceInterval"];
          NumericTextBox sinceLastTextBox = (NumericTextBox)utpcChecks.Controls["ntb" + checkName.Name + "_SinceLast"];
          NumericUpDown nupHoursLimit = (NumericUpDown)utpcChecks.Controls["nup" + checkName.Name + "_HoursLimit"];
          NumericUpDown nupMinutesLimit = (NumericUpDown)utpcChecks.Controls["nup" + checkName.Name + "_MinutesLimit"];
          NumericUpDown nupHoursSinceLast = (NumericUpDown)utpcChecks.Controls["nup" + checkName.Name + "_HoursSinceLast"];
          NumericUpDown nupMinutesSinceLast = (NumericUpDown)utpcChecks.Controls["nup" + checkName.Name + "_MinutesSinceLast"];

          // Distance checks are recognised by having both a race box and a since-last box.
          if (raceIntervalTextBox != null && sinceLastTextBox != null)
          {
            // A check interval cannot be longer than the component's own limit of the same kind.
            if (raceIntervalTextBox.DecimalValue > ntbRaceLimit.DecimalValue)
            {
              errors.Add("Check '" + checkName.Name + "' Race Interval cannot be greater than 'Race Limit'");
            }

            // AddDistanceChecks always adds the test box together with the race box, so it is
            // present here.
            NumericTextBox textBoxTest = (NumericTextBox)utpcChecks.Controls["ntb" + checkName.Name + "_TestInterval"];
            if (textBoxTest.DecimalValue > ntbTestLimit.DecimalValue)
            {
              errors.Add("Check '" + checkName.Name + "' Test Interval cannot be greater than 'Test Limit'");
            }
          }
          else if (nupHoursLimit != null && nupMinutesLimit != null)
          {
            // Example: a since-last time of 1 hour 30 minutes gives 90, so a limit of 1 hour 0
            // minutes (60) is rejected.
            int currentDuration = (nupHoursSinceLast != null && nupMinutesSinceLast != null) ? (int) (nupHoursSinceLast.Value*60 + nupMinutesSinceLast.Value) : 0;
            int newCheckDuration = (int)(nupHoursLimit.Value * 60 + nupMinutesLimit.Value);
            // Rejects a time check whose limit is shorter than the time already run since the last
            // check.
            if (newCheckDuration < currentDuration)
            {
              errors.Add("Check '" + checkName.Name + "' Duration cannot be greater than 'Duration Limit'");
            }
          }
        }
      }
      else
      {
        // A non-lifed component has its distance values and starts zeroed before saving. This
        // happens inside validation, so it runs even when other errors are reported.
        ntbTestLimit.Text = "0";
        ntbRaceLimit.Text = "0";
        ntbFactored.Text = "0";
        nupStarts.Value = 0;
      }

      // An empty result means valid; bnOK_Click tests for "".
      return Utility.ListToString(errors, "\n");
    }
    #region Designer
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // The generated check and extension controls are children of the tab pages, so they are
      // disposed with the form's control tree in base.Dispose.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    /// <summary>
    /// Builds the fixed layout and wires event handlers. comboPartType keeps the four items set
    /// here, and Load appends more after them. cbCopyCEV's checked state and nupNumber's value are
    /// set before their handlers are attached, so those first values raise no events.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("This is the distance limit for this part under Test conditions", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("This is the distance run by this part once any factors have been taken into account", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("This is the number of starts for this part", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("This is the distance limit for this part under Race conditions", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo5 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("This is the distance limit for this part under Test conditions", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo6 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("This is the total distance run by this part", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo7 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("This part and all component instances are not lifed", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo8 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Any comment added here will be created as a note for each component created", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo9 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("This flag indicates whether or not this component has been involved in an accident", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo10 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("This is the date at which this component was entered onto the system", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo11 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("This is any Issue Number for this component", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo12 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("This is any Batch Number for this component", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo13 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("This is a unique value by which the part can be identified", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo14 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Enter a textual Description for this part", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo15 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Enter the first life code that will be allocated to component instances of this part", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo16 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("This part and all component instances are not lifed", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo17 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Click to add the specified number of components to the system", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo18 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("This is a unique value by which the part can be identified", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo19 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("This is a unique value by which the part can be identified", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo20 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("If the component being created is an assembly, create all components within the assembly.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo21 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Select the number of component instances of the part to create", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo22 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Select this to assign sequential Life Codes to component instances of this part", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo23 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Select this to assign only either odd or even life codes to component instances of this part determined by the initial life code specified.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo24 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Select this to assign custom life codes to additional components", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo25 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("This part and all component instances are not lifed", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo26 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Select the current state to be applied to this component", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
      Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab11 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab12 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
      this.utpcLimits = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.panelTime2Limits = new System.Windows.Forms.Panel();
      this.nupDuration2LimitHours = new System.Windows.Forms.NumericUpDown();
      this.lblTime2Limit = new System.Windows.Forms.Label();
      this.label29 = new System.Windows.Forms.Label();
      this.label25 = new System.Windows.Forms.Label();
      this.nupDuration2LimitMinutes = new System.Windows.Forms.NumericUpDown();
      this.panelTime1Limits = new System.Windows.Forms.Panel();
      this.nupDuration1LimitHours = new System.Windows.Forms.NumericUpDown();
      this.lblTime1Limit = new System.Windows.Forms.Label();
      this.label28 = new System.Windows.Forms.Label();
      this.label27 = new System.Windows.Forms.Label();
      this.nupDuration1LimitMinutes = new System.Windows.Forms.NumericUpDown();
      this.panelLifeValues = new System.Windows.Forms.Panel();
      this.label11 = new System.Windows.Forms.Label();
      this.lblRaceLimit = new System.Windows.Forms.Label();
      this.lblTestLimit = new System.Windows.Forms.Label();
      this.ntbTestLimit = new CALDARIO.Common.NumericTextBox();
      this.labelRunFactored = new System.Windows.Forms.Label();
      this.ntbFactored = new CALDARIO.Common.NumericTextBox();
      this.label9 = new System.Windows.Forms.Label();
      this.nupStarts = new System.Windows.Forms.NumericUpDown();
      this.ntbRaceLimit = new CALDARIO.Common.NumericTextBox();
      this.ntbFactoredLimit = new CALDARIO.Common.NumericTextBox();
      this.lblTime2Run = new System.Windows.Forms.Label();
      this.nupDuration2RunMinutes = new System.Windows.Forms.NumericUpDown();
      this.nupDuration2RunHours = new System.Windows.Forms.NumericUpDown();
      this.label7 = new System.Windows.Forms.Label();
      this.label39 = new System.Windows.Forms.Label();
      this.label36 = new System.Windows.Forms.Label();
      this.label35 = new System.Windows.Forms.Label();
      this.lblTime1Run = new System.Windows.Forms.Label();
      this.nupDuration1RunMinutes = new System.Windows.Forms.NumericUpDown();
      this.nupDuration1RunHours = new System.Windows.Forms.NumericUpDown();
      this.label32 = new System.Windows.Forms.Label();
      this.label33 = new System.Windows.Forms.Label();
      this.ntbRun = new CALDARIO.Common.NumericTextBox();
      this.label4 = new System.Windows.Forms.Label();
      this.utpcChecks = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.lblNoChecks = new System.Windows.Forms.Label();
      this.utpcExtensionFields = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.cbCopyCEV = new System.Windows.Forms.CheckBox();
      this.lblComponentExtensions = new System.Windows.Forms.Label();
      this.utpcOther = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.panelSection = new System.Windows.Forms.Panel();
      this.comboSubSection = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.label18 = new System.Windows.Forms.Label();
      this.tbSection = new System.Windows.Forms.TextBox();
      this.comboSection = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.label19 = new System.Windows.Forms.Label();
      this.tbSubSection = new System.Windows.Forms.TextBox();
      this.comboFactors = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.label20 = new System.Windows.Forms.Label();
      this.tbComment = new System.Windows.Forms.TextBox();
      this.label13 = new System.Windows.Forms.Label();
      this.cbAccident = new System.Windows.Forms.CheckBox();
      this.tbDateAdded = new System.Windows.Forms.TextBox();
      this.label17 = new System.Windows.Forms.Label();
      this.tbIssueNumber = new System.Windows.Forms.TextBox();
      this.label16 = new System.Windows.Forms.Label();
      this.tbBatchNumber = new System.Windows.Forms.TextBox();
      this.label15 = new System.Windows.Forms.Label();
      this.label14 = new System.Windows.Forms.Label();
      this.label38 = new System.Windows.Forms.Label();
      this.label37 = new System.Windows.Forms.Label();
      this.dtpExpiryDate = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
      this.cbPartExpires = new System.Windows.Forms.CheckBox();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.lblFirstLifeCode = new System.Windows.Forms.Label();
      this.tbPartNumber = new System.Windows.Forms.TextBox();
      this.tbDescription = new System.Windows.Forms.TextBox();
      this.tbFirstLifeCode = new System.Windows.Forms.TextBox();
      this.cbNonLifedPart = new System.Windows.Forms.CheckBox();
      this.bnOk = new Infragistics.Win.Misc.UltraButton();
      this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
      this.tbManufacturerNumber = new System.Windows.Forms.TextBox();
      this.tbParentComponent = new System.Windows.Forms.TextBox();
      this.cbCreateComponentsInAssembly = new System.Windows.Forms.CheckBox();
      this.nupNumber = new System.Windows.Forms.NumericUpDown();
      this.rbLifeCodesBoth = new System.Windows.Forms.RadioButton();
      this.rbLifeCodesOddEven = new System.Windows.Forms.RadioButton();
      this.rbLifeCodesCustom = new System.Windows.Forms.RadioButton();
      this.cbSingleUse = new System.Windows.Forms.CheckBox();
      this.comboDirection = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.label3 = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.bnCancel = new Infragistics.Win.Misc.UltraButton();
      this.nupQuantityOnChassis = new System.Windows.Forms.NumericUpDown();
      this.label10 = new System.Windows.Forms.Label();
      this.comboPartType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.label12 = new System.Windows.Forms.Label();
      this.comboClass = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.label26 = new System.Windows.Forms.Label();
      this.uceUnitPrice = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
      this.label23 = new System.Windows.Forms.Label();
      this.tbAdditionalInformation = new System.Windows.Forms.TextBox();
      this.label24 = new System.Windows.Forms.Label();
      this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
      this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
      this.label21 = new System.Windows.Forms.Label();
      this.panelRepeat = new System.Windows.Forms.Panel();
      this.lblEditLifeCodes = new System.Windows.Forms.Label();
      this.lbLifeCodes = new System.Windows.Forms.ListBox();
      this.label22 = new System.Windows.Forms.Label();
      this.elbLifeCodes = new CALDARIO.Common.EditableListBox();
      this.cbDirectional = new System.Windows.Forms.CheckBox();
      this.comboTeam = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.label6 = new System.Windows.Forms.Label();
      this.cbIncludeUiil = new System.Windows.Forms.CheckBox();
      this.panelCounts = new System.Windows.Forms.Panel();
      this.utpcLimits.SuspendLayout();
      this.panelTime2Limits.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nupDuration2LimitHours)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupDuration2LimitMinutes)).BeginInit();
      this.panelTime1Limits.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nupDuration1LimitHours)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupDuration1LimitMinutes)).BeginInit();
      this.panelLifeValues.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nupStarts)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupDuration2RunMinutes)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupDuration2RunHours)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupDuration1RunMinutes)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupDuration1RunHours)).BeginInit();
      this.utpcChecks.SuspendLayout();
      this.utpcExtensionFields.SuspendLayout();
      this.utpcOther.SuspendLayout();
      this.panelSection.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.comboSubSection)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboSection)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboFactors)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtpExpiryDate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupNumber)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboDirection)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupQuantityOnChassis)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboPartType)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboClass)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uceUnitPrice)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
      this.ultraTabControl1.SuspendLayout();
      this.panelRepeat.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.comboTeam)).BeginInit();
      this.panelCounts.SuspendLayout();
      this.SuspendLayout();
      // 
      // utpcLimits
      // 
      this.utpcLimits.Controls.Add(this.panelTime2Limits);
      this.utpcLimits.Controls.Add(this.panelTime1Limits);
      this.utpcLimits.Controls.Add(this.panelLifeValues);
      this.utpcLimits.Controls.Add(this.lblTime2Run);
      this.utpcLimits.Controls.Add(this.nupDuration2RunMinutes);
      this.utpcLimits.Controls.Add(this.nupDuration2RunHours);
      this.utpcLimits.Controls.Add(this.label7);
      this.utpcLimits.Controls.Add(this.label39);
      this.utpcLimits.Controls.Add(this.label36);
      this.utpcLimits.Controls.Add(this.label35);
      this.utpcLimits.Controls.Add(this.lblTime1Run);
      this.utpcLimits.Controls.Add(this.nupDuration1RunMinutes);
      this.utpcLimits.Controls.Add(this.nupDuration1RunHours);
      this.utpcLimits.Controls.Add(this.label32);
      this.utpcLimits.Controls.Add(this.label33);
      this.utpcLimits.Controls.Add(this.ntbRun);
      this.utpcLimits.Controls.Add(this.label4);
      this.utpcLimits.Location = new System.Drawing.Point(1, 23);
      this.utpcLimits.Name = "utpcLimits";
      this.utpcLimits.Size = new System.Drawing.Size(765, 228);
      // 
      // panelTime2Limits
      // 
      this.panelTime2Limits.BackColor = System.Drawing.Color.Transparent;
      this.panelTime2Limits.Controls.Add(this.nupDuration2LimitHours);
      this.panelTime2Limits.Controls.Add(this.lblTime2Limit);
      this.panelTime2Limits.Controls.Add(this.label29);
      this.panelTime2Limits.Controls.Add(this.label25);
      this.panelTime2Limits.Controls.Add(this.nupDuration2LimitMinutes);
      this.panelTime2Limits.Location = new System.Drawing.Point(267, 126);
      this.panelTime2Limits.Name = "panelTime2Limits";
      this.panelTime2Limits.Size = new System.Drawing.Size(396, 32);
      this.panelTime2Limits.TabIndex = 40;
      // 
      // nupDuration2LimitHours
      // 
      this.nupDuration2LimitHours.Location = new System.Drawing.Point(107, 3);
      this.nupDuration2LimitHours.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
      this.nupDuration2LimitHours.Name = "nupDuration2LimitHours";
      this.nupDuration2LimitHours.Size = new System.Drawing.Size(48, 20);
      this.nupDuration2LimitHours.TabIndex = 27;
      // 
      // lblTime2Limit
      // 
      this.lblTime2Limit.AutoSize = true;
      this.lblTime2Limit.BackColor = System.Drawing.Color.Transparent;
      this.lblTime2Limit.Location = new System.Drawing.Point(0, 5);
      this.lblTime2Limit.Name = "lblTime2Limit";
      this.lblTime2Limit.Size = new System.Drawing.Size(69, 13);
      this.lblTime2Limit.TabIndex = 28;
      this.lblTime2Limit.Text = "Time 2 Limit :";
      // 
      // label29
      // 
      this.label29.AutoSize = true;
      this.label29.BackColor = System.Drawing.Color.Transparent;
      this.label29.Location = new System.Drawing.Point(248, 6);
      this.label29.Name = "label29";
      this.label29.Size = new System.Drawing.Size(44, 13);
      this.label29.TabIndex = 30;
      this.label29.Text = "Minutes";
      // 
      // label25
      // 
      this.label25.AutoSize = true;
      this.label25.BackColor = System.Drawing.Color.Transparent;
      this.label25.Location = new System.Drawing.Point(163, 5);
      this.label25.Name = "label25";
      this.label25.Size = new System.Drawing.Size(35, 13);
      this.label25.TabIndex = 28;
      this.label25.Text = "Hours";
      // 
      // nupDuration2LimitMinutes
      // 
      this.nupDuration2LimitMinutes.Location = new System.Drawing.Point(207, 4);
      this.nupDuration2LimitMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
      this.nupDuration2LimitMinutes.Name = "nupDuration2LimitMinutes";
      this.nupDuration2LimitMinutes.Size = new System.Drawing.Size(35, 20);
      this.nupDuration2LimitMinutes.TabIndex = 29;
      // 
      // panelTime1Limits
      // 
      this.panelTime1Limits.BackColor = System.Drawing.Color.Transparent;
      this.panelTime1Limits.Controls.Add(this.nupDuration1LimitHours);
      this.panelTime1Limits.Controls.Add(this.lblTime1Limit);
      this.panelTime1Limits.Controls.Add(this.label28);
      this.panelTime1Limits.Controls.Add(this.label27);
      this.panelTime1Limits.Controls.Add(this.nupDuration1LimitMinutes);
      this.panelTime1Limits.Location = new System.Drawing.Point(267, 67);
      this.panelTime1Limits.Name = "panelTime1Limits";
      this.panelTime1Limits.Size = new System.Drawing.Size(396, 32);
      this.panelTime1Limits.TabIndex = 39;
      // 
      // nupDuration1LimitHours
      // 
      this.nupDuration1LimitHours.Location = new System.Drawing.Point(107, 4);
      this.nupDuration1LimitHours.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
      this.nupDuration1LimitHours.Name = "nupDuration1LimitHours";
      this.nupDuration1LimitHours.Size = new System.Drawing.Size(48, 20);
      this.nupDuration1LimitHours.TabIndex = 23;
      this.nupDuration1LimitHours.ValueChanged += new System.EventHandler(this.nupRaceLimitHours_ValueChanged);
      // 
      // lblTime1Limit
      // 
      this.lblTime1Limit.AutoSize = true;
      this.lblTime1Limit.BackColor = System.Drawing.Color.Transparent;
      this.lblTime1Limit.Location = new System.Drawing.Point(0, 6);
      this.lblTime1Limit.Name = "lblTime1Limit";
      this.lblTime1Limit.Size = new System.Drawing.Size(69, 13);
      this.lblTime1Limit.TabIndex = 23;
      this.lblTime1Limit.Text = "Time 1 Limit :";
      // 
      // label28
      // 
      this.label28.AutoSize = true;
      this.label28.BackColor = System.Drawing.Color.Transparent;
      this.label28.Location = new System.Drawing.Point(248, 6);
      this.label28.Name = "label28";
      this.label28.Size = new System.Drawing.Size(44, 13);
      this.label28.TabIndex = 26;
      this.label28.Text = "Minutes";
      // 
      // label27
      // 
      this.label27.AutoSize = true;
      this.label27.BackColor = System.Drawing.Color.Transparent;
      this.label27.Location = new System.Drawing.Point(163, 6);
      this.label27.Name = "label27";
      this.label27.Size = new System.Drawing.Size(35, 13);
      this.label27.TabIndex = 24;
      this.label27.Text = "Hours";
      // 
      // nupDuration1LimitMinutes
      // 
      this.nupDuration1LimitMinutes.Location = new System.Drawing.Point(207, 4);
      this.nupDuration1LimitMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
      this.nupDuration1LimitMinutes.Name = "nupDuration1LimitMinutes";
      this.nupDuration1LimitMinutes.Size = new System.Drawing.Size(35, 20);
      this.nupDuration1LimitMinutes.TabIndex = 25;
      // 
      // panelLifeValues
      // 
      this.panelLifeValues.BackColor = System.Drawing.Color.Transparent;
      this.panelLifeValues.Controls.Add(this.label11);
      this.panelLifeValues.Controls.Add(this.lblRaceLimit);
      this.panelLifeValues.Controls.Add(this.lblTestLimit);
      this.panelLifeValues.Controls.Add(this.ntbTestLimit);
      this.panelLifeValues.Controls.Add(this.labelRunFactored);
      this.panelLifeValues.Controls.Add(this.ntbFactored);
      this.panelLifeValues.Controls.Add(this.label9);
      this.panelLifeValues.Controls.Add(this.nupStarts);
      this.panelLifeValues.Controls.Add(this.ntbRaceLimit);
      this.panelLifeValues.Controls.Add(this.ntbFactoredLimit);
      this.panelLifeValues.Location = new System.Drawing.Point(5, 67);
      this.panelLifeValues.Name = "panelLifeValues";
      this.panelLifeValues.Size = new System.Drawing.Size(206, 133);
      this.panelLifeValues.TabIndex = 38;
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.BackColor = System.Drawing.Color.Transparent;
      this.label11.Location = new System.Drawing.Point(3, 56);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(102, 13);
      this.label11.TabIndex = 11;
      this.label11.Text = "Run Factored Limit :";
      // 
      // lblRaceLimit
      // 
      this.lblRaceLimit.AutoSize = true;
      this.lblRaceLimit.BackColor = System.Drawing.Color.Transparent;
      this.lblRaceLimit.Location = new System.Drawing.Point(3, 4);
      this.lblRaceLimit.Name = "lblRaceLimit";
      this.lblRaceLimit.Size = new System.Drawing.Size(66, 13);
      this.lblRaceLimit.TabIndex = 3;
      this.lblRaceLimit.Text = "Race Limit  :";
      // 
      // lblTestLimit
      // 
      this.lblTestLimit.AutoSize = true;
      this.lblTestLimit.BackColor = System.Drawing.Color.Transparent;
      this.lblTestLimit.Location = new System.Drawing.Point(3, 30);
      this.lblTestLimit.Name = "lblTestLimit";
      this.lblTestLimit.Size = new System.Drawing.Size(58, 13);
      this.lblTestLimit.TabIndex = 7;
      this.lblTestLimit.Text = "Test Limit :";
      // 
      // ntbTestLimit
      // 
      this.ntbTestLimit.AllowSpace = false;
      this.ntbTestLimit.Location = new System.Drawing.Point(122, 27);
      this.ntbTestLimit.Name = "ntbTestLimit";
      this.ntbTestLimit.Size = new System.Drawing.Size(72, 20);
      this.ntbTestLimit.TabIndex = 8;
      this.ntbTestLimit.Text = "0";
      ultraToolTipInfo1.ToolTipText = "This is the distance limit for this part under Test conditions";
      this.ultraToolTipManager1.SetUltraToolTip(this.ntbTestLimit, ultraToolTipInfo1);
      // 
      // labelRunFactored
      // 
      this.labelRunFactored.AutoSize = true;
      this.labelRunFactored.BackColor = System.Drawing.Color.Transparent;
      this.labelRunFactored.Location = new System.Drawing.Point(3, 84);
      this.labelRunFactored.Name = "labelRunFactored";
      this.labelRunFactored.Size = new System.Drawing.Size(84, 13);
      this.labelRunFactored.TabIndex = 13;
      this.labelRunFactored.Text = "Run (Factored) :";
      // 
      // ntbFactored
      // 
      this.ntbFactored.AllowSpace = false;
      this.ntbFactored.Location = new System.Drawing.Point(122, 79);
      this.ntbFactored.Name = "ntbFactored";
      this.ntbFactored.Size = new System.Drawing.Size(72, 20);
      this.ntbFactored.TabIndex = 14;
      this.ntbFactored.Text = "0";
      ultraToolTipInfo2.ToolTipText = "This is the distance run by this part once any factors have been taken into accou" +
    "nt";
      this.ultraToolTipManager1.SetUltraToolTip(this.ntbFactored, ultraToolTipInfo2);
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.BackColor = System.Drawing.Color.Transparent;
      this.label9.Location = new System.Drawing.Point(3, 107);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(40, 13);
      this.label9.TabIndex = 15;
      this.label9.Text = "Starts :";
      // 
      // nupStarts
      // 
      this.nupStarts.Location = new System.Drawing.Point(122, 105);
      this.nupStarts.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
      this.nupStarts.Name = "nupStarts";
      this.nupStarts.Size = new System.Drawing.Size(72, 20);
      this.nupStarts.TabIndex = 16;
      ultraToolTipInfo3.ToolTipText = "This is the number of starts for this part";
      this.ultraToolTipManager1.SetUltraToolTip(this.nupStarts, ultraToolTipInfo3);
      // 
      // ntbRaceLimit
      // 
      this.ntbRaceLimit.AllowSpace = false;
      this.ntbRaceLimit.Location = new System.Drawing.Point(122, 1);
      this.ntbRaceLimit.Name = "ntbRaceLimit";
      this.ntbRaceLimit.Size = new System.Drawing.Size(72, 20);
      this.ntbRaceLimit.TabIndex = 4;
      this.ntbRaceLimit.Text = "0";
      ultraToolTipInfo4.ToolTipText = "This is the distance limit for this part under Race conditions";
      this.ultraToolTipManager1.SetUltraToolTip(this.ntbRaceLimit, ultraToolTipInfo4);
      this.ntbRaceLimit.TextChanged += new System.EventHandler(this.LifeValue_TextChanged);
      // 
      // ntbFactoredLimit
      // 
      this.ntbFactoredLimit.AllowSpace = false;
      this.ntbFactoredLimit.Location = new System.Drawing.Point(122, 53);
      this.ntbFactoredLimit.Name = "ntbFactoredLimit";
      this.ntbFactoredLimit.Size = new System.Drawing.Size(72, 20);
      this.ntbFactoredLimit.TabIndex = 12;
      this.ntbFactoredLimit.Text = "0";
      ultraToolTipInfo5.ToolTipText = "This is the distance limit for this part under Test conditions";
      this.ultraToolTipManager1.SetUltraToolTip(this.ntbFactoredLimit, ultraToolTipInfo5);
      // 
      // lblTime2Run
      // 
      this.lblTime2Run.AutoSize = true;
      this.lblTime2Run.BackColor = System.Drawing.Color.Transparent;
      this.lblTime2Run.Location = new System.Drawing.Point(266, 103);
      this.lblTime2Run.Name = "lblTime2Run";
      this.lblTime2Run.Size = new System.Drawing.Size(68, 13);
      this.lblTime2Run.TabIndex = 33;
      this.lblTime2Run.Text = "Time 2 Run :";
      // 
      // nupDuration2RunMinutes
      // 
      this.nupDuration2RunMinutes.Location = new System.Drawing.Point(473, 101);
      this.nupDuration2RunMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
      this.nupDuration2RunMinutes.Name = "nupDuration2RunMinutes";
      this.nupDuration2RunMinutes.Size = new System.Drawing.Size(36, 20);
      this.nupDuration2RunMinutes.TabIndex = 36;
      // 
      // nupDuration2RunHours
      // 
      this.nupDuration2RunHours.Location = new System.Drawing.Point(373, 101);
      this.nupDuration2RunHours.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
      this.nupDuration2RunHours.Name = "nupDuration2RunHours";
      this.nupDuration2RunHours.Size = new System.Drawing.Size(49, 20);
      this.nupDuration2RunHours.TabIndex = 34;
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.BackColor = System.Drawing.Color.Transparent;
      this.label7.Location = new System.Drawing.Point(430, 103);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(35, 13);
      this.label7.TabIndex = 35;
      this.label7.Text = "Hours";
      // 
      // label39
      // 
      this.label39.AutoSize = true;
      this.label39.BackColor = System.Drawing.Color.Transparent;
      this.label39.Location = new System.Drawing.Point(515, 103);
      this.label39.Name = "label39";
      this.label39.Size = new System.Drawing.Size(44, 13);
      this.label39.TabIndex = 37;
      this.label39.Text = "Minutes";
      // 
      // label36
      // 
      this.label36.AutoSize = true;
      this.label36.BackColor = System.Drawing.Color.Transparent;
      this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label36.Location = new System.Drawing.Point(335, 12);
      this.label36.Name = "label36";
      this.label36.Size = new System.Drawing.Size(70, 13);
      this.label36.TabIndex = 17;
      this.label36.Text = "Time Limits";
      // 
      // label35
      // 
      this.label35.AutoSize = true;
      this.label35.BackColor = System.Drawing.Color.Transparent;
      this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label35.Location = new System.Drawing.Point(53, 12);
      this.label35.Name = "label35";
      this.label35.Size = new System.Drawing.Size(93, 13);
      this.label35.TabIndex = 0;
      this.label35.Text = "Distance Limits";
      // 
      // lblTime1Run
      // 
      this.lblTime1Run.AutoSize = true;
      this.lblTime1Run.BackColor = System.Drawing.Color.Transparent;
      this.lblTime1Run.Location = new System.Drawing.Point(266, 45);
      this.lblTime1Run.Name = "lblTime1Run";
      this.lblTime1Run.Size = new System.Drawing.Size(68, 13);
      this.lblTime1Run.TabIndex = 18;
      this.lblTime1Run.Text = "Time 1 Run :";
      // 
      // nupDuration1RunMinutes
      // 
      this.nupDuration1RunMinutes.Location = new System.Drawing.Point(473, 43);
      this.nupDuration1RunMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
      this.nupDuration1RunMinutes.Name = "nupDuration1RunMinutes";
      this.nupDuration1RunMinutes.Size = new System.Drawing.Size(36, 20);
      this.nupDuration1RunMinutes.TabIndex = 21;
      this.nupDuration1RunMinutes.Leave += new System.EventHandler(this.nupDuration1Run_Leave);
      // 
      // nupDuration1RunHours
      // 
      this.nupDuration1RunHours.Location = new System.Drawing.Point(373, 43);
      this.nupDuration1RunHours.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
      this.nupDuration1RunHours.Name = "nupDuration1RunHours";
      this.nupDuration1RunHours.Size = new System.Drawing.Size(49, 20);
      this.nupDuration1RunHours.TabIndex = 19;
      this.nupDuration1RunHours.Leave += new System.EventHandler(this.nupDuration1Run_Leave);
      // 
      // label32
      // 
      this.label32.AutoSize = true;
      this.label32.BackColor = System.Drawing.Color.Transparent;
      this.label32.Location = new System.Drawing.Point(430, 45);
      this.label32.Name = "label32";
      this.label32.Size = new System.Drawing.Size(35, 13);
      this.label32.TabIndex = 20;
      this.label32.Text = "Hours";
      // 
      // label33
      // 
      this.label33.AutoSize = true;
      this.label33.BackColor = System.Drawing.Color.Transparent;
      this.label33.Location = new System.Drawing.Point(515, 45);
      this.label33.Name = "label33";
      this.label33.Size = new System.Drawing.Size(44, 13);
      this.label33.TabIndex = 22;
      this.label33.Text = "Minutes";
      // 
      // ntbRun
      // 
      this.ntbRun.AllowSpace = false;
      this.ntbRun.Location = new System.Drawing.Point(129, 42);
      this.ntbRun.Name = "ntbRun";
      this.ntbRun.Size = new System.Drawing.Size(72, 20);
      this.ntbRun.TabIndex = 2;
      this.ntbRun.Text = "0";
      ultraToolTipInfo6.ToolTipText = "This is the total distance run by this part";
      this.ultraToolTipManager1.SetUltraToolTip(this.ntbRun, ultraToolTipInfo6);
      this.ntbRun.Leave += new System.EventHandler(this.ntbRun_Leave);
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.BackColor = System.Drawing.Color.Transparent;
      this.label4.Location = new System.Drawing.Point(8, 45);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(81, 13);
      this.label4.TabIndex = 1;
      this.label4.Text = "Distance Run  :";
      // 
      // utpcChecks
      // 
      this.utpcChecks.AutoScroll = true;
      this.utpcChecks.Controls.Add(this.lblNoChecks);
      this.utpcChecks.Location = new System.Drawing.Point(-10000, -10000);
      this.utpcChecks.Name = "utpcChecks";
      this.utpcChecks.Size = new System.Drawing.Size(765, 228);
      // 
      // lblNoChecks
      // 
      this.lblNoChecks.AutoSize = true;
      this.lblNoChecks.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblNoChecks.Location = new System.Drawing.Point(220, 85);
      this.lblNoChecks.Name = "lblNoChecks";
      this.lblNoChecks.Size = new System.Drawing.Size(264, 32);
      this.lblNoChecks.TabIndex = 1;
      this.lblNoChecks.Text = "No Checks Defined for this Component\r\nChecks are added in Part Properties.";
      this.lblNoChecks.Visible = false;
      // 
      // utpcExtensionFields
      // 
      this.utpcExtensionFields.Controls.Add(this.cbCopyCEV);
      this.utpcExtensionFields.Controls.Add(this.lblComponentExtensions);
      this.utpcExtensionFields.Location = new System.Drawing.Point(-10000, -10000);
      this.utpcExtensionFields.Name = "utpcExtensionFields";
      this.utpcExtensionFields.Size = new System.Drawing.Size(765, 228);
      // 
      // cbCopyCEV
      // 
      this.cbCopyCEV.AutoSize = true;
      this.cbCopyCEV.BackColor = System.Drawing.Color.Transparent;
      this.cbCopyCEV.Checked = global::CALDARIO.LifeCheck.Properties.Settings.Default.CopyExtensionFieldValues;
      this.cbCopyCEV.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CALDARIO.LifeCheck.Properties.Settings.Default, "CopyExtensionFieldValues", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.cbCopyCEV.Location = new System.Drawing.Point(503, 198);
      this.cbCopyCEV.Name = "cbCopyCEV";
      this.cbCopyCEV.Size = new System.Drawing.Size(239, 17);
      this.cbCopyCEV.TabIndex = 11;
      this.cbCopyCEV.Text = "Copy Last Component Extension Field Values";
      ultraToolTipInfo7.ToolTipText = "This part and all component instances are not lifed";
      this.ultraToolTipManager1.SetUltraToolTip(this.cbCopyCEV, ultraToolTipInfo7);
      this.cbCopyCEV.UseVisualStyleBackColor = false;
      this.cbCopyCEV.CheckedChanged += new System.EventHandler(this.cbCopyCEV_CheckedChanged);
      // 
      // lblComponentExtensions
      // 
      this.lblComponentExtensions.AutoSize = true;
      this.lblComponentExtensions.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblComponentExtensions.Location = new System.Drawing.Point(128, 78);
      this.lblComponentExtensions.Name = "lblComponentExtensions";
      this.lblComponentExtensions.Size = new System.Drawing.Size(391, 32);
      this.lblComponentExtensions.TabIndex = 2;
      this.lblComponentExtensions.Text = "No Extension Fields Defined for this Component.\r\nExtension Fields are defined in" +
    " Administration>Data Setup";
      this.lblComponentExtensions.Visible = false;
      // 
      // utpcOther
      // 
      this.utpcOther.Controls.Add(this.panelSection);
      this.utpcOther.Controls.Add(this.comboFactors);
      this.utpcOther.Controls.Add(this.label20);
      this.utpcOther.Controls.Add(this.tbComment);
      this.utpcOther.Controls.Add(this.label13);
      this.utpcOther.Controls.Add(this.cbAccident);
      this.utpcOther.Controls.Add(this.tbDateAdded);
      this.utpcOther.Controls.Add(this.label17);
      this.utpcOther.Controls.Add(this.tbIssueNumber);
      this.utpcOther.Controls.Add(this.label16);
      this.utpcOther.Controls.Add(this.tbBatchNumber);
      this.utpcOther.Controls.Add(this.label15);
      this.utpcOther.Controls.Add(this.label14);
      this.utpcOther.Controls.Add(this.label38);
      this.utpcOther.Controls.Add(this.label37);
      this.utpcOther.Location = new System.Drawing.Point(-10000, -10000);
      this.utpcOther.Name = "utpcOther";
      this.utpcOther.Size = new System.Drawing.Size(765, 228);
      // 
      // panelSection
      // 
      this.panelSection.Controls.Add(this.comboSubSection);
      this.panelSection.Controls.Add(this.label18);
      this.panelSection.Controls.Add(this.tbSection);
      this.panelSection.Controls.Add(this.comboSection);
      this.panelSection.Controls.Add(this.label19);
      this.panelSection.Controls.Add(this.tbSubSection);
      this.panelSection.Location = new System.Drawing.Point(433, 78);
      this.panelSection.Name = "panelSection";
      this.panelSection.Size = new System.Drawing.Size(244, 55);
      this.panelSection.TabIndex = 68;
      // 
      // comboSubSection
      // 
      this.comboSubSection.DisplayMember = "Name";
      this.comboSubSection.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      valueListItem1.DataValue = 0;
      valueListItem1.DisplayText = "Standard Part";
      valueListItem2.DataValue = 1;
      valueListItem2.DisplayText = "Assembly";
      valueListItem3.DataValue = 2;
      valueListItem3.DisplayText = "Sundry";
      this.comboSubSection.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
      this.comboSubSection.Location = new System.Drawing.Point(103, 31);
      this.comboSubSection.Name = "comboSubSection";
      this.comboSubSection.Size = new System.Drawing.Size(128, 21);
      this.comboSubSection.TabIndex = 15;
      this.comboSubSection.ValueMember = "ID";
      // 
      // label18
      // 
      this.label18.AutoSize = true;
      this.label18.BackColor = System.Drawing.Color.Transparent;
      this.label18.Location = new System.Drawing.Point(5, 12);
      this.label18.Name = "label18";
      this.label18.Size = new System.Drawing.Size(49, 13);
      this.label18.TabIndex = 12;
      this.label18.Text = "Section :";
      // 
      // tbSection
      // 
      this.tbSection.Location = new System.Drawing.Point(103, 6);
      this.tbSection.Name = "tbSection";
      this.tbSection.ReadOnly = true;
      this.tbSection.Size = new System.Drawing.Size(128, 20);
      this.tbSection.TabIndex = 66;
      this.tbSection.Visible = false;
      // 
      // comboSection
      // 
      this.comboSection.DisplayMember = "Name";
      this.comboSection.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.comboSection.Location = new System.Drawing.Point(103, 5);
      this.comboSection.Name = "comboSection";
      this.comboSection.Size = new System.Drawing.Size(128, 21);
      this.comboSection.TabIndex = 13;
      this.comboSection.ValueMember = "ID";
      this.comboSection.SelectionChanged += new System.EventHandler(this.comboSection_SelectionChanged);
      // 
      // label19
      // 
      this.label19.AutoSize = true;
      this.label19.BackColor = System.Drawing.Color.Transparent;
      this.label19.Location = new System.Drawing.Point(5, 39);
      this.label19.Name = "label19";
      this.label19.Size = new System.Drawing.Size(71, 13);
      this.label19.TabIndex = 14;
      this.label19.Text = "Sub-Section :";
      // 
      // tbSubSection
      // 
      this.tbSubSection.Location = new System.Drawing.Point(103, 31);
      this.tbSubSection.Name = "tbSubSection";
      this.tbSubSection.ReadOnly = true;
      this.tbSubSection.Size = new System.Drawing.Size(128, 20);
      this.tbSubSection.TabIndex = 67;
      this.tbSubSection.Visible = false;
      // 
      // comboFactors
      // 
      this.comboFactors.DisplayMember = "Name";
      this.comboFactors.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      valueListItem4.DataValue = 0;
      valueListItem4.DisplayText = "Standard Part";
      valueListItem5.DataValue = 1;
      valueListItem5.DisplayText = "Assembly";
      valueListItem6.DataValue = 2;
      valueListItem6.DisplayText = "Sundry";
      this.comboFactors.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5,
            valueListItem6});
      this.comboFactors.Location = new System.Drawing.Point(536, 45);
      this.comboFactors.Name = "comboFactors";
      this.comboFactors.Size = new System.Drawing.Size(128, 21);
      this.comboFactors.TabIndex = 17;
      this.comboFactors.ValueMember = "ID";
      // 
      // label20
      // 
      this.label20.AutoSize = true;
      this.label20.BackColor = System.Drawing.Color.Transparent;
      this.label20.Location = new System.Drawing.Point(438, 52);
      this.label20.Name = "label20";
      this.label20.Size = new System.Drawing.Size(94, 13);
      this.label20.TabIndex = 16;
      this.label20.Text = "Weighting Factor :";
      // 
      // tbComment
      // 
      this.tbComment.BackColor = System.Drawing.SystemColors.Window;
      this.tbComment.Location = new System.Drawing.Point(89, 117);
      this.tbComment.Multiline = true;
      this.tbComment.Name = "tbComment";
      this.tbComment.Size = new System.Drawing.Size(295, 42);
      this.tbComment.TabIndex = 10;
      ultraToolTipInfo8.ToolTipText = "Any comment added here will be created as a note for each component created";
      this.ultraToolTipManager1.SetUltraToolTip(this.tbComment, ultraToolTipInfo8);
      // 
      // label13
      // 
      this.label13.AutoSize = true;
      this.label13.BackColor = System.Drawing.Color.Transparent;
      this.label13.Location = new System.Drawing.Point(10, 132);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(62, 13);
      this.label13.TabIndex = 9;
      this.label13.Text = "Comments :";
      // 
      // cbAccident
      // 
      this.cbAccident.AutoSize = true;
      this.cbAccident.Location = new System.Drawing.Point(89, 45);
      this.cbAccident.Name = "cbAccident";
      this.cbAccident.Size = new System.Drawing.Size(15, 14);
      this.cbAccident.TabIndex = 2;
      ultraToolTipInfo9.ToolTipText = "This flag indicates whether or not this component has been involved in an acciden" +
    "t";
      this.ultraToolTipManager1.SetUltraToolTip(this.cbAccident, ultraToolTipInfo9);
      this.cbAccident.UseVisualStyleBackColor = true;
      // 
      // tbDateAdded
      // 
      this.tbDateAdded.BackColor = System.Drawing.SystemColors.Window;
      this.tbDateAdded.Location = new System.Drawing.Point(89, 91);
      this.tbDateAdded.Name = "tbDateAdded";
      this.tbDateAdded.ReadOnly = true;
      this.tbDateAdded.Size = new System.Drawing.Size(109, 20);
      this.tbDateAdded.TabIndex = 8;
      ultraToolTipInfo10.ToolTipText = "This is the date at which this component was entered onto the system";
      this.ultraToolTipManager1.SetUltraToolTip(this.tbDateAdded, ultraToolTipInfo10);
      // 
      // label17
      // 
      this.label17.AutoSize = true;
      this.label17.BackColor = System.Drawing.Color.Transparent;
      this.label17.Location = new System.Drawing.Point(10, 95);
      this.label17.Name = "label17";
      this.label17.Size = new System.Drawing.Size(70, 13);
      this.label17.TabIndex = 7;
      this.label17.Text = "Date Added :";
      // 
      // tbIssueNumber
      // 
      this.tbIssueNumber.Location = new System.Drawing.Point(275, 65);
      this.tbIssueNumber.Name = "tbIssueNumber";
      this.tbIssueNumber.Size = new System.Drawing.Size(109, 20);
      this.tbIssueNumber.TabIndex = 6;
      ultraToolTipInfo11.ToolTipText = "This is any Issue Number for this component";
      this.ultraToolTipManager1.SetUltraToolTip(this.tbIssueNumber, ultraToolTipInfo11);
      // 
      // label16
      // 
      this.label16.AutoSize = true;
      this.label16.BackColor = System.Drawing.Color.Transparent;
      this.label16.Location = new System.Drawing.Point(211, 68);
      this.label16.Name = "label16";
      this.label16.Size = new System.Drawing.Size(58, 13);
      this.label16.TabIndex = 5;
      this.label16.Text = "Issue No. :";
      // 
      // tbBatchNumber
      // 
      this.tbBatchNumber.Location = new System.Drawing.Point(89, 65);
      this.tbBatchNumber.Name = "tbBatchNumber";
      this.tbBatchNumber.Size = new System.Drawing.Size(109, 20);
      this.tbBatchNumber.TabIndex = 4;
      ultraToolTipInfo12.ToolTipText = "This is any Batch Number for this component";
      this.ultraToolTipManager1.SetUltraToolTip(this.tbBatchNumber, ultraToolTipInfo12);
      // 
      // label15
      // 
      this.label15.AutoSize = true;
      this.label15.BackColor = System.Drawing.Color.Transparent;
      this.label15.Location = new System.Drawing.Point(10, 68);
      this.label15.Name = "label15";
      this.label15.Size = new System.Drawing.Size(61, 13);
      this.label15.TabIndex = 3;
      this.label15.Text = "Batch No. :";
      // 
      // label14
      // 
      this.label14.AutoSize = true;
      this.label14.BackColor = System.Drawing.Color.Transparent;
      this.label14.Location = new System.Drawing.Point(10, 46);
      this.label14.Name = "label14";
      this.label14.Size = new System.Drawing.Size(55, 13);
      this.label14.TabIndex = 1;
      this.label14.Text = "Accident :";
      // 
      // label38
      // 
      this.label38.AutoSize = true;
      this.label38.BackColor = System.Drawing.Color.Transparent;
      this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label38.Location = new System.Drawing.Point(490, 16);
      this.label38.Name = "label38";
      this.label38.Size = new System.Drawing.Size(80, 13);
      this.label38.TabIndex = 11;
      this.label38.Text = "Part Settings";
      // 
      // label37
      // 
      this.label37.AutoSize = true;
      this.label37.BackColor = System.Drawing.Color.Transparent;
      this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label37.Location = new System.Drawing.Point(71, 16);
      this.label37.Name = "label37";
      this.label37.Size = new System.Drawing.Size(120, 13);
      this.label37.TabIndex = 0;
      this.label37.Text = "Component Settings";
      // 
      // dtpExpiryDate
      // 
      this.dtpExpiryDate.DateButtons.Add(dateButton1);
      this.dtpExpiryDate.Enabled = false;
      this.dtpExpiryDate.Format = "ddd MM/d/yyyy";
      this.dtpExpiryDate.Location = new System.Drawing.Point(32, 121);
      this.dtpExpiryDate.Name = "dtpExpiryDate";
      this.dtpExpiryDate.NonAutoSizeHeight = 21;
      this.dtpExpiryDate.NullDateLabel = "Not Set";
      this.dtpExpiryDate.Size = new System.Drawing.Size(132, 21);
      this.dtpExpiryDate.TabIndex = 32;
      this.dtpExpiryDate.Value = new System.DateTime(2017, 8, 3, 0, 0, 0, 0);
      // 
      // cbPartExpires
      // 
      this.cbPartExpires.AutoSize = true;
      this.cbPartExpires.BackColor = System.Drawing.Color.Transparent;
      this.cbPartExpires.Enabled = false;
      this.cbPartExpires.Location = new System.Drawing.Point(11, 99);
      this.cbPartExpires.Name = "cbPartExpires";
      this.cbPartExpires.Size = new System.Drawing.Size(122, 17);
      this.cbPartExpires.TabIndex = 31;
      this.cbPartExpires.Text = "Part has Expiry Date";
      this.cbPartExpires.UseVisualStyleBackColor = false;
      this.cbPartExpires.CheckedChanged += new System.EventHandler(this.cbPartExpires_CheckedChanged);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.BackColor = System.Drawing.Color.Transparent;
      this.label1.Location = new System.Drawing.Point(159, 14);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(49, 13);
      this.label1.TabIndex = 2;
      this.label1.Text = "Part No :";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.BackColor = System.Drawing.Color.Transparent;
      this.label2.Location = new System.Drawing.Point(11, 55);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(66, 13);
      this.label2.TabIndex = 11;
      this.label2.Text = "Description :";
      // 
      // lblFirstLifeCode
      // 
      this.lblFirstLifeCode.AutoSize = true;
      this.lblFirstLifeCode.BackColor = System.Drawing.Color.Transparent;
      this.lblFirstLifeCode.Location = new System.Drawing.Point(599, 55);
      this.lblFirstLifeCode.Name = "lblFirstLifeCode";
      this.lblFirstLifeCode.Size = new System.Drawing.Size(80, 13);
      this.lblFirstLifeCode.TabIndex = 17;
      this.lblFirstLifeCode.Text = "First Life Code :";
      // 
      // tbPartNumber
      // 
      this.tbPartNumber.Location = new System.Drawing.Point(159, 30);
      this.tbPartNumber.Name = "tbPartNumber";
      this.tbPartNumber.ReadOnly = true;
      this.tbPartNumber.Size = new System.Drawing.Size(177, 20);
      this.tbPartNumber.TabIndex = 3;
      ultraToolTipInfo13.ToolTipText = "This is a unique value by which the part can be identified";
      this.ultraToolTipManager1.SetUltraToolTip(this.tbPartNumber, ultraToolTipInfo13);
      // 
      // tbDescription
      // 
      this.tbDescription.Location = new System.Drawing.Point(11, 71);
      this.tbDescription.Name = "tbDescription";
      this.tbDescription.ReadOnly = true;
      this.tbDescription.Size = new System.Drawing.Size(327, 20);
      this.tbDescription.TabIndex = 12;
      ultraToolTipInfo14.ToolTipText = "Enter a textual Description for this part";
      this.ultraToolTipManager1.SetUltraToolTip(this.tbDescription, ultraToolTipInfo14);
      // 
      // tbFirstLifeCode
      // 
      this.tbFirstLifeCode.Location = new System.Drawing.Point(602, 72);
      this.tbFirstLifeCode.MaxLength = 60;
      this.tbFirstLifeCode.Name = "tbFirstLifeCode";
      this.tbFirstLifeCode.Size = new System.Drawing.Size(176, 20);
      this.tbFirstLifeCode.TabIndex = 18;
      ultraToolTipInfo15.ToolTipText = "Enter the first life code that will be allocated to component instances of this p" +
    "art";
      this.ultraToolTipManager1.SetUltraToolTip(this.tbFirstLifeCode, ultraToolTipInfo15);
      this.tbFirstLifeCode.TextChanged += new System.EventHandler(this.tbFirstLifeCode_TextChanged);
      // 
      // cbNonLifedPart
      // 
      this.cbNonLifedPart.AutoSize = true;
      this.cbNonLifedPart.BackColor = System.Drawing.Color.Transparent;
      this.cbNonLifedPart.Location = new System.Drawing.Point(453, 120);
      this.cbNonLifedPart.Name = "cbNonLifedPart";
      this.cbNonLifedPart.Size = new System.Drawing.Size(69, 17);
      this.cbNonLifedPart.TabIndex = 10;
      this.cbNonLifedPart.Text = "Not Lifed";
      ultraToolTipInfo16.ToolTipText = "This part and all component instances are not lifed";
      this.ultraToolTipManager1.SetUltraToolTip(this.cbNonLifedPart, ultraToolTipInfo16);
      this.cbNonLifedPart.UseVisualStyleBackColor = false;
      this.cbNonLifedPart.CheckedChanged += new System.EventHandler(this.cbNonLifedPart_CheckedChanged);
      // 
      // bnOk
      // 
      this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      appearance28.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
      this.bnOk.Appearance = appearance28;
      this.bnOk.Location = new System.Drawing.Point(625, 607);
      this.bnOk.Name = "bnOk";
      this.bnOk.Size = new System.Drawing.Size(75, 28);
      this.bnOk.TabIndex = 24;
      this.bnOk.Text = "&Add";
      ultraToolTipInfo17.ToolTipText = "Click to add the specified number of components to the system";
      this.ultraToolTipManager1.SetUltraToolTip(this.bnOk, ultraToolTipInfo17);
      this.bnOk.Click += new System.EventHandler(this.bnOK_Click);
      // 
      // ultraToolTipManager1
      // 
      this.ultraToolTipManager1.ContainingControl = this;
      // 
      // tbManufacturerNumber
      // 
      this.tbManufacturerNumber.Location = new System.Drawing.Point(361, 30);
      this.tbManufacturerNumber.Name = "tbManufacturerNumber";
      this.tbManufacturerNumber.ReadOnly = true;
      this.tbManufacturerNumber.Size = new System.Drawing.Size(211, 20);
      this.tbManufacturerNumber.TabIndex = 5;
      ultraToolTipInfo18.ToolTipText = "This is a unique value by which the part can be identified";
      this.ultraToolTipManager1.SetUltraToolTip(this.tbManufacturerNumber, ultraToolTipInfo18);
      // 
      // tbParentComponent
      // 
      this.tbParentComponent.Location = new System.Drawing.Point(11, 30);
      this.tbParentComponent.Name = "tbParentComponent";
      this.tbParentComponent.ReadOnly = true;
      this.tbParentComponent.Size = new System.Drawing.Size(124, 20);
      this.tbParentComponent.TabIndex = 1;
      ultraToolTipInfo19.ToolTipText = "This is a unique value by which the part can be identified";
      this.ultraToolTipManager1.SetUltraToolTip(this.tbParentComponent, ultraToolTipInfo19);
      // 
      // cbCreateComponentsInAssembly
      // 
      this.cbCreateComponentsInAssembly.AutoSize = true;
      this.cbCreateComponentsInAssembly.BackColor = System.Drawing.Color.Transparent;
      this.cbCreateComponentsInAssembly.Enabled = false;
      this.cbCreateComponentsInAssembly.Location = new System.Drawing.Point(573, 1);
      this.cbCreateComponentsInAssembly.Name = "cbCreateComponentsInAssembly";
      this.cbCreateComponentsInAssembly.Size = new System.Drawing.Size(191, 17);
      this.cbCreateComponentsInAssembly.TabIndex = 23;
      this.cbCreateComponentsInAssembly.Text = "Create All Components in Assembly";
      ultraToolTipInfo20.ToolTipText = "If the component being created is an assembly, create all components within the" +
    " assembly.";
      this.ultraToolTipManager1.SetUltraToolTip(this.cbCreateComponentsInAssembly, ultraToolTipInfo20);
      this.cbCreateComponentsInAssembly.UseVisualStyleBackColor = false;
      // 
      // nupNumber
      // 
      this.nupNumber.Location = new System.Drawing.Point(117, 0);
      this.nupNumber.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
      this.nupNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nupNumber.Name = "nupNumber";
      this.nupNumber.Size = new System.Drawing.Size(49, 20);
      this.nupNumber.TabIndex = 1;
      ultraToolTipInfo21.ToolTipText = "Select the number of component instances of the part to create";
      this.ultraToolTipManager1.SetUltraToolTip(this.nupNumber, ultraToolTipInfo21);
      this.nupNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nupNumber.ValueChanged += new System.EventHandler(this.nupNumber_ValueChanged);
      // 
      // rbLifeCodesBoth
      // 
      this.rbLifeCodesBoth.AutoSize = true;
      this.rbLifeCodesBoth.Checked = true;
      this.rbLifeCodesBoth.Location = new System.Drawing.Point(9, 25);
      this.rbLifeCodesBoth.Name = "rbLifeCodesBoth";
      this.rbLifeCodesBoth.Size = new System.Drawing.Size(47, 17);
      this.rbLifeCodesBoth.TabIndex = 1;
      this.rbLifeCodesBoth.TabStop = true;
      this.rbLifeCodesBoth.Text = "Both";
      ultraToolTipInfo22.ToolTipText = "Select this to assign sequential Life Codes to component instances of this part";
      this.ultraToolTipManager1.SetUltraToolTip(this.rbLifeCodesBoth, ultraToolTipInfo22);
      this.rbLifeCodesBoth.UseVisualStyleBackColor = true;
      this.rbLifeCodesBoth.CheckedChanged += new System.EventHandler(this.rbLifeCodesBoth_CheckedChanged);
      // 
      // rbLifeCodesOddEven
      // 
      this.rbLifeCodesOddEven.AutoSize = true;
      this.rbLifeCodesOddEven.Location = new System.Drawing.Point(9, 48);
      this.rbLifeCodesOddEven.Name = "rbLifeCodesOddEven";
      this.rbLifeCodesOddEven.Size = new System.Drawing.Size(75, 17);
      this.rbLifeCodesOddEven.TabIndex = 2;
      this.rbLifeCodesOddEven.Text = "Odd/Even";
      ultraToolTipInfo23.ToolTipText = "Select this to assign only either odd or even life codes to component instances" +
    " of this part determined by the initial life code specified.";
      this.ultraToolTipManager1.SetUltraToolTip(this.rbLifeCodesOddEven, ultraToolTipInfo23);
      this.rbLifeCodesOddEven.UseVisualStyleBackColor = true;
      this.rbLifeCodesOddEven.CheckedChanged += new System.EventHandler(this.rbLifeCodesBoth_CheckedChanged);
      // 
      // rbLifeCodesCustom
      // 
      this.rbLifeCodesCustom.AutoSize = true;
      this.rbLifeCodesCustom.Location = new System.Drawing.Point(9, 71);
      this.rbLifeCodesCustom.Name = "rbLifeCodesCustom";
      this.rbLifeCodesCustom.Size = new System.Drawing.Size(60, 17);
      this.rbLifeCodesCustom.TabIndex = 26;
      this.rbLifeCodesCustom.Text = "Custom";
      ultraToolTipInfo24.ToolTipText = "Select this to assign custom life codes to additional components";
      this.ultraToolTipManager1.SetUltraToolTip(this.rbLifeCodesCustom, ultraToolTipInfo24);
      this.rbLifeCodesCustom.UseVisualStyleBackColor = true;
      this.rbLifeCodesCustom.CheckedChanged += new System.EventHandler(this.rbLifeCodesBoth_CheckedChanged);
      // 
      // cbSingleUse
      // 
      this.cbSingleUse.AutoSize = true;
      this.cbSingleUse.BackColor = System.Drawing.Color.Transparent;
      this.cbSingleUse.Enabled = false;
      this.cbSingleUse.Location = new System.Drawing.Point(559, 120);
      this.cbSingleUse.Name = "cbSingleUse";
      this.cbSingleUse.Size = new System.Drawing.Size(77, 17);
      this.cbSingleUse.TabIndex = 26;
      this.cbSingleUse.Text = "Single-Use";
      ultraToolTipInfo25.ToolTipText = "This part and all component instances are not lifed";
      this.ultraToolTipManager1.SetUltraToolTip(this.cbSingleUse, ultraToolTipInfo25);
      this.cbSingleUse.UseVisualStyleBackColor = false;
      // 
      // comboDirection
      // 
      this.comboDirection.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.comboDirection.Enabled = false;
      this.comboDirection.Location = new System.Drawing.Point(183, 120);
      this.comboDirection.Name = "comboDirection";
      this.comboDirection.Size = new System.Drawing.Size(153, 21);
      this.comboDirection.TabIndex = 42;
      ultraToolTipInfo26.ToolTipText = "Select the current state to be applied to this component";
      this.ultraToolTipManager1.SetUltraToolTip(this.comboDirection, ultraToolTipInfo26);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.BackColor = System.Drawing.Color.Transparent;
      this.label3.Location = new System.Drawing.Point(361, 9);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(45, 13);
      this.label3.TabIndex = 4;
      this.label3.Text = "Mfr No :";
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.BackColor = System.Drawing.Color.Transparent;
      this.label8.Location = new System.Drawing.Point(11, 14);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(83, 13);
      this.label8.TabIndex = 0;
      this.label8.Text = "Parent Part No :";
      // 
      // bnCancel
      // 
      this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      appearance29.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
      this.bnCancel.Appearance = appearance29;
      this.bnCancel.CausesValidation = false;
      this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.bnCancel.Location = new System.Drawing.Point(706, 607);
      this.bnCancel.Name = "bnCancel";
      this.bnCancel.Size = new System.Drawing.Size(75, 28);
      this.bnCancel.TabIndex = 25;
      this.bnCancel.Text = "&Cancel";
      // 
      // nupQuantityOnChassis
      // 
      this.nupQuantityOnChassis.Location = new System.Drawing.Point(364, 120);
      this.nupQuantityOnChassis.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nupQuantityOnChassis.Name = "nupQuantityOnChassis";
      this.nupQuantityOnChassis.ReadOnly = true;
      this.nupQuantityOnChassis.Size = new System.Drawing.Size(40, 20);
      this.nupQuantityOnChassis.TabIndex = 20;
      this.nupQuantityOnChassis.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.BackColor = System.Drawing.Color.Transparent;
      this.label10.Location = new System.Drawing.Point(361, 102);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(68, 13);
      this.label10.TabIndex = 19;
      this.label10.Text = "Per Chassis :";
      // 
      // comboPartType
      // 
      this.comboPartType.DisplayMember = "Name";
      this.comboPartType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      valueListItem7.DataValue = 0;
      valueListItem7.DisplayText = "Standard Part";
      valueListItem8.CheckState = System.Windows.Forms.CheckState.Checked;
      valueListItem8.DataValue = 1;
      valueListItem8.DisplayText = "Assembly";
      valueListItem9.DataValue = 2;
      valueListItem9.DisplayText = "Sundry";
      valueListItem10.DataValue = 7;
      valueListItem10.DisplayText = "Section";
      this.comboPartType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10});
      this.comboPartType.Location = new System.Drawing.Point(599, 29);
      this.comboPartType.Name = "comboPartType";
      this.comboPartType.Size = new System.Drawing.Size(182, 21);
      this.comboPartType.TabIndex = 7;
      this.comboPartType.ValueMember = "ID";
      this.comboPartType.SelectionChanged += new System.EventHandler(this.comboPartType_SelectionChanged);
      // 
      // label12
      // 
      this.label12.AutoSize = true;
      this.label12.BackColor = System.Drawing.Color.Transparent;
      this.label12.Location = new System.Drawing.Point(599, 13);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(37, 13);
      this.label12.TabIndex = 6;
      this.label12.Text = "Type :";
      // 
      // comboClass
      // 
      this.comboClass.DisplayMember = "Name";
      this.comboClass.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      valueListItem11.DataValue = 0;
      valueListItem11.DisplayText = "Standard Part";
      valueListItem12.DataValue = 1;
      valueListItem12.DisplayText = "Assembly";
      valueListItem13.DataValue = 2;
      valueListItem13.DisplayText = "Sundry";
      this.comboClass.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem11,
            valueListItem12,
            valueListItem13});
      this.comboClass.Location = new System.Drawing.Point(362, 71);
      this.comboClass.Name = "comboClass";
      this.comboClass.Size = new System.Drawing.Size(212, 21);
      this.comboClass.TabIndex = 9;
      this.comboClass.ValueMember = "ID";
      // 
      // label26
      // 
      this.label26.AutoSize = true;
      this.label26.BackColor = System.Drawing.Color.Transparent;
      this.label26.Location = new System.Drawing.Point(361, 55);
      this.label26.Name = "label26";
      this.label26.Size = new System.Drawing.Size(38, 13);
      this.label26.TabIndex = 8;
      this.label26.Text = "Class :";
      // 
      // uceUnitPrice
      // 
      this.uceUnitPrice.AlwaysInEditMode = true;
      this.uceUnitPrice.FormatString = "";
      this.uceUnitPrice.Location = new System.Drawing.Point(602, 167);
      this.uceUnitPrice.MaskInput = "nnn,nnn.nnn";
      this.uceUnitPrice.MaxValue = 1000000M;
      this.uceUnitPrice.MinValue = -1000000M;
      this.uceUnitPrice.Name = "uceUnitPrice";
      this.uceUnitPrice.PromptChar = ' ';
      this.uceUnitPrice.Size = new System.Drawing.Size(75, 21);
      this.uceUnitPrice.TabIndex = 14;
      // 
      // label23
      // 
      this.label23.AutoSize = true;
      this.label23.BackColor = System.Drawing.Color.Transparent;
      this.label23.Location = new System.Drawing.Point(602, 150);
      this.label23.Name = "label23";
      this.label23.Size = new System.Drawing.Size(34, 13);
      this.label23.TabIndex = 13;
      this.label23.Text = "Cost :";
      // 
      // tbAdditionalInformation
      // 
      this.tbAdditionalInformation.Location = new System.Drawing.Point(220, 167);
      this.tbAdditionalInformation.MaxLength = 500;
      this.tbAdditionalInformation.Name = "tbAdditionalInformation";
      this.tbAdditionalInformation.Size = new System.Drawing.Size(354, 20);
      this.tbAdditionalInformation.TabIndex = 16;
      // 
      // label24
      // 
      this.label24.AutoSize = true;
      this.label24.BackColor = System.Drawing.Color.Transparent;
      this.label24.Location = new System.Drawing.Point(217, 150);
      this.label24.Name = "label24";
      this.label24.Size = new System.Drawing.Size(108, 13);
      this.label24.TabIndex = 15;
      this.label24.Text = "Additional Information";
      // 
      // ultraTabControl1
      // 
      this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
      this.ultraTabControl1.Controls.Add(this.utpcLimits);
      this.ultraTabControl1.Controls.Add(this.utpcChecks);
      this.ultraTabControl1.Controls.Add(this.utpcOther);
      this.ultraTabControl1.Controls.Add(this.utpcExtensionFields);
      this.ultraTabControl1.Location = new System.Drawing.Point(12, 208);
      this.ultraTabControl1.Name = "ultraTabControl1";
      this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
      this.ultraTabControl1.Size = new System.Drawing.Size(769, 254);
      this.ultraTabControl1.TabIndex = 21;
      appearance30.Image = global::CALDARIO.LifeCheck.Properties.Resources.life_16;
      ultraTab9.Appearance = appearance30;
      ultraTab9.FixedWidth = 100;
      ultraTab9.TabPage = this.utpcLimits;
      ultraTab9.Text = "Life Values";
      appearance31.Image = global::CALDARIO.LifeCheck.Properties.Resources.checks_16;
      ultraTab10.Appearance = appearance31;
      ultraTab10.FixedWidth = 100;
      ultraTab10.TabPage = this.utpcChecks;
      ultraTab10.Text = "Checks   ";
      appearance32.Image = global::CALDARIO.LifeCheck.Properties.Resources.extension_32;
      ultraTab11.Appearance = appearance32;
      ultraTab11.Key = "Extension Fields";
      ultraTab11.TabPage = this.utpcExtensionFields;
      ultraTab11.Text = "Extension Fields";
      ultraTab12.FixedWidth = 100;
      ultraTab12.TabPage = this.utpcOther;
      ultraTab12.Text = "Other   ";
      this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab9,
            ultraTab10,
            ultraTab11,
            ultraTab12});
      // 
      // ultraTabSharedControlsPage1
      // 
      this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
      this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
      this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(765, 228);
      // 
      // label21
      // 
      this.label21.AutoSize = true;
      this.label21.BackColor = System.Drawing.Color.Transparent;
      this.label21.Location = new System.Drawing.Point(1, 2);
      this.label21.Name = "label21";
      this.label21.Size = new System.Drawing.Size(99, 13);
      this.label21.TabIndex = 0;
      this.label21.Text = "Number to Create  :";
      // 
      // panelRepeat
      // 
      this.panelRepeat.Controls.Add(this.lblEditLifeCodes);
      this.panelRepeat.Controls.Add(this.rbLifeCodesCustom);
      this.panelRepeat.Controls.Add(this.lbLifeCodes);
      this.panelRepeat.Controls.Add(this.rbLifeCodesOddEven);
      this.panelRepeat.Controls.Add(this.rbLifeCodesBoth);
      this.panelRepeat.Controls.Add(this.label22);
      this.panelRepeat.Controls.Add(this.elbLifeCodes);
      this.panelRepeat.Enabled = false;
      this.panelRepeat.Location = new System.Drawing.Point(15, 26);
      this.panelRepeat.Name = "panelRepeat";
      this.panelRepeat.Size = new System.Drawing.Size(752, 97);
      this.panelRepeat.TabIndex = 2;
      // 
      // lblEditLifeCodes
      // 
      this.lblEditLifeCodes.AutoSize = true;
      this.lblEditLifeCodes.BackColor = System.Drawing.Color.Transparent;
      this.lblEditLifeCodes.Location = new System.Drawing.Point(627, 9);
      this.lblEditLifeCodes.Name = "lblEditLifeCodes";
      this.lblEditLifeCodes.Size = new System.Drawing.Size(122, 13);
      this.lblEditLifeCodes.TabIndex = 26;
      this.lblEditLifeCodes.Text = "Double-click / F2 to Edit";
      this.lblEditLifeCodes.Visible = false;
      // 
      // lbLifeCodes
      // 
      this.lbLifeCodes.FormattingEnabled = true;
      this.lbLifeCodes.Location = new System.Drawing.Point(94, 9);
      this.lbLifeCodes.MultiColumn = true;
      this.lbLifeCodes.Name = "lbLifeCodes";
      this.lbLifeCodes.Size = new System.Drawing.Size(527, 82);
      this.lbLifeCodes.TabIndex = 3;
      // 
      // label22
      // 
      this.label22.AutoSize = true;
      this.label22.BackColor = System.Drawing.Color.Transparent;
      this.label22.Location = new System.Drawing.Point(3, 2);
      this.label22.Name = "label22";
      this.label22.Size = new System.Drawing.Size(57, 13);
      this.label22.TabIndex = 0;
      this.label22.Text = "Life Codes";
      // 
      // elbLifeCodes
      // 
      this.elbLifeCodes.AllowNew = false;
      this.elbLifeCodes.FormattingEnabled = true;
      this.elbLifeCodes.Location = new System.Drawing.Point(94, 9);
      this.elbLifeCodes.MultiColumn = true;
      this.elbLifeCodes.Name = "elbLifeCodes";
      this.elbLifeCodes.Size = new System.Drawing.Size(474, 82);
      this.elbLifeCodes.TabIndex = 27;
      this.elbLifeCodes.UniqueValues = true;
      // 
      // cbDirectional
      // 
      this.cbDirectional.AutoSize = true;
      this.cbDirectional.BackColor = System.Drawing.Color.Transparent;
      this.cbDirectional.Location = new System.Drawing.Point(173, 101);
      this.cbDirectional.Name = "cbDirectional";
      this.cbDirectional.Size = new System.Drawing.Size(108, 17);
      this.cbDirectional.TabIndex = 43;
      this.cbDirectional.Text = "Part is Directional";
      this.cbDirectional.UseVisualStyleBackColor = false;
      this.cbDirectional.CheckedChanged += new System.EventHandler(this.cbDirectional_CheckedChanged);
      // 
      // comboTeam
      // 
      this.comboTeam.DisplayMember = "Name";
      this.comboTeam.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      valueListItem14.DataValue = 0;
      valueListItem14.DisplayText = "Standard Part";
      valueListItem15.DataValue = 1;
      valueListItem15.DisplayText = "Assembly";
      valueListItem16.DataValue = 2;
      valueListItem16.DisplayText = "Sundry";
      this.comboTeam.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem14,
            valueListItem15,
            valueListItem16});
      this.comboTeam.Location = new System.Drawing.Point(11, 166);
      this.comboTeam.Name = "comboTeam";
      this.comboTeam.Size = new System.Drawing.Size(181, 21);
      this.comboTeam.TabIndex = 45;
      this.comboTeam.ValueMember = "ID";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.BackColor = System.Drawing.Color.Transparent;
      this.label6.Location = new System.Drawing.Point(11, 150);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(34, 13);
      this.label6.TabIndex = 44;
      this.label6.Text = "Team";
      // 
      // cbIncludeUiil
      // 
      this.cbIncludeUiil.AutoSize = true;
      this.cbIncludeUiil.BackColor = System.Drawing.Color.Transparent;
      this.cbIncludeUiil.Location = new System.Drawing.Point(680, 120);
      this.cbIncludeUiil.Name = "cbIncludeUiil";
      this.cbIncludeUiil.Size = new System.Drawing.Size(95, 17);
      this.cbIncludeUiil.TabIndex = 46;
      this.cbIncludeUiil.Text = "Include in UIIL";
      this.cbIncludeUiil.UseVisualStyleBackColor = false;
      // 
      // panelCounts
      // 
      this.panelCounts.Controls.Add(this.panelRepeat);
      this.panelCounts.Controls.Add(this.cbCreateComponentsInAssembly);
      this.panelCounts.Controls.Add(this.nupNumber);
      this.panelCounts.Controls.Add(this.label21);
      this.panelCounts.Location = new System.Drawing.Point(11, 469);
      this.panelCounts.Name = "panelCounts";
      this.panelCounts.Size = new System.Drawing.Size(770, 130);
      this.panelCounts.TabIndex = 47;
      // 
      // FormAddComponent
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(792, 645);
      this.Controls.Add(this.panelCounts);
      this.Controls.Add(this.cbIncludeUiil);
      this.Controls.Add(this.comboTeam);
      this.Controls.Add(this.cbDirectional);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.comboDirection);
      this.Controls.Add(this.cbSingleUse);
      this.Controls.Add(this.ultraTabControl1);
      this.Controls.Add(this.tbAdditionalInformation);
      this.Controls.Add(this.label24);
      this.Controls.Add(this.label23);
      this.Controls.Add(this.uceUnitPrice);
      this.Controls.Add(this.comboClass);
      this.Controls.Add(this.label26);
      this.Controls.Add(this.dtpExpiryDate);
      this.Controls.Add(this.comboPartType);
      this.Controls.Add(this.cbPartExpires);
      this.Controls.Add(this.label12);
      this.Controls.Add(this.nupQuantityOnChassis);
      this.Controls.Add(this.label10);
      this.Controls.Add(this.tbParentComponent);
      this.Controls.Add(this.label8);
      this.Controls.Add(this.tbManufacturerNumber);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.bnCancel);
      this.Controls.Add(this.bnOk);
      this.Controls.Add(this.cbNonLifedPart);
      this.Controls.Add(this.tbFirstLifeCode);
      this.Controls.Add(this.tbDescription);
      this.Controls.Add(this.tbPartNumber);
      this.Controls.Add(this.lblFirstLifeCode);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "FormAddComponent";
      this.Text = " New Component";
      this.Load += new System.EventHandler(this.FormAddComponent_Load);
      this.utpcLimits.ResumeLayout(false);
      this.utpcLimits.PerformLayout();
      this.panelTime2Limits.ResumeLayout(false);
      this.panelTime2Limits.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nupDuration2LimitHours)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupDuration2LimitMinutes)).EndInit();
      this.panelTime1Limits.ResumeLayout(false);
      this.panelTime1Limits.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nupDuration1LimitHours)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupDuration1LimitMinutes)).EndInit();
      this.panelLifeValues.ResumeLayout(false);
      this.panelLifeValues.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nupStarts)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupDuration2RunMinutes)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupDuration2RunHours)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupDuration1RunMinutes)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupDuration1RunHours)).EndInit();
      this.utpcChecks.ResumeLayout(false);
      this.utpcChecks.PerformLayout();
      this.utpcExtensionFields.ResumeLayout(false);
      this.utpcExtensionFields.PerformLayout();
      this.utpcOther.ResumeLayout(false);
      this.utpcOther.PerformLayout();
      this.panelSection.ResumeLayout(false);
      this.panelSection.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.comboSubSection)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboSection)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboFactors)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtpExpiryDate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupNumber)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboDirection)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupQuantityOnChassis)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboPartType)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboClass)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uceUnitPrice)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
      this.ultraTabControl1.ResumeLayout(false);
      this.panelRepeat.ResumeLayout(false);
      this.panelRepeat.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.comboTeam)).EndInit();
      this.panelCounts.ResumeLayout(false);
      this.panelCounts.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// Holds the tooltip manager and is disposed in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label lblFirstLifeCode;
    private System.Windows.Forms.TextBox tbPartNumber;
    private System.Windows.Forms.TextBox tbDescription;
    /// <summary>
    /// Limited to 60 characters. Its text is the first generated life code and the only one
    /// ValidateComponent checks for reuse.
    /// </summary>
    private System.Windows.Forms.TextBox tbFirstLifeCode;
    private System.Windows.Forms.CheckBox cbNonLifedPart;
    private Infragistics.Win.Misc.UltraButton bnOk;
    private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
    private System.Windows.Forms.TextBox tbManufacturerNumber;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox tbParentComponent;
    private System.Windows.Forms.Label label8;
    private Infragistics.Win.Misc.UltraButton bnCancel;
    private System.Windows.Forms.NumericUpDown nupQuantityOnChassis;
    private System.Windows.Forms.Label label10;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor comboPartType;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.CheckBox cbCreateComponentsInAssembly;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor comboClass;
    private System.Windows.Forms.Label label26;
    private System.Windows.Forms.CheckBox cbPartExpires;
    /// <summary>
    /// Holds DBNull when no expiry date is chosen, which SetComponentValues stores as ticks 0.
    /// </summary>
    private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo dtpExpiryDate;
    private System.Windows.Forms.Label label23;
    private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor uceUnitPrice;
    private System.Windows.Forms.TextBox tbAdditionalInformation;
    private System.Windows.Forms.Label label24;
    private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utpcLimits;
    private System.Windows.Forms.Label label36;
    private System.Windows.Forms.Label label35;
    private System.Windows.Forms.Label lblTime1Run;
    private System.Windows.Forms.NumericUpDown nupDuration1RunMinutes;
    private System.Windows.Forms.NumericUpDown nupDuration1RunHours;
    private System.Windows.Forms.Label label32;
    private System.Windows.Forms.Label label33;
    private System.Windows.Forms.NumericUpDown nupDuration2LimitMinutes;
    private System.Windows.Forms.NumericUpDown nupDuration2LimitHours;
    private System.Windows.Forms.Label label25;
    private System.Windows.Forms.Label label29;
    private System.Windows.Forms.NumericUpDown nupDuration1LimitMinutes;
    private System.Windows.Forms.NumericUpDown nupDuration1LimitHours;
    private System.Windows.Forms.Label label27;
    private System.Windows.Forms.Label label28;
    private System.Windows.Forms.Label lblTime2Limit;
    private System.Windows.Forms.Label lblTime1Limit;
    private CALDARIO.Common.NumericTextBox ntbFactoredLimit;
    private System.Windows.Forms.Label label11;
    private CALDARIO.Common.NumericTextBox ntbRaceLimit;
    private System.Windows.Forms.NumericUpDown nupStarts;
    private System.Windows.Forms.Label label9;
    private CALDARIO.Common.NumericTextBox ntbFactored;
    private System.Windows.Forms.Label labelRunFactored;
    private CALDARIO.Common.NumericTextBox ntbTestLimit;
    private CALDARIO.Common.NumericTextBox ntbRun;
    private System.Windows.Forms.Label lblTestLimit;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label lblRaceLimit;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utpcChecks;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utpcOther;
    private System.Windows.Forms.Label label20;
    private System.Windows.Forms.TextBox tbSubSection;
    private System.Windows.Forms.Label label19;
    private System.Windows.Forms.TextBox tbSection;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.TextBox tbComment;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.CheckBox cbAccident;
    private System.Windows.Forms.TextBox tbDateAdded;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.TextBox tbIssueNumber;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.TextBox tbBatchNumber;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.Label label38;
    private System.Windows.Forms.Label label37;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor comboFactors;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor comboSubSection;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor comboSection;
    private System.Windows.Forms.Label lblTime2Run;
    private System.Windows.Forms.NumericUpDown nupDuration2RunMinutes;
    private System.Windows.Forms.NumericUpDown nupDuration2RunHours;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label39;
    private System.Windows.Forms.Label lblNoChecks;
    private System.Windows.Forms.Panel panelSection;
    private System.Windows.Forms.Panel panelLifeValues;
    private System.Windows.Forms.Panel panelTime2Limits;
    private System.Windows.Forms.Panel panelTime1Limits;
    private System.Windows.Forms.Label label21;
    private System.Windows.Forms.Panel panelRepeat;
    private System.Windows.Forms.RadioButton rbLifeCodesCustom;
    /// <summary>
    /// Read-only list of generated codes, used when Custom is not selected.
    /// </summary>
    private System.Windows.Forms.ListBox lbLifeCodes;
    private System.Windows.Forms.RadioButton rbLifeCodesOddEven;
    private System.Windows.Forms.RadioButton rbLifeCodesBoth;
    private System.Windows.Forms.Label label22;
    /// <summary>
    /// Ranges from 1 to 9999. It sets the number of records, or the Count of a single Sundry
    /// record.
    /// </summary>
    private System.Windows.Forms.NumericUpDown nupNumber;
    /// <summary>
    /// Editable list with unique values and no new entries, used only when Custom is selected.
    /// </summary>
    private CALDARIO.Common.EditableListBox elbLifeCodes;
    private System.Windows.Forms.Label lblEditLifeCodes;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utpcExtensionFields;
    private System.Windows.Forms.Label lblComponentExtensions;
    /// <summary>
    /// Two-way bound to the CopyExtensionFieldValues user setting, so its state carries over
    /// between uses of the form.
    /// </summary>
    private System.Windows.Forms.CheckBox cbCopyCEV;
    private System.Windows.Forms.CheckBox cbSingleUse;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor comboDirection;
    private System.Windows.Forms.CheckBox cbDirectional;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor comboTeam;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.CheckBox cbIncludeUiil;
    private System.Windows.Forms.Panel panelCounts;
    #endregion Designer

    /// <summary>
    /// Pixel positions for the generated check controls: labels at x 12 and fields at x 100, rows
    /// 24 apart starting at y 10, and column slots 160 apart.
    /// </summary>
    private static int _labelX = 12;
    private static int _labelY = 10;
    private static int _fieldX = 100;
    private static int _fieldWidth = 40;
    private static int _yOffset = 24;
    private static int _xOffset = 160;
    /// <summary>
    /// Layout for the generated check controls. Example: hours field at 100, "Hours" label at 140,
    /// minutes field at 190, "Minutes" label at 230, all offset by the column offset.
    /// </summary>
    private static int _labelHoursX = _fieldX + _fieldWidth;
    private static int _field2X = _labelHoursX + 50;
    private static int _labelMinutesX = _field2X + _fieldWidth;
  }
}
