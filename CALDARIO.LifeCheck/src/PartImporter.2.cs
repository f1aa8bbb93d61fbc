/*
 * Imports parts and their components from a CSV file in stages that must run in order.
 * ValidateImportFileHeadings reads the header row into ColumnMappings and loads each data row into
 * the ListView. ValidateImport then checks the loaded rows and collects error strings, and
 * DoImport writes parts, components and optional build template entries row by row. Every later
 * step reads cell text through ColumnMappings, so a column is only used when its heading was
 * present. Parents are resolved from BOM LEVEL using two lists held in fields across rows, and
 * progress is reported through the events rather than return values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
  /// <summary>
  ///  Class to Import a file containing Parts and Components
  /// </summary>
  public class PartImporter
  {
    /// <summary>
    /// Check names loaded once per DoImport call. CreateComponent uses them to find the "Service"
    /// check and to match any CHECK&gt; columns.
    /// </summary>
    private CheckNameList _checkNames;
    /// <summary>
    /// Component extensions loaded once per DoImport call. CreateComponent matches each one against
    /// a CE&gt; column.
    /// </summary>
    private ComponentExtensionList _componentExtensions;

    /// <summary>
    /// Raised from ImportCreatePart after a new part has been added.
    /// </summary>
    public event PartCreated    OnPartCreated;
    /// <summary>
    /// Raised from ImportCreatePart with the part and a comma-separated list of the changed fields,
    /// only when at least one compared field differed.
    /// </summary>
    public event PartUpdated    OnPartUpdated;
    public event ComponentCreated OnComponentCreated;
    /// <summary>
    /// Raised once per ListView row in DoImport, including excluded rows and rows whose part was
    /// skipped.
    /// </summary>
    public event ImportLineProcessed OnImportLineProcessed;
    /// <summary>
    /// Carries per-line skip reasons, component creation details and the final totals.
    /// </summary>
    public event ImportLineMessage OnImportLineMessage;

    /// <summary>
    ///  The name of the Import File to by used
    /// </summary>
    public string FileName { get; set; }
    /// <summary>
    ///  The ListView to use to store the imported lines
    /// </summary>
    public UltraListView ListView { get; set; }
    
    /// <summary>
    /// The number of Parts succefully created in <see cref="DoImport"/> method
    /// </summary>
    public int PartsCreated { get; private set; }
    /// <summary>
    /// The number of Components succefully created in <see cref="DoImport"/> method
    /// </summary>
    public int ComponentsCreated { get; private set; }

    /// <summary>
    ///  The Type of Distance Units in use for the import (km or Miles).  Used to convert Imported Distance Run
    ///  to the real rundata unit
    /// </summary>
    public string DistanceUnits { get; set; }
    /// <summary>
    ///  True to Create Parts that do not exist
    /// </summary>
    public bool CreateNewParts { get; set; }
    /// <summary>
    ///  True to Update Existing parts
    /// </summary>
    public bool UpdateExistingParts { get; set; }

    // Things that change for each Import 
    /// <summary>
    ///  Maps column names to column numbers
    /// </summary>
    public readonly Dictionary<string, int> ColumnMappings = new Dictionary<string, int>();

    /// <summary>
    /// Holds the component most recently seen at each BOM level, with index 0 as level 0.
    /// CreateComponent trims and extends it to find the parent for each new row, and it is kept
    /// between rows.
    /// </summary>
    private readonly List<Component> _listLevelParents = new List<Component>();
    /// <summary>
    /// Plays the same role as _listLevelParents, but for build template entries created by
    /// ImportCreateTemplatePart.
    /// </summary>
    private readonly List<BuildTemplatePart> _listTemplateParents = new List<BuildTemplatePart>();
    /// <summary>
    ///  The location in which any imported components will be created
    /// </summary>
    public Location CreateInLocation { get; set; }
    /// <summary>
    ///  Valid Import COlumn names for non check tests
    /// </summary>
    public static readonly List<string> ImportColumnHeadings = new List<string>
    {
      "PART NUMBER", "MANUFACTURER NUMBER", "DESCRIPTION", "LOW STOCK 1",
      "LOW STOCK 2", "MIN STOCK", "LIFED", "SINGLEUSE", "DIRECTIONAL", "TYPE", "DIRECTION", "UIIL", "EXCLUDE", "SUPPLIER",
      "MANUFACTURER", "LIFE CODE", "START DISTANCE", "LIFE NEW RACE", "LIFE NEW TEST", "SERVICE NEW RACE",
      "SERVICE NEW TEST", "SERVICE SINCE LAST", "ISSUE NUMBER", "BATCH NUMBER", "COUNT",
      "PARENT PART NUMBER",
      "PARENT LIFE CODE", "BOM LEVEL", "WEIGHTED LIMIT", "WEIGHTED RUN", "NOTES", "EXPIRATION DATE", "COST",
      "START TIME 1", "START TIME 2", "TIME 1 NEW", "TIME 2 NEW", "SERVICE TIME NEW", "SERVICE TIME SINCE LAST",
      "TEAM", "STATUS"
    };

    /// <summary>
    ///  Constructor
    /// </summary>
    public PartImporter( string filename, UltraListView lv )
    {
      // Only the file and the target ListView are set here. Column mappings and rows are filled
      // later by ValidateImportFileHeadings.
      FileName = filename;
      ListView = lv;
    }

    /// <summary>
    ///  Read and store the contents of the input file
    /// </summary>
    /// <returns>String with an error messages or empty string</returns>
    public string ValidateImportFileHeadings()
    {
      // -1 marks that the header row has not been read yet. After that it holds the header's
      // column count, which every data row must match.
      var numColumns = -1;
      // Counts lines read so far, so error messages can name the failing line and the exception
      // message can report how far reading got.
      var lineNo     = 0;

      // Any exception from reading or parsing is turned into an error string instead of being
      // thrown. Lines already added to the ListView stay there.
      try
      {
        using ( var f = new CSVReader( FileName ) )
        {
          string[] fields;
          while ( ( fields = f.GetCSVLine() ) != null )
          {
            lineNo++;
            // Only the first line read is treated as headings. Every later line is data.
            if ( numColumns == -1 ) // First Line is Headers
            {
              // add headers to list of column headings
              if ( ! ProcessColumnHeadings( fields, out var invalidHeadings ) )
                return invalidHeadings[ 0 ];
              // Unknown headings are not fatal. The user may choose to ignore them, and No is the
              // default button, so pressing Enter aborts the import.
              if ( invalidHeadings.Count > 0 )
              {
                if ( MessageBox.Show( $"The Import file contains the following un-recognised column(s)\n\n{string.Join( ", ", invalidHeadings )}\n\nDo you want to ignore these and continue?",
                   "Un-recognised Columns", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                   MessageBoxDefaultButton.Button2 ) != DialogResult.Yes )
                  return "Unrecognised Column Heading(s)";
              }
              // Setting numColumns here also switches the loop to data mode for the following
              // lines.
              numColumns = fields.Length;
            }
            else
            {
              // A data row with a different field count aborts at once. AddLineToListView sizes
              // its sub-item array from the row, so every row must line up with the header.
              if ( numColumns != fields.Length )
                return
                  $"Line {lineNo} has {fields.Length} columns and is invalid as previous lines have had {numColumns} columns - import aborted";
              // The return value is ignored, because AddLineToListView always returns true. A row
              // whose first field is empty is dropped there without any message.
              AddLineToListView( fields );
            }
          }
        }
      }
      catch ( Exception ex )
      {
        return
          $"An exception occurred while reading {lineNo} lines from the import file.  The error was {ex.Message} - import aborted";
      }

      // An empty string means success. It is also returned for an empty file, in which case
      // nothing has been loaded.
      return string.Empty;
    }


    /// <summary>
    ///  
    /// </summary>
    /// <param name="errors"></param>
    /// <param name="ignoreDuplicateLifecodes"></param>
    /// <param name="duplicateLifecodes">return the number of duplicate lifecodes</param>
    public void ValidateImport( List<string> errors, bool ignoreDuplicateLifecodes, out int duplicateLifecodes )
    {
      // Every life code checked so far, from all rows, is kept here. A new part can then be
      // checked for the same code appearing on an earlier row.
      var lifecodes = new List<Component>();

      duplicateLifecodes = 0;

      // All parts are loaded once up front, so each row's part lookup runs against this list
      // instead of the database.
      var parts = PartList.GetAll( false, 0, null, false, FindEventArgs.FINDBY.partnumber, "", null, 0, 0, false );

      // Each index stays -1 when its heading is absent. Every check below is skipped for a column
      // that is not present.
      var columnLifecode = -1;
      var columnLevel = -1; // BOM level
      var columnType = -1;
      var columnCount = -1;
      var columnExclude = -1;

      if ( ColumnMappings.ContainsKey( "LIFE CODE" ) )
        columnLifecode = ColumnMappings[ "LIFE CODE" ];
      if ( ColumnMappings.ContainsKey( "BOM LEVEL" ) )
        columnLevel = ColumnMappings[ "BOM LEVEL" ];
      if ( ColumnMappings.ContainsKey( "TYPE" ) )
        columnType = ColumnMappings[ "TYPE" ];
      if ( ColumnMappings.ContainsKey( "COUNT" ) )
        columnCount = ColumnMappings[ "COUNT" ];
      if ( ColumnMappings.ContainsKey( "EXCLUDE" ) )
        columnExclude = ColumnMappings[ "EXCLUDE" ];

      // Starts at -1, so the first row must be at level 0; the rule level <= last + 1 then allows
      // only 0.
      var lastBomLevel = -1;
      for ( var n = 0; n < ListView.Items.Count; n++ )
      {
        var lvi = ListView.Items[ n ];

        // Any text at all in EXCLUDE, such as "Y" or "N", excludes the row from validation.
        // DoImport uses the same test to skip the row.
        if ( columnExclude == -1 || lvi.SubItems[ columnExclude ].Text == "" )
        {
          var partnumber = lvi.Text.Trim();
          var part = parts.Find( partnumber );

          // Work out Life Code
          if ( columnLifecode != -1 )
          {
            var lifecode = lvi.SubItems[ columnLifecode ].Text;
            // "XXX" and "###" are placeholders that ImportCreateComponent replaces with generated
            // codes. Blank cells get the same treatment, so these values are not checked for
            // duplicates here.
            if ( lifecode != "" && lifecode != "XXX" && lifecode != "###" )
            {
              // process the life Code Count - creates a range of life codes

              var lifecodecount = 1;

              // With COUNT 3, the cell's code and the next two codes from LifeCode.GetNextLifeCode
              // are all checked. If COUNT does not parse, TryParse leaves 0 and no codes are
              // checked for the row.
              if ( columnCount != -1 && ( lvi.SubItems[ columnCount ].Text != "" ) )
                int.TryParse( lvi.SubItems[ columnCount ].Text, out lifecodecount );

              for ( var l = 0; l < lifecodecount; l++ )
              {
                // A part not yet in the database can only clash with rows earlier in the file. An
                // existing part is checked against its stored components instead.
                if ( part == null )
                {
                  if ( lifecodes.FirstOrDefault( c => c.PartNumber == partnumber && c.LifeCode == lifecode ) != null )
                  {
                    // The duplicate is always counted through duplicateLifecodes. It is only
                    // reported as an error when duplicates are not being ignored.
                    if ( !ignoreDuplicateLifecodes )
                      errors.Add( $"Part '{partnumber}' Life Code '{lifecode}' Import Line {n + 1}, Already in Import File" );
                    duplicateLifecodes++;
                  }
                }
                else if ( part.Components.FindByLifeCode( lifecode ) != null )
                {
                  if ( !ignoreDuplicateLifecodes )
                    errors.Add( $"Part '{partnumber}' Life Code '{lifecode}' Import Line {n + 1}, Already Exists" );
                  duplicateLifecodes++;
                }

                // The code is recorded even when it was a duplicate, so later rows are checked
                // against it too.
                lifecodes.Add( new Component { PartNumber = partnumber, LifeCode = lifecode } );

                // Advancing the code here makes the next pass of the loop check the next code in
                // the COUNT range.
                lifecode = LifeCode.GetNextLifeCode( lifecode, false );
              }
            }
          }

          // Make sure Part Type is valid
          if ( columnType != -1 )
          {
            var parttype = lvi.SubItems[ columnType ].Text;

            // The raw cell text must be exactly A, P or S, so a blank type cell is reported as
            // invalid here.
            if ( parttype != "A" && parttype != "P" && parttype != "S" )
            {
              var errmsg = $"Invalid Part Type [{parttype}]" +
                           " at Import Line " + ( n + 1 ) + " PART NUMBER " + partnumber;
              errors.Add( errmsg );
            }
          }

          if ( columnLevel != -1 )
          {
            // Levels must start at 0 and may rise by at most one per row, but may drop by any
            // amount. For example 0,1,2,1,0 passes, while 0,2 fails on the second row. Text that
            // cannot be parsed leaves newBomLevel at 0 in the message.
            if ( !int.TryParse( lvi.SubItems[ columnLevel ].Text, out var newBomLevel ) || newBomLevel < 0 || newBomLevel > lastBomLevel + 1 )
            {
              var errmsg = $"Invalid or non-contiguous BOM Level [{newBomLevel}] at Import Line {n + 1}";
              errors.Add( errmsg );
            }

            // The level is stored whether or not it passed, so the next row is judged against this
            // row's value.
            lastBomLevel = newBomLevel;
          }
        }
      }
    }

    /// <summary>
    ///  Import parts into the database
    /// </summary>
    /// <param name="createNewParts">If true, create any new parts</param>
    /// <param name="updateExistingParts">IF true, update existing parts</param>
    /// <param name="intoLocation">The Location into which any imported components will be created</param>
    /// <param name="distanceUnits">The units (km or miles) that distance is set to be imported in</param>
    public void DoImport( BuildTemplate chassisTemplate, bool createNewParts, bool updateExistingParts,
      Location intoLocation, string distanceUnits )
    {
      // The arguments are copied to properties because ImportCreatePart and CreateComponent read
      // them from there rather than taking parameters.
      CreateNewParts = createNewParts;
      UpdateExistingParts = updateExistingParts;
      CreateInLocation = intoLocation;
      DistanceUnits = distanceUnits;
      // The counters are reset so that the totals reported at the end cover this call only.
      ComponentsCreated = PartsCreated = 0;
      
      // Both lists are loaded before the row loop. CreateComponent depends on them and does not
      // reload them.
      _checkNames = CheckNameList.GetAll();
      _componentExtensions = ComponentExtensionList.GetAll();

      for ( var n = 0; n < ListView.Items.Count; n++ )
      {
        var lvi = ListView.Items[ n ];

        // The line number in this message is the 0-based row index.
        if ( ColumnMappings.ContainsKey( "EXCLUDE" ) && lvi.SubItems[ ColumnMappings[ "EXCLUDE" ] ].Text != "" )
        {
          OnImportLineMessage( $"Line {n} skipped as excluded" );
          continue;
        }

        // Returns the existing or newly created part. It returns null only when the part is
        // missing and creation is disabled, so existing parts still get components when updating
        // is off.
        var part = ImportCreatePart( lvi, n );

        // Import the component for this part

        if ( part != null )
        {
          // Components are only created when the file has a LIFE CODE column.
          if ( ColumnMappings.ContainsKey( "LIFE CODE" ) )
            ImportCreateComponent( part, lvi, n );
          // ImportCreateTemplatePart reads BOM LEVEL without checking for it, so a template import
          // needs that column with a whole number on every row.
          if ( chassisTemplate != null )
            ImportCreateTemplatePart( chassisTemplate, part, lvi );
        }
        
        OnImportLineProcessed?.Invoke();
      }

      OnImportLineMessage( $"Import Completed, {PartsCreated} Parts were Created, {ComponentsCreated} Components were Created" );

    }

    /// <summary>
    ///  Create a Part from an Imported Line
    /// </summary>
    /// <param name="lvi">The ListView Item of the Imporrt</param>
    /// <param name="lineNo">The Import Line #</param>
    /// <returns></returns>
    private Part ImportCreatePart( UltraListViewItem lvi, int lineNo )
    {
      // These settings give the fallback limits. The literal numbers are used only when a setting
      // is not stored.
      var defaults = GlobalSettings.Instance.LifeCheckSettings;

      var l1 = defaults.GetSetting( LifeCheckSettings.LifeCheckSetting.DefaultLimit1Life, 5000 );
      var l2 = defaults.GetSetting( LifeCheckSettings.LifeCheckSetting.DefaultLimit2Life, 10000 );
      var service = defaults.GetSetting( LifeCheckSettings.LifeCheckSetting.DefaultRaceService, 5000 );

      // defaults before checking file
      var life1 = l1;
      // For each numeric value, 0 means "not given" and leaves the default or stored value alone.
      // -1 means "explicitly zero" and is turned into 0 when written to the part.
      var life2 = l2;
      var service1 = service;
      var service2 = service1;

      var mfrNumber = "";
      var supplier = "";
      var manufacturer = "";

      var description = "";
      var lifed = false;
      var partexpires = false;

      var singleuse = false;
      var directional = false;
      
      var parttype = "";

      var lowStock1 = 0;
      var lowStock2 = 0;
      var minStock = 0;

      var newcost = 0m;

      var partnumber = lvi.Text.Trim();

      if ( ColumnMappings.ContainsKey( "LIFE NEW RACE" ) )
      {
        // When the cell is blank or not a number, TryParse sets life1 to 0, and the next check
        // puts the default back.
        float.TryParse( lvi.SubItems[ ColumnMappings[ "LIFE NEW RACE" ] ].Text, out life1 );
        // A positive race life marks the part as lifed. The LIFED column, when present, is read
        // later and overrides this.
        if ( life1 > 0 )
          lifed = true;
      }

      if ( life1 == 0 )
        life1 = l1;

      if ( ColumnMappings.ContainsKey( "LIFE NEW TEST" ) )
        float.TryParse( lvi.SubItems[ ColumnMappings[ "LIFE NEW TEST" ] ].Text, out life2 );

      if ( life2 == 0 )
        life2 = l2;

      if ( ColumnMappings.ContainsKey( "SERVICE NEW RACE" ) )
      {
        float.TryParse( lvi.SubItems[ ColumnMappings[ "SERVICE NEW RACE" ] ].Text, out service1 );

        // The default is only restored when the SERVICE NEW RACE column exists. Without the
        // column, service1 already holds the default.
        if ( service1 == 0 )
          service1 = service;
      }

      // A blank or unparsable cell leaves service2 at 0, which means the part's second service
      // limit is not set.
      if ( ColumnMappings.ContainsKey( "SERVICE NEW TEST" ) )
        float.TryParse( lvi.SubItems[ ColumnMappings[ "SERVICE NEW TEST" ] ].Text, out service2 );

      if ( ColumnMappings.ContainsKey( "MANUFACTURER NUMBER" ) )
        mfrNumber = lvi.SubItems[ ColumnMappings[ "MANUFACTURER NUMBER" ] ].Text.Trim();

      if ( ColumnMappings.ContainsKey( "MANUFACTURER" ) )
        manufacturer = lvi.SubItems[ ColumnMappings[ "MANUFACTURER" ] ].Text.Trim();
      if ( ColumnMappings.ContainsKey( "SUPPLIER" ) )
        supplier = lvi.SubItems[ ColumnMappings[ "SUPPLIER" ] ].Text.Trim();

      if ( ColumnMappings.ContainsKey( "DESCRIPTION" ) )
        description = lvi.SubItems[ ColumnMappings[ "DESCRIPTION" ] ].Text.Trim();

      // Only "Y" (in any case, after trimming) counts as true. Any other value, including a blank
      // cell, sets false.
      if ( ColumnMappings.ContainsKey( "LIFED" ) )
        lifed = lvi.SubItems[ ColumnMappings[ "LIFED" ] ].Text.ToUpper().Trim() == "Y";

      if ( ColumnMappings.ContainsKey( "SINGLEUSE" ) )
        singleuse = lvi.SubItems[ ColumnMappings[ "SINGLEUSE" ] ].Text.ToUpper().Trim() == "Y";

      if ( ColumnMappings.ContainsKey( "DIRECTIONAL" ) )
        directional = lvi.SubItems[ ColumnMappings[ "DIRECTIONAL" ] ].Text.ToUpper().Trim() == "Y";

      var uiil = false;

      if ( ColumnMappings.ContainsKey( "UIIL" ) )
        uiil = lvi.SubItems[ ColumnMappings[ "UIIL" ] ].Text.ToUpper().Trim() == "Y";

      if ( ColumnMappings.ContainsKey( "TYPE" ) )
        parttype = lvi.SubItems[ ColumnMappings[ "TYPE" ] ].Text.Trim().ToUpper();

      if ( ColumnMappings.ContainsKey( "LOW STOCK 1" ) )
        int.TryParse( lvi.SubItems[ ColumnMappings[ "LOW STOCK 1" ] ].Text, out lowStock1 );
      if ( ColumnMappings.ContainsKey( "LOW STOCK 2" ) )
        int.TryParse( lvi.SubItems[ ColumnMappings[ "LOW STOCK 2" ] ].Text, out lowStock2 );
      if ( ColumnMappings.ContainsKey( "MIN STOCK" ) )
        int.TryParse( lvi.SubItems[ ColumnMappings[ "MIN STOCK" ] ].Text, out minStock );

      if ( ColumnMappings.ContainsKey( "COST" ) )
        decimal.TryParse( lvi.SubItems[ ColumnMappings[ "COST" ] ].Text, out newcost );

      // Any non-empty expiration cell marks the part as expiring. CreateComponent parses the
      // actual date for each component.
      if ( ColumnMappings.ContainsKey( "EXPIRATION DATE" ) )
        partexpires = lvi.SubItems[ ColumnMappings[ "EXPIRATION DATE" ] ].Text.Trim() != "";
      
      // The lookup is by part number, which is the row's key column.
      var part = Part.FindByName( partnumber );

      // A missing part is created, an existing one is updated, and each of these is subject to its
      // own option.
      if ( part == null )
      {
        if ( CreateNewParts )
        {
          // Create the part
          part = new Part
          {
            PartNumber      = partnumber,
            SubSectionID    = 0,
            Description     = description,
            Lifed           = lifed,
            CountOnCar      = 1,
            PartExpires     = partexpires,
            Cost            = newcost,
            Directional     = directional,
            Uiil            = uiil
          };
          if ( mfrNumber != "" )
            part.ManufacturerNumber = mfrNumber;
          // The int cast truncates, so values between -1 and 1, such as 0.5, count as not given
          // and leave the limit unset.
          if ( (int) life1 != 0 )
            part.DefaultLifeLimit1 = life1 == -1f ? 0 : life1;
          if ( (int) life2 != 0 )
            part.DefaultLifeTest = life2 == -1f ? 0 : life2;
          if ( (int) service1 != 0 )
            part.DefaultServiceLimit1 = service1 == -1f ? 0 : service1;
          if ( (int) service2 != 0 )
            part.DefaultServiceLimit2 = service2 == -1f ? 0 : service2;

          // Life limits are cleared for a part that is not lifed, even if the file supplied them.
          if ( !part.Lifed )
            part.DefaultLifeLimit1 = part.DefaultLifeTest = 0;

          if ( parttype != "" )
          {
            // "A" maps to assembly and "S" to sundry. Any other non-empty type maps to part. A
            // sundry is never lifed.
            part.PartType = parttype == "A"
              ? Part.PARTTYPE.assembly
              : ( parttype == "S" ? Part.PARTTYPE.sundry : Part.PARTTYPE.part );
            if ( part.PartType == Part.PARTTYPE.sundry )
              part.Lifed = false;
          }

          // SingleUse is applied only when the resulting type is part.
          if (part.PartType == Part.PARTTYPE.part )
            part.SingleUse = singleuse;

          // Stock Limits
          if ( lowStock1 != 0 )
            part.LowStock1 = ( lowStock1 == -1 ) ? 0 : lowStock1;
          if ( lowStock2 != 0 )
            part.LowStock2 = ( lowStock2 == -1 ) ? 0 : lowStock2;
          if ( minStock != 0 )
            part.MinStock = ( minStock == -1 ) ? 0 : minStock;

          // Manufacturers, suppliers
          if ( manufacturer != "" )
          {
            var mf = Manufacturer.Get( manufacturer );
            if ( mf != null )
              part.ManufacturerID = mf.Id;
          }

          if ( supplier != "" )
          {
            var si = Supplier.Get( supplier );
            if ( si != null )
              part.SupplierID = si.Id;
          }

          // The part is saved before components are created, because those reference its ID.
          part.Add();

          OnPartCreated?.Invoke( part );

          PartsCreated++;
        }
        else
          OnImportLineMessage?.Invoke($"Line {lineNo} skipped as Part did not exist and Part Creation is disabled");
      }
      else
      {
        // update exisitng part if modified
        if ( UpdateExistingParts )
        {
          // Collects a label for each changed field. An empty string at the end means nothing is
          // saved and a skip message is sent instead.
          var changes = "";

          if ( description != "" && part.Description != description )
          {
            part.Description = description;
            changes += "Description, ";
          }

          if ( mfrNumber != "" && part.ManufacturerNumber != mfrNumber )
          {
            part.ManufacturerNumber = mfrNumber;
            changes += "Mfr Part Number, ";
          }

          // On update, -1 is turned into 0, as on create.
          if ( (int) life1 != 0 && part.DefaultLifeLimit1 != life1 )
          {
            part.DefaultLifeLimit1 = life1 == -1f ? 0 : life1;
            changes                += "Life Limit 1, ";
          }

          if ( (int) life2 != 0 && life2 != part.DefaultLifeTest )
          {
            part.DefaultLifeTest = life2 == -1f ? 0 : life2;
            changes              += "Life Limit 2, ";
          }

          if ( (int) service1 != 0 && service1 != part.DefaultServiceLimit1 )
          {
            part.DefaultServiceLimit1 = service1 == -1f ? 0 : service1;
            changes                   += "Service Limit 1, ";
          }

          if ( (int) service2 != 0 && service2 != part.DefaultServiceLimit2 )
          {
            part.DefaultServiceLimit2 = service2 == -1f ? 0 : service2;
            changes                   += "Service Limit 2, ";
          }

          // Unlike creation, the type is only changed when the code is exactly A, P or S and
          // differs from the stored type.
          if ( parttype != "" )
            if ( ( parttype == "A" && part.PartType != Part.PARTTYPE.assembly ) ||
               ( parttype == "P" && part.PartType != Part.PARTTYPE.part ) ||
               ( parttype == "S" && part.PartType != Part.PARTTYPE.sundry ) )
            {
              part.PartType = parttype == "A"
                ? Part.PARTTYPE.assembly
                : ( parttype == "S" ? Part.PARTTYPE.sundry : Part.PARTTYPE.part );
              changes += "Part Type, ";
            }

          // Stock Limits
          if ( lowStock1 != 0 && lowStock1 != part.LowStock1 )
          {
            part.LowStock1 = ( lowStock1 == -1 ) ? 0 : lowStock1;
            changes        += "Low Stock 1, ";
          }

          if ( lowStock2 != 0 && lowStock2 != part.LowStock2 )
          {
            part.LowStock2 = ( lowStock2 == -1 ) ? 0 : lowStock2;
            changes        += "Low Stock 2, ";
          }

          if ( minStock != 0 && minStock != part.MinStock )
          {
            part.MinStock = ( minStock == -1 ) ? 0 : minStock;
            changes       += "Min Stock, ";
          }

          // UIIL is only compared when the column is present and the cell is not blank.
          if ( ColumnMappings.ContainsKey( "UIIL" ) && lvi.SubItems[ ColumnMappings[ "UIIL" ] ].Text.Trim() != "" && uiil != part.Uiil ) 
          {
            part.Uiil = uiil;
            changes += "UIIL Flag";
          }

          // Manufacturers, suppliers
          if ( manufacturer != "" )
          {
            var mf = Manufacturer.Get( manufacturer );
            if ( mf != null )
              part.ManufacturerID = mf.Id;
          }

          if ( supplier != "" )
          {
            var si = Supplier.Get( supplier );
            if ( si != null )
              part.SupplierID = si.Id;
          }

          // Update is called only when at least one compared field changed.
          if ( changes != "" )
          {
            part.Update();

            OnPartUpdated?.Invoke( part, changes );
          }
          else
            OnImportLineMessage?.Invoke($"Line {lineNo} skipped as Part did not need to be updated");
        }
        else
          OnImportLineMessage?.Invoke($"Line {lineNo} skipped as Part Existed but updating is disabled");
      }

      // The part is returned even when it was not updated, so DoImport still creates its
      // components and template entries.
      return part;
    }

    /// <summary>
    ///  Create a Component for a part 
    /// </summary>
    /// <param name="part"></param>
    /// <param name="lvi"></param>
    private void ImportCreateComponent( Part part, UltraListViewItem lvi, int lineNo )
    {
      // The tick count seeds temporary life codes. It is incremented after each use, so every
      // "XXX" component created in this call gets a different code.
      var tickdate = DateTime.Now.Ticks;
      if ( part == null )
      {
        OnImportLineMessage?.Invoke($"Line {lineNo} skipped when creating component as parent Part was not found");
        return;
      }

      var tempSwNumber = false;
      var numberOnly = false;

      var lifecode = lvi.SubItems[ ColumnMappings[ "LIFE CODE" ] ].Text;

      // A sundry with a blank life code gets the part's next generated code. Other parts with a
      // blank code are skipped below.
      if ( part.IsSundry && lifecode=="" ) 
        lifecode = LifeCode.GetNextLifeCode( part, false );

      if ( lifecode == "" )
      {
        OnImportLineMessage?.Invoke($"Line {lineNo} skipped when creating component as no life code was detected");
        return;
      }
      
      // Use temp lifecode for us
      if ( lifecode == "XXX" )
      {
        // The post-increment returns the current ticks and then advances tickdate for the next
        // temporary code.
        var ticks = tickdate++;
        lifecode = ticks.ToString();
        tempSwNumber = true;
      }
      else if ( lifecode == "###" )
      {
        // "###" asks for the part's next generated code. Each later component in the count also
        // takes the part's next code.
        lifecode = LifeCode.GetNextLifeCode( part, false );
        numberOnly = true;
      }

      // A sundry gets one component. Its COUNT is copied onto that component as a quantity in
      // CreateComponent, instead of creating several components.
      if ( part.IsSundry )
      {
        // Create the component
        CreateComponent( part, lvi, lifecode, tempSwNumber, lineNo );
        return;
      }

      var count = 1;
      // With COUNT 3, three components are created. If COUNT does not parse, TryParse leaves 0 and
      // none are created.
      if ( ColumnMappings.ContainsKey( "COUNT" ) && ( lvi.SubItems[ ColumnMappings[ "COUNT" ] ].Text != "" ) )
        int.TryParse( lvi.SubItems[ ColumnMappings[ "COUNT" ] ].Text, out count );

      for ( var n = 0; n < count; n++ )
      {
        // Create the component
        CreateComponent( part, lvi, lifecode, tempSwNumber, lineNo );

        // The next code depends on the placeholder used. "XXX" takes the next tick value, "###"
        // takes the part's next code, and an explicit code takes the code that follows it.
        if ( tempSwNumber )
        {
          var ticks = tickdate++;
          lifecode = ticks.ToString();
        }
        else if ( numberOnly )
          lifecode = LifeCode.GetNextLifeCode( part, false );
        else
          lifecode = LifeCode.GetNextLifeCode( lifecode, false );
      }
    }

    
    /// <summary>
    ///  Create a Component for a part - called from ImportCreateComponent
    /// </summary>
    
    private void CreateComponent( Part part, UltraListViewItem lvi, string lifecode, bool tempLifeCode, int lineNo )
    {
      var life1 = 0f;
      var life2 = 0f;

      // defaults before checking file
      var carriedForward = 0f;
      // Both service values start from the race-service setting, with 3000 used only when the
      // setting is not stored.
      var service1 = GlobalSettings.Instance.LifeCheckSettings.GetSetting( LifeCheckSettings.LifeCheckSetting.DefaultRaceService, 3000 );
      var service2 = GlobalSettings.Instance.LifeCheckSettings.GetSetting( LifeCheckSettings.LifeCheckSetting.DefaultRaceService, 3000 );
      var serviceRun = 0f;

      var life1Run = 0f;
      var life2Run = 0f;
      var weightedLimit = 0f;
      var weightedDistRun = 0f;

      var t1 = 0;
      var t2 = 0;
      var t3 = 0;
      var t4 = 0;

      var serviceTime = 0;
      var serviceTimeRun = 0;

      var dir = Component.Direction.NotSet;

      // The component is placed in CreateInLocation, the location passed to DoImport.
      var comp = new Component( part, CreateInLocation, "" )
      {
        PartId        = part.ID,
        LifeCode      = lifecode,
        TemporaryLifeCode = tempLifeCode
      };

      // An existing part number and life code pair is skipped with a message, so nothing is saved
      // for this row.
      if ( Component.Find( part.PartNumber, comp.LifeCode ) != null )
      {
        OnImportLineMessage?.Invoke($"Line {lineNo} skipped when creating component as life code '{lifecode}' already exists for part '{part.PartNumber}'");
        return;
      }

      // Distance This should be 0 in the import
      if ( ColumnMappings.ContainsKey( "START DISTANCE" ) )
        float.TryParse( lvi.SubItems[ ColumnMappings[ "START DISTANCE" ] ].Text, out carriedForward );

      // Distance-based service takes precedence. SERVICE TIME NEW is read only when SERVICE NEW
      // RACE is absent, and service1 is zeroed there so the time branch is used further down.
      if ( ColumnMappings.ContainsKey( "SERVICE NEW RACE" ) )
        float.TryParse( lvi.SubItems[ ColumnMappings[ "SERVICE NEW RACE" ] ].Text, out service1 );
      else if ( ColumnMappings.ContainsKey( "SERVICE TIME NEW" ) )
      {
        service1 = 0;
        int.TryParse( lvi.SubItems[ ColumnMappings[ "SERVICE TIME NEW" ] ].Text, out serviceTime );
      }
      // The same precedence applies to the amount run since the last service: distance first, then
      // time.
      if ( ColumnMappings.ContainsKey( "SERVICE SINCE LAST" ) )
        float.TryParse( lvi.SubItems[ ColumnMappings[ "SERVICE SINCE LAST" ] ].Text, out serviceRun );
      else if ( ColumnMappings.ContainsKey("SERVICE TIME SINCE LAST"))
        int.TryParse(lvi.SubItems[ColumnMappings["SERVICE TIME SINCE LAST"]].Text, out serviceTimeRun);

      if ( ColumnMappings.ContainsKey( "SERVICE NEW TEST" ) )
        float.TryParse( lvi.SubItems[ ColumnMappings[ "SERVICE NEW TEST" ] ].Text, out service2 );

      // This should always be zero in the Import
      if ( ColumnMappings.ContainsKey( "START TIME 1" ) )
        int.TryParse( lvi.SubItems[ ColumnMappings[ "START TIME 1" ] ].Text, out t1 );
      if ( ColumnMappings.ContainsKey( "START TIME 2" ) )
        int.TryParse( lvi.SubItems[ ColumnMappings[ "START TIME 2" ] ].Text, out t2 );

      // Handle lifed or not
      if ( part.Lifed )
      {
        if ( ColumnMappings.ContainsKey( "LIFE NEW RACE" ) )
          float.TryParse( lvi.SubItems[ ColumnMappings[ "LIFE NEW RACE" ] ].Text, out life1 );

        // A blank or zero race life falls back to the part's default limit. Parts created by this
        // import have had -1 already mapped to 0.
        if ( life1 == 0 )
          life1 = part.DefaultLifeLimit1;

        if ( ColumnMappings.ContainsKey( "LIFE NEW TEST" ) )
          float.TryParse( lvi.SubItems[ ColumnMappings[ "LIFE NEW TEST" ] ].Text, out life2 );

        if ( life2 == 0 )
          life2 = part.DefaultLifeTest;

        if ( ColumnMappings.ContainsKey( "WEIGHTED LIMIT" ) )
          float.TryParse( lvi.SubItems[ ColumnMappings[ "WEIGHTED LIMIT" ] ].Text, out weightedLimit );
        if ( ColumnMappings.ContainsKey( "WEIGHTED RUN" ) )
          float.TryParse( lvi.SubItems[ ColumnMappings[ "WEIGHTED RUN" ] ].Text, out weightedDistRun );

        if ( ColumnMappings.ContainsKey( "TIME 1 NEW" ) )
          int.TryParse( lvi.SubItems[ ColumnMappings[ "TIME 1 NEW" ] ].Text, out t3 );
        if ( ColumnMappings.ContainsKey( "TIME 2 NEW" ) )
          int.TryParse( lvi.SubItems[ ColumnMappings[ "TIME 2 NEW" ] ].Text, out t4 );
      }
      else
      {
        // Q Items need count brought across
        if ( ColumnMappings.ContainsKey( "COUNT" ) && part.PartType == Part.PARTTYPE.sundry )
        {
          int.TryParse( lvi.SubItems[ ColumnMappings[ "COUNT" ] ].Text, out var count );
          comp.Count = count;
        }
      }

      comp.LifeLimit1New          = life1;
      comp.LifeLimit2New          = life2;
      comp.LifeWeightedLimit      = weightedLimit;
      // A weighted distance that truncates to 0 falls back to the start distance. For example,
      // WEIGHTED RUN blank with START DISTANCE 1200 gives 1200.
      comp.WeightedDistanceRun    = (int)weightedDistRun == 0 ? carriedForward : weightedDistRun;

      comp.Duration1New           = t3;
      comp.Duration2New           = t4;
      comp.Duration1Run           = t1;
      comp.Duration2Run           = t2;

      comp.LifeCarriedForward     = carriedForward;

      if ( ColumnMappings.ContainsKey( "ISSUE NUMBER" ) )
        comp.IssueNumber = lvi.SubItems[ ColumnMappings[ "ISSUE NUMBER" ] ].Text;
      if ( ColumnMappings.ContainsKey( "BATCH NUMBER" ) )
        comp.BatchNumber = lvi.SubItems[ ColumnMappings[ "BATCH NUMBER" ] ].Text;

      // A COST cell that does not parse leaves the component's cost as it is. The part's cost is
      // copied only when the file has no COST column.
      if ( ColumnMappings.ContainsKey( "COST" ) )
      {
        if ( decimal.TryParse( lvi.SubItems[ ColumnMappings[ "COST" ] ].Text, out var newcost ) )
          comp.Cost = newcost;
      }
      else
        comp.Cost = part.Cost;

      if ( ColumnMappings.ContainsKey( "EXPIRATION DATE" ) )
      {
        if ( DateTime.TryParse( lvi.SubItems[ ColumnMappings[ "EXPIRATION DATE" ] ].Text.Trim(), out var expiryDate ) )
        {
          comp.ExpiryDate = expiryDate;
          
          // A valid date on any component marks the part itself as expiring, if it was not
          // already.
          if ( !part.PartExpires )
            part.SetPartExpires( true );
        }
      }

      // Try and Find Parent
      if ( ColumnMappings.ContainsKey( "PARENT PART NUMBER" ) && ColumnMappings.ContainsKey( "PARENT LIFE CODE" ) )
      {
        var parentpart = lvi.SubItems[ ColumnMappings[ "PARENT PART NUMBER" ] ].Text.Trim();
        var parentlc = lvi.SubItems[ ColumnMappings[ "PARENT LIFE CODE" ] ].Text.Trim();
        if ( parentpart != "" && parentlc != "" )
        {
          var parent = Component.Find( parentpart, parentlc );
          if ( parent == null )
            OnImportLineMessage?.Invoke($" *** CANNOT SET PARENT COMPONENT FOR COMPONENT [{part.PartNumber}] LIFE CODE [{lifecode}] - THE PARENT DID NOT EXIST" );
          else if ( parent.LocationId != comp.LocationId )
            OnImportLineMessage?.Invoke("*** CANNOT SET PARENT COMPONENT FOR COMPONENT [" + part.PartNumber +
                                        "] LIFE CODE [" + lifecode +
                                        "] - THE PARENT COMPONENT IS IN A DIFFERENT LOCATION" );
          else
            comp.ParentId = parent.Id;
        }
      }

      // Try and find Parent based on Level
      if ( ColumnMappings.ContainsKey( "BOM LEVEL" ) )
      {
        // int.Parse throws on a blank or non-numeric level. ValidateImport is where such rows are
        // reported beforehand.
        var thisLevel = int.Parse( lvi.SubItems[ ColumnMappings[ "BOM LEVEL" ] ].Text.Trim() );
        // A level more than one above the deepest known level is treated as a new top-level item.
        if ( thisLevel > _listLevelParents.Count )
          thisLevel = 0;

        var lastLevel = _listLevelParents.Count - 1; // Last Item in List of "up the tree" parents

        // Going back up the tree drops the entries at this level and below. For example, with
        // levels 0,1,2 stored and a row at level 1, indices 2 and 1 are removed, leaving only the
        // level 0 entry.
        if ( thisLevel < lastLevel )
        {
          // remove items later in the list
          for ( var n = _listLevelParents.Count - 1; n >= thisLevel; n-- )
            _listLevelParents.RemoveAt( n );

          lastLevel = _listLevelParents.Count - 1;
        }

        // The component becomes the latest item at its level, either appended as a new deepest
        // level or replacing the previous item at the last level.
        if ( thisLevel > lastLevel )
          _listLevelParents.Add( comp );
        else if ( thisLevel == lastLevel )
          _listLevelParents[ lastLevel ] = comp;

        // The parent is the latest component one level up. The stored object's Id is read on a
        // later row, after comp.Add below has run for it.
        if ( thisLevel != 0 )
        {
          var parent = _listLevelParents[ thisLevel - 1 ];
          comp.ParentId = parent.Id;

          // make sure Part is set as assembly
          if ( parent.PartType != Part.PARTTYPE.assembly )
          {
            // A component that gets a child forces its part to be an assembly, and saves that part
            // at once.
            parent.Part.PartType = Part.PARTTYPE.assembly;
            parent.Part.Update();
            parent.ClearCache();
          }
        }
      }

      // Direction is only read for directional parts. An unknown direction string gives
      // BadDirection and is ignored.
      if ( part.Directional && ColumnMappings.ContainsKey( "DIRECTION" ) )
      {
        var s = lvi.SubItems[ ColumnMappings[ "DIRECTION" ] ].Text.Trim();

        if ( !string.IsNullOrEmpty( s ) )
        {
          dir = Component.DirectionFromString( s );
          if ( dir != Component.Direction.BadDirection )
            // calculate current direction, but do not store st this pint
            comp.SetCurrentDirection( dir, null, DistanceUnits );
        }
      }

      if ( ColumnMappings.ContainsKey( "TEAM" ) )
      {
        var s = lvi.SubItems[ ColumnMappings[ "TEAM" ] ].Text.Trim();
        if ( !string.IsNullOrEmpty( s ) )
        {
          // A team or status name that is not found leaves the field unset without any message.
          var team = Team.GetDetails( s );
          if ( team != null )
            comp.TeamId = team.Id;
        }
      }

      if ( ColumnMappings.ContainsKey( "STATUS" ) )
      {
        var s = lvi.SubItems[ ColumnMappings[ "STATUS" ] ].Text.Trim();
        if ( !string.IsNullOrEmpty( s ) )
        {
          var status = ComponentStatus.Find( s );
          if ( status != null )
            comp.Status = status.Id;
        }
      }
      
      // The component is saved here, before the notes, the service check and other checks, and the
      // extension values, all of which use comp.Id.
      comp.Add( null, true );

      // ComponentsCreated is counted here, after the save. A row skipped earlier in this method is
      // not counted.
      ComponentsCreated++;

      if ( ColumnMappings.ContainsKey( "NOTES" ) )
      {
        var note = lvi.SubItems[ ColumnMappings[ "NOTES" ] ].Text.Trim();
        if ( note != "" )
        {
          var n = new Note( comp.Id, Note.OWNER.component ) { Text = note };
          n.Add( false, false );
        }
      }

      OnImportLineMessage?.Invoke("*** Component for Part [" + part.PartNumber + "] Life Code [" + lifecode +
                                  "] CREATED");
      // The life figures are logged only for lifed parts, read back from the component after it
      // was saved.
      if ( part.Lifed )
      {
        OnImportLineMessage?.Invoke($"    Life New RACE - {comp.LifeLimit1New} Life New TEST - {comp.LifeLimit2New}");
        OnImportLineMessage?.Invoke($"    Distance Run  - {carriedForward}");
        OnImportLineMessage?.Invoke($"    Life Left RACE - {comp.LifeLeft}  Life Left TEST - {comp.LifeTestLeft}");
      }
      else
        OnImportLineMessage?.Invoke("    Component was not lifed");

      // Handle the Service Line
      if ( (int) service1 != 0 )
      {
        // An existing Service value on the component is reused rather than a second one being
        // created.
        var service = comp.GetCheckValue( "Service" );
        if ( service == null )
          service = new CheckValue( _checkNames.Find( "Service" ).Id, comp.Id );

        service.LifeNew = service1;

        // The test limit is only set when it is non-zero. Otherwise the check value keeps its own
        // TestNew.
        if ( (int) service2 != 0 )
          service.TestNew = service2;

        service.DistanceRun = serviceRun;

        service.Update();
      }
      else if ( serviceTime != 0 )
      {
        var service = comp.GetCheckValue( "Service" );
        if ( service == null )
          service = new CheckValue( _checkNames.Find( "Service" ).Id, comp.Id );

        service.DurationRaceNew = serviceTime;
        service.DurationRun = serviceTimeRun;

        service.Update();
      }
      
      // Create any checks
      foreach ( var check in _checkNames )
      {
        // Check names are upper-cased to match the upper-cased headings, for example
        // "CHECK>GEARBOX>NEW RACE".
        var checkName = check.Name.ToUpper();

        var s = "CHECK>" + checkName + ">NEW RACE";

        // A check is written only when its NEW RACE cell parses to a value that truncates to
        // something other than zero.
        if ( ColumnMappings.ContainsKey( s ) &&
             float.TryParse( lvi.SubItems[ ColumnMappings[ s ] ].Text, out var lifeNewRace ) && (int) lifeNewRace != 0 )
        {
          s = "CHECK>" + checkName + ">NEW TEST";
          float lifeNewTest;
          // When there is no NEW TEST column, the test limit equals the race limit. A column that
          // is present but blank gives 0, which leaves TestNew unset.
          if ( ColumnMappings.ContainsKey( s ) )
            float.TryParse( lvi.SubItems[ ColumnMappings[ s ] ].Text, out lifeNewTest );
          else
            lifeNewTest = lifeNewRace;

          s = "CHECK>" + checkName + ">SINCE LAST";
          float dist;
          if ( ColumnMappings.ContainsKey( s ) )
            float.TryParse( lvi.SubItems[ ColumnMappings[ s ] ].Text, out dist );
          else
            dist = 0;
          
          // Create the check

          var cv = comp.GetCheckValue( check.Name );
          if ( cv == null )
            cv = new CheckValue( check.Id, comp.Id );
          if ( (int) lifeNewRace != 0 )
            cv.LifeNew = lifeNewRace;
          if ( (int) lifeNewTest != 0 )
            cv.TestNew = lifeNewTest;
          cv.DistanceRun = dist;

          cv.Update();

          OnImportLineMessage?.Invoke($"    Check {check.Name} Added for Component New RACE - {cv.LifeNew}   New TEST - {cv.TestLeft}  Since Last {cv.DistanceRun}");
        }
      }

      // Extend
      foreach ( var ext in _componentExtensions )
      {
        var extensionName = ext.Name.ToUpper();

        // An extension column is named "CE>" followed by the upper-cased extension name. Its raw
        // cell text is stored, even when blank.
        var extCol = "CE>" + extensionName;

        if ( ColumnMappings.ContainsKey( extCol ) )
        {
          var val = lvi.SubItems[ ColumnMappings[ extCol ] ].Text;
          var ceValue = new ComponentExtensionValue( ext.Id, comp.Id, val );
          ceValue.Add();
        }
      }
    }


    /// <summary>
    ///  Create a Build Template Part for a part
    /// </summary>
    private void ImportCreateTemplatePart(BuildTemplate template, Part part, UltraListViewItem lvi)
    {
      // int.Parse throws when the level is blank or not a number, so BOM LEVEL must be filled on
      // every row used for a template.
      var thisLevel = int.Parse(lvi.SubItems[ColumnMappings["BOM LEVEL"]].Text.Trim());

      var count = 1;
      // COUNT gives how many identical template entries to save. A cell that does not parse gives
      // 0 and saves none.
      if (ColumnMappings.ContainsKey("COUNT") && (lvi.SubItems[ColumnMappings["COUNT"]].Text != ""))
        int.TryParse(lvi.SubItems[ColumnMappings["COUNT"]].Text, out count);

      // A level beyond the known depth restarts at level 0, as in CreateComponent.
      if (thisLevel > _listTemplateParents.Count)
        thisLevel = 0;

      // Create Build Template Item entry

      var templatePart = new BuildTemplatePart {BuildTemplateId = template.Id, PartId = part.ID};

      // add to Tree if necessary

      var lastLevel = _listTemplateParents.Count - 1; // Last Item in List of "up the tree" parents

      // This trims the list the same way as _listLevelParents, so the entry at index thisLevel - 1
      // is the latest one a level above.
      if (thisLevel < lastLevel)
      {
        // remove items later in the list
        for ( var n = _listTemplateParents.Count - 1; n >= thisLevel; n-- )
          _listTemplateParents.RemoveAt( n );

        lastLevel = _listTemplateParents.Count - 1;
      }

      if (thisLevel > lastLevel)
        _listTemplateParents.Add(templatePart);
      else if (thisLevel == lastLevel)
        _listTemplateParents[lastLevel] = templatePart;

      if (thisLevel != 0)
      {
        // The parent's Id is the one left by its last Add, so with a COUNT above 1 children attach
        // to the last copy saved.
        var parent = _listTemplateParents[thisLevel - 1];
        templatePart.ParentId = parent.Id;
      }

      // save 
      for (var n = 0; n < count; n++)
      {
        // Resetting Id before each Add saves a new row every time, so the one object produces
        // count entries.
        templatePart.Id = 0;
        templatePart.Add();
      }
    }


    /// <summary>
    ///  Process the column headings
    /// </summary>
    /// <param name="fields"></param>
    /// <param name="invalidHeadings"></param>
    /// <returns></returns>
    private bool ProcessColumnHeadings( string[] fields , out List<string> invalidHeadings )
    {
      // On failure the list holds a single message for the caller to return. On success it holds
      // any unknown or repeated headings.
      invalidHeadings = new List<string>();

      // The first heading must be PART NUMBER, in any case, because that field becomes the key of
      // each ListView item.
      if ( fields.Length == 0 || fields[ 0 ].Trim().ToUpper() != ImportColumnHeadings[ 0 ] )
      {
        invalidHeadings.Add( "'" + ImportColumnHeadings[ 0 ] + "' MUST be the first column!!!" );
        return false;
      }

      for ( var n = 1; n < fields.Length; n++ )
      {
        var originalColName = fields[ n ].Trim();
        var upcname = originalColName.ToUpper();

        // Blank headings get no mapping and no ListView column.
        if ( !string.IsNullOrEmpty( upcname ) )
        {
          // first look up column mappings with case forced to upper 

          if ( !ImportColumnHeadings.Contains( upcname ) &&
               !upcname.StartsWith( "CHECK>" ) &&
               !upcname.StartsWith( "CE>" ) )
            invalidHeadings.Add( upcname );

          if ( ColumnMappings.ContainsKey( upcname ) )
            invalidHeadings.Add( upcname + " (DUPLICATED" );

          // The index is shifted down by one because the first field is the item key and not a
          // sub-item. For example, in "PART NUMBER,DESCRIPTION,LIFE CODE", DESCRIPTION maps to 0
          // and LIFE CODE to 1.
          ColumnMappings.Add( upcname , n - 1 );

          // Every other mapped heading gets a ListView column with the upper-cased heading as both
          // key and caption.
          if ( upcname != ImportColumnHeadings[ 0 ] )
          {
            var lvisc = new UltraListViewSubItemColumn { Key = upcname , Text = upcname };
            ListView.SubItemColumns.Add( lvisc );
          }
        }
      }

      return true;
    }

    /// <summary>
    /// CHECK&gt; names must have exactly three parts, and the last part is compared without regard
    /// to case. CE&gt; names must have exactly two parts. Any other name must match the list
    /// exactly, including case.
    /// </summary>
    public static bool IsValidImportColumnName( string columnname )
    {
      // TEST and SINCE LAST can be. LIFE NEW TEST and LIFE SINCE LAST
      if ( columnname.StartsWith( "CHECK>" ) )
      {
        var split = columnname.Split( '>' );
        if (split.Length != 3 )
          return false;

        split[ 2 ] = split[ 2 ].ToUpper();

        return ( split[ 2 ] == "NEW RACE" ) || ( split[ 2 ] == "NEW TEST" ) || ( split[ 2 ] == "SINCE LAST" );
      }

      if ( columnname.StartsWith( "CE>" ) )
        return columnname.Split( '>' ).Length == 2;

      return ImportColumnHeadings.Contains( columnname );
    }

    private bool AddLineToListView( string[] fields )
    {
      // Create a listview item from the supplied fields

      var key = fields[ 0 ];
      // Rows with an empty first field are dropped without any message.
      if ( key != "" )
      {
        // The array is sized to hold the fields.Length-1 entries written into it. This depends on
        // every data line having the header's column count.
        var cols = new UltraListViewSubItem[ fields.Length - 1 ]; // Partnumber is the key
        for ( var n = 1; n < fields.Length; n++ )
          cols[ n - 1 ] = new UltraListViewSubItem { Value = fields[ n ] };

        // The part number becomes the item's text, which is what later steps read as lvi.Text.
        var lvi = new UltraListViewItem( key, cols );
        ListView.Items.Add( lvi );
      }

      return true;
    }

    public delegate void ComponentCreated( Component component );

    public delegate void PartCreated( Part part );

    /// <summary>
    /// The description is the comma-separated list of changed fields, for example "Description, Low
    /// Stock 1, ".
    /// </summary>
    public delegate void PartUpdated( Part part, string description );
    public delegate void ImportLineProcessed();

    public delegate void ImportLineMessage( string msg );
  }
}
