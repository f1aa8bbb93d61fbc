/*
 * Imports parts and their components from a CSV file in two stages. ValidateImportFileHeadings
 * reads the file, maps each heading to a sub-item index in ColumnMappings and loads every data row
 * into the list view; ValidateImport and DoImport then read rows back from that list view, not
 * from the file. For each row, DoImport finds or creates a Part, then may create Components for it
 * and rows in a build template, and reports progress through the events. ColumnMappings, the two
 * level-parent lists and the check and extension lists are instance state shared by every row. The
 * heading check must run first, because an empty ColumnMappings makes every optional column read
 * as absent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSpellChecker;
using System.Windows.Forms;
using CALDARIO.Common;
#pragma warning disable CS1591
namespace CALDARIO.LifeCheck
{
    public class PartImporter
    {
        #region Class Variables
        /// <summary>
        /// Known headings. ProcessColumnHeadings requires entry 0 to be the first field of the
        /// header row and accepts the rest in any order, along with any heading that starts with
        /// CHECK&gt; or CE&gt;. The part number becomes the list item's text rather than a
        /// sub-item, so every other heading maps to its field index minus one.
        /// </summary>
        public static readonly List<string> ImportColumnHeadings = new List<string> 
            {
                "PART NUMBER"                   /* Required in this position */,
                "MANUFACTURER NUMBER",
                "DESCRIPTION",
                "LOW STOCK 1",
                "LOW STOCK 2",
                "MIN STOCK",
                "LIFED",
                "SINGLEUSE",
                "DIRECTIONAL",
                "TYPE",
                "DIRECTION",
                "UIIL",
                "EXCLUDE",
                "SUPPLIER",
                "MANUFACTURER",
                "LIFE CODE",
                "START DISTANCE",
                "LIFE NEW RACE",
                "LIFE NEW TEST",
                "SERVICE NEW RACE",
                "SERVICE NEW TEST",
                "SERVICE SINCE LAST",
                "ISSUE NUMBER",
                "BATCH NUMBER",
                "COUNT",
                "PARENT PART NUMBER",
                "PARENT LIFE CODE",
                "BOM LEVEL",
                "WEIGHTED LIMIT",
                "WEIGHTED RUN",
                "NOTES",
                "EXPIRATION DATE",
                "COST",
                "START TIME 1",
                "START TIME 2",
                "TIME 1 NEW",
                "TIME 2 NEW",
                "SERVICE TIME NEW",
                "SERVICE TIME SINCE LAST",
                "TEAM",
                "STATUS",
            };
        /// <summary>
        /// Callback signatures for the events below. The PartUpdated description is the
        /// comma-separated list of changed fields that ImportCreatePart builds.
        /// </summary>
        public delegate void PartCreated(Part part);
        public delegate void PartUpdated(Part part, string description);
        public delegate void ComponentCreated(Component component);
        public delegate void ImportLineMessage(string msg);
         public delegate void ImportLineProcessed();

        /// <summary>
        /// Raised after a new part has been saved with Add, so the part passed to handlers already
        /// exists in storage.
        /// </summary>
        public event PartCreated OnPartCreated;
        /// <summary>
        /// Raised only when at least one field differed from the file and Update has run; unchanged
        /// parts produce a line message instead.
        /// </summary>
        public event PartUpdated OnPartUpdated;
        public event ComponentCreated OnComponentCreated;
        /// <summary>
        /// Raised once for each list-view row that DoImport handles, whether or not anything was
        /// created; rows skipped through EXCLUDE do not raise it.
        /// </summary>
        public event ImportLineProcessed OnImportLineProcessed;
        /// <summary>
        /// Carries progress text: skips, created components, their life figures and the final
        /// totals.
        /// </summary>
        public event ImportLineMessage OnImportLineMessage;

        public string FileName { get; set; }
        public UltraListView ListView { get; set; }              // Import File is Loaded Into Form Components->Listview 
        /// <summary>
        /// Passed to SetCurrentDirection when a directional component gets an initial direction.
        /// </summary>
        public String DistanceUnits { get; set; }
        /// <summary>
        /// DoImport overwrites this and the next two properties from its arguments, so values set
        /// beforehand are replaced.
        /// </summary>
        public bool CreateNewParts { get; set; }                        // Create New Part if it doesn't exist
        public bool UpdateExistingParts { get; set; }                   // Update Existing If It Exists
        /// <summary>
        /// The location given to every new Component. A parent named by PARENT PART NUMBER and
        /// PARENT LIFE CODE must share it.
        /// </summary>
        public Location CreateInLocation { get; set; }                  // Create New Parts  In Existing Location
        // ------------------------------------------
        // ALL PROPERTIES BELOW ARE RESULTANTS
        // ------------------------------------------
        public int PartsCreated { get; private set; }
        /// <summary>
        /// Both counters are zeroed at the start of DoImport. ComponentsCreated counts each saved
        /// component, so a row with COUNT 3 adds three.
        /// </summary>
        public int ComponentsCreated { get; private set; }

        #region variables
        /// <summary>
        /// Upper-cased heading to sub-item index. For a header "PART NUMBER,DESCRIPTION,LIFE CODE",
        /// DESCRIPTION maps to 0 and LIFE CODE to 1. ProcessColumnHeadings fills it once and
        /// nothing here clears it.
        /// </summary>
        public readonly Dictionary<string, int> ColumnMappings = new Dictionary<string, int>();

        /// <summary>
        /// Index n holds the most recent component seen at BOM level n; a component at level n
        /// takes the entry at n - 1 as its parent. It is not cleared between rows or between
        /// DoImport calls.
        /// </summary>
        readonly List<Component> _listLevelParents = new List<Component>();           // For taking records in the correct order
        /// <summary>
        /// The same level stack as _listLevelParents, holding build template parts instead of
        /// components.
        /// </summary>
        readonly List<BuildTemplatePart> _listTemplateParents = new List<BuildTemplatePart>();     // For Auto Creating Build Templates
        /// <summary>
        /// Loaded at the start of DoImport and read for every component CreateComponent makes, so
        /// CreateComponent depends on DoImport having run first.
        /// </summary>
        CheckNameList _checkNames;
        ComponentExtensionList _componentExtensions;
        #endregion
        #endregion
        #region CONSTRUCTORS
        /// <summary>
        /// Only stores its arguments; nothing is read until ValidateImportFileHeadings is called.
        /// </summary>
        public PartImporter(string filename, UltraListView lv)
        {
            FileName = filename;
            ListView = lv;
        }
        #endregion
        #region Public Methods

        // VALIDATES THE IMPORT FILE COLUMN HEADINGS AND LOADS THE FILE INTO THE LISTVIEW
        public string ValidateImportFileHeadings(bool offline = false)
        {
            // Serves as both flag and expected width: -1 until the header row is accepted, then
            // the header's field count, which every later row must match.
            var headingCheckDone = -1;
            var lineno = 0;
          
            try
            {
                // The using block disposes the reader on every path, including the early returns
                // inside the loop.
                using (var csv = new CSVReader(FileName))
                {
                    string[] fields;
                   
                    while ((fields = csv.GetCSVLine()) != null)
                    {
                        lineno++;
                        if (headingCheckDone == -1)
                        {
                            List<string> invalidHeadings;
                            // A false result means the first field was not PART NUMBER; the only
                            // entry in invalidHeadings is then the message that gets returned.
                            if (!ProcessColumnHeadings(fields, out invalidHeadings)) return invalidHeadings[0];
                            // Unknown headings are only a warning. Offline mode accepts them
                            // silently; otherwise the user must choose Yes, and the default button
                            // is No.
                            if (invalidHeadings.Count > 0 && !offline)
                                if (MessageBox.Show("The Import file contains the following un-recognised column(s)\n\n" +
                                                     string.Join(", ", invalidHeadings) +
                                                     "\n\nDo you want to ignore these and continue?", "Un-recognised Columns", 
                                                     MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                                    return "Unrecognised Column Heading(s)";

                            // Counts blank heading fields too, so each data row must have exactly
                            // as many fields as the header, blank headings included.
                            headingCheckDone = fields.Length;
                        }
                        else
                        {
                         
                            if (headingCheckDone != fields.Length)
                                return string.Format("Line {0} has {1} columns and is invalid as previous lines have had {2} columns - import aborted", lineno, fields.Length, headingCheckDone);
                            // Rows whose first field is blank are dropped inside AddLineToListView
                            // without any message.
                            AddLineToListView(fields);
                           
                        }
                    }
                         
                }
            }
            catch (Exception e)
            {
                // Any exception raised while parsing, mapping headings or filling the list view
                // becomes the returned message; lineno gives how many lines had been read.
                return string.Format( "An exception occurred while reading {0} lines from the import file.  The error was {1} - import aborted", lineno, e.Message);
            }
           // An empty string means success; every failure path returns non-empty text.
           return string.Empty;
        }
        // DOES THE ACTUAL IMPORT CHECK
        public void ValidateImport(List<string >errors, bool ignoreDuplicateLifecodes, out int duplicateLifecodes)
        {
            // Part number and life code pairs already claimed by earlier rows of this file,
            // including successors generated by COUNT. Consulted only for parts not yet in the
            // database.
            List<Component> duplicates = new List<Component>();
            // Counted whether or not errors are recorded, so the caller learns how many codes
            // would collide even when ignoreDuplicateLifecodes is true.
            duplicateLifecodes = 0;
            // Need to get all parts into memory because of the Find() method
            PartList parts = PartList.GetAll(false, 0, null, false, FindEventArgs.FINDBY.partnumber, string.Empty, null, 0, 0, false);

            // Get all the column offsets at once so we don't use the dictionary much
            int lifecodeCol = -1;
            // -1 marks an absent column, and each check below is skipped when its column is -1.
            int bomLevelCol = -1;
            int partTypeCol = -1;
            int countCol = -1;
            int excludeCol = -1;
            if (ColumnMappings.ContainsKey("LIFE CODE")) lifecodeCol = ColumnMappings["LIFE CODE"];
            if (ColumnMappings.ContainsKey("BOM LEVEL")) bomLevelCol = ColumnMappings["BOM LEVEL"];
            if (ColumnMappings.ContainsKey("TYPE")) partTypeCol = ColumnMappings["TYPE"];
            if (ColumnMappings.ContainsKey("COUNT")) countCol = ColumnMappings["COUNT"];
            if (ColumnMappings.ContainsKey("EXCLUDE")) excludeCol = ColumnMappings["EXCLUDE"];

            // Starting at -1 means the first row must be level 0, because any level above
            // lastBomLevel + 1 = 0 is rejected.
            int lastBomLevel = -1;
            int nItems = ListView.Items.Count;
            for (var i = 0; i < nItems; i++)
            {
                UltraListViewItem lvi = ListView.Items[i];
                // Any non-blank EXCLUDE cell skips every check for the row, matching the rows that
                // DoImport skips.
                if (excludeCol != -1 && lvi.SubItems[excludeCol].Text != "") continue;
                var partNumber = lvi.Text.Trim();

                // Searches the list loaded above; null means the row would create a new part.
                Part part = parts.Find(partNumber);
                if (lifecodeCol != -1)
                {
                    string lifecode = lvi.SubItems[lifecodeCol].Text;
                    // Blank, XXX and ### codes are not checked, because ImportCreateComponent
                    // generates those codes while importing.
                    if (lifecode != "" && lifecode != "XXX" && lifecode != "###")
                    {
                        // Defaults to one copy. A COUNT cell that fails to parse is written as 0
                        // by TryParse, so no codes are checked for that row.
                        int scrapcode = 1;
                        if (countCol != -1 && lvi.SubItems[countCol].Text != "")
                            int.TryParse(lvi.SubItems[countCol].Text, out scrapcode);
                        // Each copy checks the next code in sequence, as ImportCreateComponent
                        // will: a row with code C and COUNT 3 checks C, its successor and that
                        // code's successor.
                        for (int j = 0; j < scrapcode; j++)
                        {
                            // A new part can only clash with earlier rows of the file. An existing
                            // part is checked against its stored components only.
                            if (part == null)
                            {
                                if (duplicates.FirstOrDefault(c => c.PartNumber == partNumber && c.LifeCode == lifecode) != null)
                                {
                                    if (!ignoreDuplicateLifecodes)
                                        errors.Add(string.Format("Part '{0}' Life Code '{1}' Import Line {2}, Already in Import File", partNumber, lifecode, i + 1));
                                    duplicateLifecodes++;
                                }
                            }
                            else
                            {
                                if (part.Components.FindByLifeCode(lifecode) != null)
                                {
                                    if (!ignoreDuplicateLifecodes)
                                        errors.Add(string.Format("Part '{0}' Life Code '{1}' Import Line {2}, Already Exists", partNumber, lifecode, i + 1));
                                    duplicateLifecodes++;
                                }
                            }
                            // Added in both branches, so later rows for the same new part see this
                            // code as taken.
                            duplicates.Add(new Component
                            {
                                PartNumber = partNumber,
                                LifeCode = lifecode
                            });
                            lifecode = LifeCode.GetNextLifeCode(lifecode, false);
                        }
                    }
                }
                // If importing new parts then check part type
                if (partTypeCol != -1)
                {
                    var type = lvi.SubItems[partTypeCol].Text;
                    // Compared without trimming or case change, so a blank cell or a lower-case
                    // letter is reported.
                    if (type != "A" && type != "P" && type != "S")
                    {
                        var msg = "Invalid Part Type [" + type + "] at Import Line " + (i + 1) + " PART NUMBER " + partNumber;
                        errors.Add(msg);
                    }
                }

                if (bomLevelCol != -1)
                {
                    var level = lvi.SubItems[bomLevelCol].Text;
                    int lev;
                    // Each row may rise by at most one level but may drop to any level. For
                    // example, 0,1,2,1,0 passes, while 0,2 fails at the second row because 2 > 0 +
                    // 1.
                    if (!int.TryParse(level, out lev) || lev < 0 || lev > lastBomLevel + 1)
                    {
                        var msg = string.Format("Invalid or non-contiguous BOM Level [{0}] at Import Line {1}", lev, i + 1);
                        errors.Add(msg);
                    }
                    // The next row is judged against this value even when this row failed; a cell
                    // that does not parse leaves lev at 0.
                    lastBomLevel = lev;
                }
            }
        }

        public void DoImport(BuildTemplate chassisTemplate, bool createNewParts, bool updateExistingParts, Location intoLocation, string distanceUnits)
        {
                // Copied into the properties because ImportCreatePart and CreateComponent read
                // them from there rather than taking parameters.
                CreateNewParts = createNewParts;
                UpdateExistingParts = updateExistingParts;
                CreateInLocation = intoLocation;
                DistanceUnits = distanceUnits;

                ComponentsCreated = PartsCreated = 0;
                // Loaded once per import and read for every component, for the service check and
                // for the CHECK> and CE> columns.
                _checkNames = CheckNameList.GetAll();
                _componentExtensions = ComponentExtensionList.GetAll();

                var nlines = ListView.Items.Count;
                for (int i = 0; i < nlines; i++)
                {
                    UltraListViewItem lvi = ListView.Items[i];
                    // Line numbers in DoImport messages are the zero-based row index i, whereas
                    // ValidateImport reports i + 1.
                    if (ColumnMappings.ContainsKey("EXCLUDE") &&
                        lvi.SubItems[ColumnMappings["EXCLUDE"]].Text != "")
                    {
                        OnImportLineMessage?.Invoke(string.Format("Line {0} skipped as excluded", i));
                        continue;
                    }
                    // Null only when the part did not exist and creation is off. An existing part
                    // comes back even when updating is disabled, so components are still made for
                    // it.
                    var part = ImportCreatePart(lvi, i);
                    if (part != null)
                    {
                        // Components are made only when the file has a LIFE CODE column; otherwise
                        // the import touches parts alone.
                        if (ColumnMappings.ContainsKey("LIFE CODE"))
                        {
                            ImportCreateComponent(part, lvi, i);
                        }
                        // ImportCreateTemplatePart reads BOM LEVEL without checking for it, so a
                        // chassis template needs that column and a numeric level on every imported
                        // row.
                        if (chassisTemplate != null)
                        {
                            ImportCreateTemplatePart(chassisTemplate, part, lvi);
                        }
                    }
                   
                    OnImportLineProcessed?.Invoke();
                }

                OnImportLineMessage?.Invoke(string.Format("Import Completed, {0} Parts were Created, {1} Components were Created", PartsCreated, ComponentsCreated));
        }


        /// <summary>
        /// Reads the part-level columns of one row, then either creates a Part, updates the changed
        /// fields of an existing one, or only reports a skip. Returns the found or created part, or
        /// null when it did not exist and creation is off.
        /// </summary>
        private Part ImportCreatePart(UltraListViewItem lvi, int lineNo)
        {
            // A limit left at 0 is not given: a new part keeps the default that its constructor
            // reads from the settings, and an existing part keeps its own.
            var lifelimit1New = 0f;
            var lifelimit2New = 0f;
            var servicelimit1New = 0f;
            var servicelimit2New = 0f;
            var description = "";
            var supplier = "";
            var manufacturerNumber = "";
            var manufacturer = "";
            
            var lifed = false;
            var singleUse = false;
            var directional = false;
            var partType = "";
            // In the stock fields and the limits, 0 means "not given" and -1 means "set to zero".
            // A LOW STOCK 1 cell of -1 stores 0, while a blank or 0 cell leaves the value alone.
            var lowStock1 = 0;
            var lowStock2 = 0;
            var minStock = 0;
            var uiil = false;
            // Any non-blank expiry text marks a new part as expiring, even text that later fails
            // to parse as a date in CreateComponent.
            var hasExpr = false;
            var partNumber = lvi.Text.Trim();
            decimal cost = 0;

            if (ColumnMappings.ContainsKey("LIFE NEW RACE"))
            {
                // TryParse writes 0 on a blank or bad cell, and 0 means "not given".
                float.TryParse(lvi.SubItems[ColumnMappings["LIFE NEW RACE"]].Text, out lifelimit1New);
                if (lifelimit1New > 0)
                    lifed = true;
            }

            if (ColumnMappings.ContainsKey("LIFE NEW TEST"))
                float.TryParse(lvi.SubItems[ColumnMappings["LIFE NEW TEST"]].Text,
                    out lifelimit2New);

            if (ColumnMappings.ContainsKey("SERVICE NEW RACE"))
            {
                float.TryParse(lvi.SubItems[ColumnMappings["SERVICE NEW RACE"]].Text,
                    out servicelimit1New);
            }

            if (ColumnMappings.ContainsKey("SERVICE NEW TEST"))
                float.TryParse(lvi.SubItems[ColumnMappings["SERVICE NEW TEST"]].Text,
                    out servicelimit2New);

            if (ColumnMappings.ContainsKey("MANUFACTURER NUMBER"))
                manufacturerNumber = lvi.SubItems[ColumnMappings["MANUFACTURER NUMBER"]].Text.Trim();

            if (ColumnMappings.ContainsKey("MANUFACTURER"))
                manufacturer = lvi.SubItems[ColumnMappings["MANUFACTURER"]].Text.Trim();

            if (ColumnMappings.ContainsKey("SUPPLIER"))
                supplier = lvi.SubItems[ColumnMappings["SUPPLIER"]].Text.Trim();

            if (ColumnMappings.ContainsKey("DESCRIPTION"))
                description = lvi.SubItems[ColumnMappings["DESCRIPTION"]].Text.Trim();

            // A LIFED column overrides the flag set from LIFE NEW RACE, so a positive limit with a
            // blank LIFED cell gives a non-lifed part.
            if (ColumnMappings.ContainsKey("LIFED"))
                lifed = lvi.SubItems[ColumnMappings["LIFED"]].Text.ToUpper().Trim() == "Y";

            if (ColumnMappings.ContainsKey("SINGLEUSE"))
                singleUse = lvi.SubItems[ColumnMappings["SINGLEUSE"]].Text.ToUpper().Trim() == "Y";

            if (ColumnMappings.ContainsKey("DIRECTIONAL"))
                directional = lvi.SubItems[ColumnMappings["DIRECTIONAL"]].Text.ToUpper().Trim() == "Y";

            if (ColumnMappings.ContainsKey("UIIL"))
                uiil = lvi.SubItems[ColumnMappings["UIIL"]].Text.ToUpper().Trim() == "Y";

            if (ColumnMappings.ContainsKey("TYPE"))
                partType = lvi.SubItems[ColumnMappings["TYPE"]].Text.Trim().ToUpper();

            if (ColumnMappings.ContainsKey("LOW STOCK 1"))
                int.TryParse(lvi.SubItems[ColumnMappings["LOW STOCK 1"]].Text, out lowStock1);

            if (ColumnMappings.ContainsKey("LOW STOCK 2"))
                int.TryParse(lvi.SubItems[ColumnMappings["LOW STOCK 2"]].Text, out lowStock2);

            if (ColumnMappings.ContainsKey("MIN STOCK"))
                int.TryParse(lvi.SubItems[ColumnMappings["MIN STOCK"]].Text, out minStock);

            if (ColumnMappings.ContainsKey("COST"))
                decimal.TryParse(lvi.SubItems[ColumnMappings["COST"]].Text, out cost);

            if (ColumnMappings.ContainsKey("EXPIRATION DATE"))
            {
               hasExpr = lvi.SubItems[ColumnMappings["EXPIRATION DATE"]].Text.Trim() != "";
            }
            var part = Part.FindByName(partNumber);

            if (part == null)
            {
                if (CreateNewParts)
                {
                    // New parts start with one on the car and no sub-section; limits and stock
                    // levels set below override the constructor defaults only when given.
                    part = new Part
                               {
                                   PartNumber = partNumber,
                                   SubSectionID = 0,
                                   Description = description,
                                   Lifed = lifed,
                                   CountOnCar = 1,
                                   PartExpires = hasExpr,
                                   Cost = cost,
                                   Directional = directional,
                                   Uiil = uiil

                               };
                    if (manufacturerNumber != "")
                        part.ManufacturerNumber = manufacturerNumber;
                    // The integer cast decides "given": 0.5 casts to 0 and is ignored, although it
                    // still set lifed above because 0.5 > 0.
                    if ((int)lifelimit1New != 0)
                        part.DefaultLifeLimit1 = lifelimit1New == -1f ? 0 : lifelimit1New;
                    if ((int)lifelimit2New != 0)
                        part.DefaultLifeTest = lifelimit2New == -1f ? 0 : lifelimit2New;
                    if ((int)servicelimit1New != 0)
                        part.DefaultServiceLimit1 = servicelimit1New == -1f ? 0 : servicelimit1New;
                    if ((int)servicelimit2New != 0)
                        part.DefaultServiceLimit2 = servicelimit2New == -1f ? 0 : servicelimit2New;
                    // A non-lifed part ends with zero life limits even when the file supplied
                    // them.
                    if (part.Lifed==false) {
                        part.DefaultLifeLimit1 = 0;
                        part.DefaultLifeTest = 0;
                    }
                    if (partType != "")
                    {
                        part.PartType = partType == "A" ? Part.PARTTYPE.assembly : partType == "S" ? Part.PARTTYPE.sundry : Part.PARTTYPE.part;
                        // This runs after the zeroing above, so a sundry row that supplied life
                        // limits keeps them while Lifed becomes false.
                        if (part.PartType == Part.PARTTYPE.sundry) part.Lifed = false;
                    }
                    // SingleUse is set only for plain parts; assemblies and sundries ignore the
                    // SINGLEUSE column.
                    if (part.PartType == Part.PARTTYPE.part)
                        part.SingleUse = singleUse;

                    if (lowStock1 != 0)
                        part.LowStock1 = lowStock1 == -1 ? 0 : lowStock1;
                    if (lowStock2 != 0)
                        part.LowStock2 = lowStock2 == -1 ? 0 : lowStock2;
                    if (minStock != 0)
                        part.MinStock = minStock == -1 ? 0 : minStock;

                    // get manufacturer
                    if (manufacturer != "")
                    {
                        // A manufacturer or supplier name that is not found is ignored, and the
                        // part is saved without that link.
                        var m = Manufacturer.Get(manufacturer);
                        if (m != null) part.ManufacturerID = m.Id;
                    }

                    // get supplier
                    if (supplier != "")
                    {
                        var s = Supplier.Get(supplier);
                        if (s != null) part.SupplierID = s.Id;
                    }

                    

                    // Saved before the event is raised and the counter increases, so handlers see
                    // a stored part.
                    part.Add();
                    OnPartCreated?.Invoke(part);

                    PartsCreated++;
                }
                else
                {
                    OnImportLineMessage?.Invoke(string.Format("Line {0} skipped as Part did not exist and Part Creation is disabled", lineNo));
                }
            }
            else
            {
                if (UpdateExistingParts)
                {
                    // Holds each changed field's name followed by ", ", for example "Description,
                    // Min Stock, ". Lifed, SingleUse, Directional, Cost and PartExpires are set
                    // only on creation, and this path leaves them unchanged.
                    string sChanges = "";
                    // A blank cell never clears a stored value; only a non-blank value that
                    // differs is applied.
                    if (description != "" && part.Description != description)
                    {
                        part.Description = description;
                        sChanges += "Description, ";
                    }
                    if (manufacturerNumber != "" && part.ManufacturerNumber != manufacturerNumber)
                    {
                        part.ManufacturerNumber = manufacturerNumber;
                        sChanges += "Mfr Part Number, ";
                    }
                    // With a file value of 5000 and a stored 4000, the limit becomes 5000 and
                    // "Life Limit 1, " is appended.
                    if ((int)lifelimit1New != 0 && part.DefaultLifeLimit1 != lifelimit1New)
                    {
                        part.DefaultLifeLimit1 = lifelimit1New == -1f ? 0 : lifelimit1New;
                        sChanges += "Life Limit 1, ";
                    }
                    if ((int)lifelimit2New != 0 && lifelimit2New != part.DefaultLifeTest)
                    {
                        part.DefaultLifeTest = lifelimit2New == -1f ? 0 : lifelimit2New;
                        sChanges += "Life Limit 2, ";
                    }
                    if ((int)servicelimit1New != 0 && servicelimit1New != part.DefaultServiceLimit1)
                    {
                        part.DefaultServiceLimit1 = servicelimit1New == -1f ? 0 : servicelimit1New;
                        sChanges += "Service Limit 1, ";
                    }
                    if ((int)servicelimit2New != 0 && servicelimit2New != part.DefaultServiceLimit2)
                    {
                        part.DefaultServiceLimit2 = servicelimit2New == -1f ? 0 : servicelimit2New;
                        sChanges += "Service Limit 2, ";
                    }

                    if (partType != "")
                    {
                        // A change is recorded only when the letter names a type different from
                        // the stored one.
                        if ((partType == "A" && part.PartType != Part.PARTTYPE.assembly)
                            || (partType == "P" && part.PartType != Part.PARTTYPE.part)
                            || (partType == "S" && part.PartType != Part.PARTTYPE.sundry))
                        {
                            part.PartType = partType == "A" ? Part.PARTTYPE.assembly : partType == "S" ? Part.PARTTYPE.sundry : Part.PARTTYPE.part;
                            sChanges += "Part Type, ";
                        }
                    }

                    if (lowStock1 != 0 && lowStock1 != part.LowStock1)
                    {
                        part.LowStock1 = lowStock1 == -1 ? 0 : lowStock1;
                        sChanges += "Low Stock 1, ";
                    }
                    if (lowStock2 != 0 && lowStock2 != part.LowStock2)
                    {
                        part.LowStock2 = lowStock2 == -1 ? 0 : lowStock2;
                        sChanges += "Low Stock 2, ";
                    }
                    if (minStock != 0 && minStock != part.MinStock)
                    {
                        part.MinStock = minStock == -1 ? 0 : minStock;
                        sChanges += "Min Stock, ";
                    }
                    // UIIL is only compared when the column is present and the cell is not blank.
                    if (ColumnMappings.ContainsKey("UIIL") && lvi.SubItems[ColumnMappings["UIIL"]].Text.Trim() != "" && uiil != part.Uiil)
                    {
                        part.Uiil = uiil;
                        sChanges += "UIIL Flag";
                    }
                   
                    if (manufacturer != "")
                    {
                        var m = Manufacturer.Get(manufacturer);
                        if (m != null && part.ManufacturerID != m.Id)
                        {
                            part.ManufacturerID = m.Id;
                            sChanges += "Manufacturer, ";
                        }
                    }

                    // get supplier
                    if (supplier != "")
                    {
                        var s = Supplier.Get(supplier);
                        if (s != null && part.SupplierID != s.Id)
                        {
                            part.SupplierID = s.Id;
                            sChanges += "Supplier, ";
                        }
                    }

                    // Update runs only when something changed, so rows that match storage cause no
                    // write.
                    if (sChanges != "")
                    {
                        part.Update();
                        OnPartUpdated?.Invoke(part, sChanges);
                    }
                    else
                    {
                        OnImportLineMessage?.Invoke(string.Format("Line {0} skipped as Part did not need to be updated", lineNo));
                    }

                }
                else
                {
                    OnImportLineMessage?.Invoke(
                        string.Format("Line {0} skipped as Part Existed but updating is disabled", lineNo));
                }
               
            }
            return part;
        }

        /// <summary>
        /// Resolves the row's life code, then calls CreateComponent once for a sundry part or COUNT
        /// times otherwise, advancing the code between copies.
        /// </summary>
        private void ImportCreateComponent(Part part, UltraListViewItem lvi, int lineNo)
        {
            // Seeds temporary codes, and is incremented for each copy so that every XXX copy made
            // in one call gets a different code.
            var dateTicks = DateTime.Now.Ticks;
            if (part == null)
            {

                OnImportLineMessage?.Invoke(string.Format("Line {0} skipped when creating component as parent Part was not found", lineNo));
                return;
            }
            
            var lifecodetemp = false;
            var lifeleftGenerated = false;
            var lifecode = lvi.SubItems[ColumnMappings["LIFE CODE"]].Text;
            // A sundry part with a blank code gets a code generated from the part instead of being
            // skipped.
            if (part.IsSundry && lifecode=="") {
               lifecode = LifeCode.GetNextLifeCode(part, false);
            }
            if (lifecode == "")
            {
                OnImportLineMessage?.Invoke(string.Format("Line {0} skipped when creating component as no life code was detected", lineNo));
                return;
            }
            if (lifecode == "XXX")
            {
                 // XXX becomes the current tick count as text and marks the component's code as
                 // temporary.
                 lifecode = (dateTicks++).ToString();
                lifecodetemp = true;
            }
            else if (lifecode == "###")
            {
                // ### takes the next code generated for the part, and further copies generate
                // again rather than incrementing this one.
                lifecode = LifeCode.GetNextLifeCode(part, false);
                lifeleftGenerated = true;
            }
            // A sundry part always makes exactly one component; its COUNT becomes the component's
            // Count in CreateComponent instead of a number of copies.
            if (part.IsSundry)
            {
                CreateComponent(part, lvi, lifecode, lifecodetemp, lineNo);
                return;
            }
            // Defaults to one copy. A COUNT that fails to parse becomes 0, and then no component
            // is made.
            int count = 1;
            if (ColumnMappings.ContainsKey("COUNT") && lvi.SubItems[ColumnMappings["COUNT"]].Text != "")
                int.TryParse(lvi.SubItems[ColumnMappings["COUNT"]].Text, out count);
            // An explicit code C with COUNT 3 makes C, its successor and that code's successor,
            // matching the codes ValidateImport checked.
            for (int j = 0; j < count; j++)
            {
                CreateComponent(part, lvi, lifecode, lifecodetemp, lineNo);
                if (lifecodetemp)
                    lifecode = (dateTicks++).ToString();
                else if (lifeleftGenerated)
                    lifecode = LifeCode.GetNextLifeCode(part, false);
                else
                    lifecode = LifeCode.GetNextLifeCode(lifecode, false);
            }
        }

        /// <summary>
        /// Builds one Component from the row and saves it, unless the part already has that life
        /// code. Then it adds the note, the Service check, the per-check values and the extension
        /// values, all of which use the saved component's Id.
        /// </summary>
        private void CreateComponent(Part part, UltraListViewItem lvi, string lifecode, bool tempLifeCode,
            int lineNo)
        {
            float lifelimit2new = 0;
            float lifelimit1new = 0;
            float lifeWeightedLimit = 0;
            float lifeWeightedRun = 0;
            float startDist = 0;
            // Both service limits start from the same setting, with 3000 as the fallback the call
            // supplies.
            float servicelimit1new =
                GlobalSettings.Instance.LifeCheckSettings.GetSetting(
                    LifeCheckSettings.LifeCheckSetting.DefaultRaceService, 3000); ;
            float servicelimit2new =
                GlobalSettings.Instance.LifeCheckSettings.GetSetting(
                    LifeCheckSettings.LifeCheckSetting.DefaultRaceService, 3000); ;
            float serviceSinceLast = 0;
            int start1 = 0;
            int start2 = 0;
            int new1 = 0;
            int new2 = 0;
            int serviceDurNew = 0;
            int sincelast = 0;
            Component.Direction dir = Component.Direction.NotSet;

            // Placed in CreateInLocation. The duplicate check below is made before any column is
            // read.
            Component comp = new Component(part, CreateInLocation, "")
                                 {
                                     PartId = part.ID,
                                     LifeCode = lifecode,
                                     TemporaryLifeCode = tempLifeCode
                                 };
            if (Component.Find(part.PartNumber, comp.LifeCode) != null)
            {
                OnImportLineMessage?.Invoke(string.Format("Line {0} skipped when creating component as life code '{1}' already exists for part '{2}'", lineNo, lifecode, part.PartNumber));
                return;
            }

            if (ColumnMappings.ContainsKey("START DISTANCE"))
                float.TryParse(lvi.SubItems[ColumnMappings["START DISTANCE"]].Text, out startDist);

            // SERVICE NEW RACE takes precedence. A blank cell in that column parses to 0, which
            // suppresses the distance Service check below instead of keeping the default.
            if (ColumnMappings.ContainsKey("SERVICE NEW RACE"))
                float.TryParse(lvi.SubItems[ColumnMappings["SERVICE NEW RACE"]].Text,
                    out servicelimit1new);
            else if (ColumnMappings.ContainsKey("SERVICE TIME NEW"))
            {
                // A zero distance limit is what sends the Service step below into its duration
                // branch.
                servicelimit1new = 0F; // no distance limit - durations will be specified
                int.TryParse(lvi.SubItems[ColumnMappings["SERVICE TIME NEW"]].Text, out serviceDurNew);
            }

            // A since-last distance is read only when SERVICE SINCE LAST exists; the duration form
            // is used otherwise.
            if (ColumnMappings.ContainsKey("SERVICE SINCE LAST"))
                float.TryParse(lvi.SubItems[ColumnMappings["SERVICE SINCE LAST"]].Text, out serviceSinceLast);
            else if (ColumnMappings.ContainsKey("SERVICE TIME SINCE LAST"))
                int.TryParse(lvi.SubItems[ColumnMappings["SERVICE TIME SINCE LAST"]].Text, out sincelast);

            if (ColumnMappings.ContainsKey("SERVICE NEW TEST"))
                float.TryParse(lvi.SubItems[ColumnMappings["SERVICE NEW TEST"]].Text,
                    out servicelimit2new);
            if (ColumnMappings.ContainsKey("START TIME 1"))
                int.TryParse(lvi.SubItems[ColumnMappings["START TIME 1"]].Text, out start1);

            if (ColumnMappings.ContainsKey("START TIME 2"))
                int.TryParse(lvi.SubItems[ColumnMappings["START TIME 2"]].Text, out start2);

            // Life figures are read only for lifed parts. A cell that is blank or 0 falls back to
            // the part default, so a blank LIFE NEW RACE with a default of 5000 gives 5000.
            if (part.Lifed)
            {
                if (ColumnMappings.ContainsKey("LIFE NEW RACE"))
                    float.TryParse(lvi.SubItems[ColumnMappings["LIFE NEW RACE"]].Text, out lifelimit1new);
                if (lifelimit1new == 0) lifelimit1new = part.DefaultLifeLimit1;

                if (ColumnMappings.ContainsKey("LIFE NEW TEST"))
                    float.TryParse(lvi.SubItems[ColumnMappings["LIFE NEW TEST"]].Text, out lifelimit2new);
                if (lifelimit2new == 0) lifelimit2new = part.DefaultLifeTest;

                if (ColumnMappings.ContainsKey("WEIGHTED LIMIT"))
                    float.TryParse(lvi.SubItems[ColumnMappings["WEIGHTED LIMIT"]].Text, out lifeWeightedLimit);

                if (ColumnMappings.ContainsKey("WEIGHTED RUN"))
                    float.TryParse(lvi.SubItems[ColumnMappings["WEIGHTED RUN"]].Text, out lifeWeightedRun);

                if (ColumnMappings.ContainsKey("TIME 1 NEW"))
                    int.TryParse(lvi.SubItems[ColumnMappings["TIME 1 NEW"]].Text, out new1);

                if (ColumnMappings.ContainsKey("TIME 2 NEW"))
                    int.TryParse(lvi.SubItems[ColumnMappings["TIME 2 NEW"]].Text, out new2);
            }
            else if (ColumnMappings.ContainsKey("COUNT"))
            {
                // For a non-lifed sundry part, COUNT is its quantity. Text that fails to parse
                // gives a Count of 0.
                if (part.PartType == Part.PARTTYPE.sundry)
                {
                    int count;
                    int.TryParse(lvi.SubItems[ColumnMappings["COUNT"]].Text, out count);
                    comp.Count = count;
                }
            }
            comp.LifeLimit1New = lifelimit1new;
            comp.LifeLimit2New = lifelimit2new;
            comp.LifeWeightedLimit = lifeWeightedLimit;
            // Falls back to the start distance when the weighted run is below 1: START DISTANCE
            // 120 with a blank WEIGHTED RUN gives 120.
            comp.WeightedDistanceRun = (int)lifeWeightedRun == 0 ? startDist : lifeWeightedRun;
            comp.Duration1New = new1;
            comp.Duration2New = new2;
            comp.Duration1Run = start1;
            comp.Duration2Run = start2;
            comp.LifeCarriedForward = startDist;

            if (ColumnMappings.ContainsKey("ISSUE NUMBER"))
                comp.IssueNumber = lvi.SubItems[ColumnMappings["ISSUE NUMBER"]].Text;

            if (ColumnMappings.ContainsKey("BATCH NUMBER"))
                comp.BatchNumber = lvi.SubItems[ColumnMappings["BATCH NUMBER"]].Text;

            // When the COST column exists but its cell does not parse, Cost keeps the
            // constructor's value rather than the part's cost.
            if (ColumnMappings.ContainsKey("COST"))
            {
                decimal cost;
                if (decimal.TryParse(lvi.SubItems[ColumnMappings["COST"]].Text, out cost))
                    comp.Cost = cost;
            }
            else
                comp.Cost = part.Cost;

            if (ColumnMappings.ContainsKey("EXPIRATION DATE"))
            {
                DateTime expiryDate;
                // DateTime.TryParse follows the current culture. Text that fails to parse is
                // ignored, and the part's expiry flag is left as it was.
                if (DateTime.TryParse(lvi.SubItems[ColumnMappings["EXPIRATION DATE"]].Text.Trim(),
                                      out expiryDate))
                {
                    comp.ExpiryDate = expiryDate;
                    // Marks the part as expiring the first time one of its components gets a valid
                    // date.
                    if (!part.PartExpires) part.SetPartExpires(true);
                }
            }

            // An explicit parent needs both columns and non-blank cells; the BOM LEVEL handling
            // below can replace the parent it sets.
            if (ColumnMappings.ContainsKey("PARENT PART NUMBER") && ColumnMappings.ContainsKey("PARENT LIFE CODE"))
            {
                var parentPartNumber = lvi.SubItems[ColumnMappings["PARENT PART NUMBER"]].Text.Trim();
                var parentLifeCode = lvi.SubItems[ColumnMappings["PARENT LIFE CODE"]].Text.Trim();
                if (parentPartNumber != "" && parentLifeCode != "")
                {
                    var parent = Component.Find(parentPartNumber, parentLifeCode);
                    if (parent == null)
                        OnImportLineMessage?.Invoke(" *** CANNOT SET PARENT COMPONENT FOR COMPONENT [" + part.PartNumber + "] LIFE CODE [" + lifecode + "] - THE PARENT DID NOT EXIST");
                    else if (parent.LocationId != comp.LocationId)
                        OnImportLineMessage?.Invoke("*** CANNOT SET PARENT COMPONENT FOR COMPONENT [" + part.PartNumber + "] LIFE CODE [" + lifecode + "] - THE PARENT COMPONENT IS IN A DIFFERENT LOCATION");
                    else
                        comp.ParentId = parent.Id;
                }
            }
            
            if (ColumnMappings.ContainsKey("BOM LEVEL"))
            {
                // int.Parse throws on a non-numeric level; ValidateImport reports such rows
                // beforehand.
                var level = int.Parse(lvi.SubItems[ColumnMappings["BOM LEVEL"]].Text.Trim());
                // A jump past the stack restarts at the root: after a single level-0 row, a row at
                // level 3 is treated as level 0.
                if (level > _listLevelParents.Count) {
                    level = 0; // if changes in levels in import file are detected, assume start again
                }
                var lastAssignedCompLevel = _listLevelParents.Count - 1;
                // Dropping back removes this level and every deeper entry. With levels 0,1,2
                // stacked, a level-1 row trims to [level 0], then pushes itself and takes the
                // level-0 component as its parent.
                if (level < lastAssignedCompLevel)
                {
                    for (int i = _listLevelParents.Count - 1; i >= level; i--)
                        _listLevelParents.RemoveAt(i);
                    lastAssignedCompLevel = _listLevelParents.Count - 1;
                }
                if (level > lastAssignedCompLevel)
                    _listLevelParents.Add(comp);
                else if (level == lastAssignedCompLevel)
                    _listLevelParents[lastAssignedCompLevel] = comp;
                if (level != 0)
                {
                    var parent = _listLevelParents[level - 1];
                    comp.ParentId = parent.Id;
                    // A parent whose part is not yet an assembly has its part converted and saved,
                    // and the parent's cache is cleared.
                    if (parent.PartType != Part.PARTTYPE.assembly)
                    {
                        parent.Part.PartType = Part.PARTTYPE.assembly;
                        parent.Part.Update();
                        parent.ClearCache();
                    }
                }
                
            }

            // Only directional parts take a direction; text that DirectionFromString does not
            // recognise gives NotSet and is ignored.
            if (part.Directional && ColumnMappings.ContainsKey("DIRECTION"))
            {
                var direction = lvi.SubItems[ColumnMappings["DIRECTION"]].Text.Trim();
                if (!string.IsNullOrEmpty(direction))
                {
                    dir = Component.DirectionFromString(direction);
                    if (dir != Component.Direction.NotSet)
                    {
                        comp.SetCurrentDirection(dir, null, DistanceUnits);
                    }
                }
            }

            if (ColumnMappings.ContainsKey("TEAM"))
            {
                var strTeam = lvi.SubItems[ColumnMappings["TEAM"]].Text.Trim();
                if (!string.IsNullOrEmpty(strTeam))
                {
                    // A team or status name that is not found is ignored, and the component keeps
                    // its default.
                    var team = Team.GetDetails(strTeam);
                    if (team != null)
                    {
                        comp.TeamId = team.Id;
                    }
                }
            }
            if (ColumnMappings.ContainsKey("STATUS"))
            {
                var strStatus = lvi.SubItems[ColumnMappings["STATUS"]].Text.Trim();
                if (!string.IsNullOrEmpty(strStatus))
                {
                    ComponentStatus compStatus = ComponentStatus.Find(strStatus);
                    if (compStatus != null)
                    {
                        comp.Status = compStatus.Id;
                    }
                }
            }
            // The save runs while WebHookTrigger.Suppress is in effect; it ends when the using
            // block disposes the returned object.
            using (WebHookTrigger.Suppress())
            {
                comp.Add(null, true);
            }
            

            // Counts only components that were saved, since duplicates returned earlier.
            ComponentsCreated++;

            if (ColumnMappings.ContainsKey("NOTES"))
            {
                var notes = lvi.SubItems[ColumnMappings["NOTES"]].Text.Trim();
                if (notes != "")
                {
                    // Created after Add because the note needs comp.Id.
                    var note = new Note(comp.Id, Note.OWNER.component) {Text = notes};
                    note.Add(false, false);
                }
            }
            OnImportLineMessage?.Invoke("*** Component for Part [" + part.PartNumber + "] Life Code [" + lifecode + "] CREATED");
            
          
            
            if (part.Lifed)
            {
                OnImportLineMessage?.Invoke(string.Format("    Life New RACE - {0} Life New TEST - {1}", comp.LifeLimit1New, comp.LifeLimit2New));
                OnImportLineMessage?.Invoke(string.Format("    Distance Run  - {0}", startDist));
                OnImportLineMessage?.Invoke(string.Format("    Life Left RACE - {0}  Life Left TEST - {1}", comp.LifeLeft, comp.LifeTestLeft));

            }
            else
            {
                OnImportLineMessage?.Invoke("    Component was not lifed");
            }
            // Create the Service Check entry
            if ((int)servicelimit1new != 0)
            {
                var csv = comp.GetCheckValue("Service");
                if (csv == null)
                    csv = new CheckValue(_checkNames.Find("Service").Id, comp.Id);
                csv.LifeNew = servicelimit1new;
                if ((int)servicelimit2new != 0)
                    csv.TestNew = servicelimit2new;
                csv.DistanceRun = serviceSinceLast;
                csv.Update();
            }
            else if (serviceDurNew != 0)
            {
                var csv = comp.GetCheckValue("Service");
                if (csv == null)
                    csv = new CheckValue(_checkNames.Find("Service").Id, comp.Id);
                csv.DurationRaceNew = serviceDurNew;
                csv.DurationRun = sincelast;
                csv.Update();

            }
            // Add the Component Checks
            foreach (CheckName checkName in _checkNames)
            {
                // Get the Column Headings

                string checkUIDMap = "CHECK>" + checkName.Name.ToUpper() + ">NEW RACE";
                float checkLimit1;
                // Nothing is written unless NEW RACE parses to a value whose integer part is not
                // zero.
                if (ColumnMappings.ContainsKey(checkUIDMap) &&
                    float.TryParse(lvi.SubItems[ColumnMappings[checkUIDMap]].Text, out checkLimit1)
                    && (int)checkLimit1 != 0)
                {
                    checkUIDMap = "CHECK>" + checkName.Name.ToUpper() + ">NEW TEST";
                    float checkLimit2;
                    // Without a NEW TEST column the race limit is reused. A present but blank NEW
                    // TEST cell gives 0, and TestNew is then not set.
                    if (ColumnMappings.ContainsKey(checkUIDMap))
                        float.TryParse(lvi.SubItems[ColumnMappings[checkUIDMap]].Text, out checkLimit2);
                    else
                        checkLimit2 = checkLimit1;
                    checkUIDMap = "CHECK>" + checkName.Name.ToUpper() + ">SINCE LAST";
                    float checkSinceLast;
                    if (ColumnMappings.ContainsKey(checkUIDMap))
                        float.TryParse(lvi.SubItems[ColumnMappings[checkUIDMap]].Text, out checkSinceLast);
                    else
                        checkSinceLast = 0;

                    var csv = comp.GetCheckValue(checkName.Name);
                    if (csv == null)
                        csv = new CheckValue(checkName.Id, comp.Id);
                    if ((int)(checkLimit1) != 0)
                        csv.LifeNew = checkLimit1;
                    if ((int)(checkLimit2) != 0)
                        csv.TestNew = checkLimit2;
                    csv.DistanceRun = checkSinceLast;
                    csv.Update();
                    OnImportLineMessage?.Invoke(string.Format("    Check {0} Added for Component New RACE - {1}   New TEST - {2}  Since Last {3}", checkName.Name, csv.LifeNew, csv.TestLeft, csv.DistanceRun));
                }
            }

            // Add any component extensions, where data is supplied
            foreach (ComponentExtension ce in _componentExtensions )
            {

                string key = "CE>" + ce.Name.ToUpper();

                if (ColumnMappings.ContainsKey(key))
                {
                    string val = lvi.SubItems[ColumnMappings[key]].Text;

                    ComponentExtensionValue cev = new ComponentExtensionValue(ce.Id, comp.Id, val);
                    cev.Add();
                }
                
            }
        }

        /// <summary>
        /// Adds the row's part to the chassis template COUNT times, using the same level stack as
        /// CreateComponent so that each template part links to the entry one level up.
        /// </summary>
        private void ImportCreateTemplatePart(BuildTemplate template, Part part, UltraListViewItem lvi)
        {
            // Requires a BOM LEVEL column with a numeric cell; otherwise this throws.
            var level = int.Parse(lvi.SubItems[ColumnMappings["BOM LEVEL"]].Text.Trim());
            int count = 1;
            if (ColumnMappings.ContainsKey("COUNT") && lvi.SubItems[ColumnMappings["COUNT"]].Text != "")
                int.TryParse(lvi.SubItems[ColumnMappings["COUNT"]].Text, out count);

            // A jump past the stack restarts at the root, as for components.
            if (level > _listTemplateParents.Count)
            {
                level = 0; // if changes in levels in import file are detected, assume start again
            }
            var templatePart = new BuildTemplatePart
                         {
                             BuildTemplateId = template.Id,
                             PartId = part.ID
                         };
            var lastAssignedCompLevel = _listTemplateParents.Count - 1;
            if (level < lastAssignedCompLevel)
            {
                for (var i = _listTemplateParents.Count - 1; i >= level; i--)
                    _listTemplateParents.RemoveAt(i);
                lastAssignedCompLevel = _listTemplateParents.Count - 1;
            }
            if (level > lastAssignedCompLevel)
                _listTemplateParents.Add(templatePart);
            else if (level == lastAssignedCompLevel)
                _listTemplateParents[lastAssignedCompLevel] = templatePart;
            if (level != 0)
            {
                var parent = _listTemplateParents[level - 1];
                templatePart.ParentId = parent.Id;
            }
            // Id is reset to 0 before each Add, and the same object is saved COUNT times. A COUNT
            // that fails to parse gives 0 copies.
            for (int i = 0; i < count; i++)
            {
                templatePart.Id = 0;
                templatePart.Add();
            }
        }

        /// <summary>
        /// Returns false only when the first field is not PART NUMBER, ignoring case and
        /// surrounding spaces. Other headings are upper-cased, blanks are skipped, and unknown ones
        /// are recorded but still mapped and given list view columns.
        /// </summary>
        private bool ProcessColumnHeadings(string[] fields, out List<string> invalidHeadings)
        {
            invalidHeadings = new List<string>();
            if (fields.Length == 0 || fields[0].Trim().ToUpper() != ImportColumnHeadings[0])
            {
                invalidHeadings.Add("'" + ImportColumnHeadings[0] + "' MUST be the first column!!!");
                return false;
            }
            for (int i = 1; i < fields.Length; i++)
            {
                string field = fields[i].Trim().ToUpper();
                if (!string.IsNullOrEmpty(field))
                {
                    // Here any CHECK> or CE> prefix passes; the stricter form checks are in
                    // IsValidImportColumnName.
                    if (!ImportColumnHeadings.Contains(field) && !field.StartsWith("CHECK>") && !field.StartsWith("CE>"))
                    {
                        invalidHeadings.Add(field);
                    }
                    if (ColumnMappings.ContainsKey(field))
                        invalidHeadings.Add(field + " (DUPLICATED");
                    // Field i maps to sub-item i - 1, matching the cells that AddLineToListView
                    // builds.
                    ColumnMappings.Add(field, i - 1);
                    // Every mapped heading except PART NUMBER gets a list view column, because the
                    // part number is held in the item text.
                    if (field != ImportColumnHeadings[0])
                    {
                        var colvalues = new UltraListViewSubItemColumn {Key = field, Text = field};
                        ListView.SubItemColumns.Add(colvalues);
                    }
                }
            }
            return true;
        }

        #region Helper Methods
       
      
        /// <summary>
        /// Case-sensitive on the prefix. CHECK&gt;OIL&gt;new race passes, since only the third part
        /// is upper-cased, while CHECK&gt;OIL fails. CE&gt;COLOUR passes and CE&gt;A&gt;B fails.
        /// Any other name must match the list exactly.
        /// </summary>
        public static  bool IsValidImportColumnName(string columnname)
        {
            if (columnname.StartsWith("CHECK>"))
            {
                var bits = columnname.Split('>');
                if (bits.Length != 3)
                {
                    return false;
                }
                bits[2] = bits[2].ToUpper();
                return bits[2] == "NEW RACE" || bits[2] == "NEW TEST" || bits[2] == "SINCE LAST";
            }
            if (columnname.StartsWith("CE>"))
            {
                var bits = columnname.Split('>');
                return bits.Length == 2; // can't validate the contents
            }
            return ImportColumnHeadings.Contains(columnname);
        }

        /// <summary>
        /// Always returns true. The part number is stored untrimmed in the item text; readers trim
        /// it.
        /// </summary>
        private bool AddLineToListView(string[] fields)
        {
            var uid = fields[0];

            // A row with a blank first field is dropped silently, so later row indices count only
            // loaded rows.
            if (uid != "")
            {
                // One cell for each field after the part number, so field i lands in sub-item
                // i - 1, the index ColumnMappings gives its heading. A blank heading has no mapping
                // but keeps its place.
                var cells = new UltraListViewSubItem[fields.Length - 1];
                
                for (var i = 1; i < fields.Length; i++)
                    cells[i - 1] = new UltraListViewSubItem {Value = fields[i]};

                var lvi = new UltraListViewItem(uid, cells);
                ListView.Items.Add(lvi);
            }
            
            return true;
        }


        #endregion
        #endregion
    }
}
#pragma warning restore CS1591
