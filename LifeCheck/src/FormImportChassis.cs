/*
 * Imports a chassis exported as an XML passport into the database. On the UI thread, the Import
 * click asks for confirmation and loads the file. It validates the chassis name and the top-level
 * components, then creates or reuses the chassis and adds its details and history. The background
 * worker then adds parts, part classes, the nested component tree with its checks, calibrations,
 * documents, notes and history, and finally an optional chassis template. Two lists, one for
 * chassis history and one for components, map each original ID from the file to the new record.
 * Later steps use them to rewrite foreign keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;

using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    public partial class FormImportChassis : Form
    {
        #region Variables

        /// <summary>
        /// Cleared at the start of each worker run.
        /// </summary>
        private readonly List<ImportObject> _importedParts = new List<ImportObject>();
        /// <summary>
        /// Chassis history records added by ImportChassis, each paired with its ID as written in
        /// the file. ImportComponentHistory uses this to rewrite ChassisHistoryID values.
        /// </summary>
        private List<ImportObject> _importedChassisHistory = new List<ImportObject>();
        /// <summary>
        /// Components added by ImportComponents, each paired with its ID from the file.
        /// ImportComponentHistory uses it to rewrite ParentID values.
        /// </summary>
        private List<ImportObject> _importedComponents = new List<ImportObject>();

        /// <summary>
        /// Loaded by the Import click on the UI thread and read by the worker. It must be set
        /// before RunWorkerAsync.
        /// </summary>
        private XDocument _xDocument;

        /// <summary>
        /// Chassis returned by ImportChassis. Every imported component is placed at this location's
        /// Id.
        /// </summary>
        private Location _primaryChassis;

        #endregion

        #region Constructor

        public FormImportChassis()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Only an OK result changes the path. Setting the text raises TextChanged, which enables
        /// Import.
        /// </summary>
        private void bnBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                tbImportFile.Text = openFileDialog1.FileName;
        }

        private void bnImport_Click(object sender, EventArgs e)
        {
            // Answering No returns before any button, list or database state changes.
            if (MessageBox.Show("This operation will import the Chassis and Components from the selected file into the database.\n\nThis operation cannot be undone and it is recommended that you have a backup of your database before proceeding.\n\nDo you wish to continue?", "Import Chassis", MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            // Close stays disabled until RunWorkerCompleted re-enables it, so the form can't be
            // closed mid-import.
            bnImport.Enabled = false;
            bnClose.Enabled = false;
            lvResults.Items.Clear();

            XElement xTopElement;

            ChassisDetails cd = new ChassisDetails();

            try
            {
                // A bad path, malformed XML or a failing ChassisDetails.FromXml all land in the
                // catch. Nothing has been written at that point.
                _xDocument = XDocument.Load(tbImportFile.Text);
                xTopElement = _xDocument.Element("lifecheckchassis");
                cd.FromXml(xTopElement);
            }
            catch (Exception exp)
            {
                MessageBox.Show("Failed to read the import file '" + tbImportFile.Text + "'.  The error was " + exp.Message);
                return;
            }

            // Validation runs before any insert, so a duplicate chassis or component aborts with
            // the database untouched.
            if (!ValidateImport(xTopElement))
                return;

            // Cleared so that ID lookups in ImportComponentHistory only match records created by
            // this import, not by an earlier one on the same form.
            _importedChassisHistory.Clear();
            _importedComponents.Clear();
            // Runs synchronously on the UI thread, so the chassis and the chassis history map
            // exist before the worker starts using them.
            _primaryChassis = ImportChassis(cd, xTopElement);
            backgroundWorker1.RunWorkerAsync();
        }

        private void tbImportFile_TextChanged(object sender, EventArgs e)
        {
            // Any non-empty text enables Import. The file itself is only checked when
            // XDocument.Load runs.
            bnImport.Enabled = tbImportFile.Text != "";
        }

        /// <summary>
        /// Runs on the worker thread. The steps are ordered because components look up their part
        /// by number, and template validation looks up part classes and parts, so those must be
        /// created first.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            PartList.GetAll();
            _importedParts.Clear();

            // Every ReportProgress call passes a string, which ProgressChanged appends to the
            // results list.
            backgroundWorker1.ReportProgress(0, "Beginning Import Process - please wait...");

            try
            {
                // Root is the document element, the same element the click handler passed to
                // ChassisDetails.FromXml when it is named lifecheckchassis.
                var xTopElement = _xDocument.Root;
                // A false result would stop all later steps; the shown implementations of these
                // steps always return true.
                if (!ImportParts(xTopElement, _primaryChassis))
                {
                    return;
                }

                if (!ImportPartClasses(xTopElement))
                {
                    return;
                }

                // Only the top-level components section is passed in. Deeper levels are reached by
                // recursion inside ImportComponents.
                var xComponents = xTopElement.Element(@"components");
                if (!ImportComponents(xComponents, _primaryChassis, null))
                {
                    return;
                }

                // An exception escaping any step is reported as one message and skips every step
                // after it.
                ImportChassisTemplate(xTopElement);
            }
            catch(Exception exp) { backgroundWorker1.ReportProgress(0, "An exception occured importing a chassis - the error was " + exp.Message); }
        }

        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Cast is safe here because each ReportProgress call in this form supplies a string as
            // user state.
            String strMessage = (String)e.UserState;
            lvResults.Items.Add(new ListViewItem(strMessage));
            // Scrolls to the newest message so progress stays visible as lines accumulate.
            lvResults.EnsureVisible(lvResults.Items.Count - 1);
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            bnClose.Enabled = true;
            bnSaveResults.Enabled = true;

            // Refreshes cached tables after the import has written new parts, classes, checks and
            // templates.
            GlobalSettings.Instance.RefreshCachedTables();

            MessageBox.Show("The import of this Passport has completed.\n\nPlease review the list of errors displayed to ensure that your data has been imported to your satisfaction.\n\nOnce all Imports have been completed, it is recommended to restart LifeCheck.", "Import Complete");
        }

        /// <summary>
        /// Returns false on the first rule broken. The name must be present, and any existing
        /// chassis with that name must be retired and have zero components. No top-level component
        /// may already exist by part number and life code.
        /// </summary>
        private bool ValidateImport(XElement xTopElement)
        {
            var chassisName = CaldarioXml.GetAttributeString(xTopElement, "name");
            if (string.IsNullOrEmpty(chassisName))
            {
                MessageBox.Show("No Chassis Name Found - Import Aborted", "No Chassis");
                return false;
            }

            // Ensure that the chassis does not already exist
            var location = CALDARIO.LifeCheck.Location.FindChassis(chassisName);
            // A retired, empty chassis of the same name passes. ImportChassis then reuses it
            // instead of creating one.
            if (location != null)
            {
                if (!location.IsRetired)
                {
                    MessageBox.Show(
                        $"A {GlobalSettings.Instance.PrimaryContainerName} named '{chassisName}' already exists and is active.  " +
                        "Chassis Names should be unique - Import Aborted",
                        "Duplicate Chassis"
                    );
                    return false;
                }

                // Example: a retired chassis still holding 3 components fails here, and the import
                // aborts.
                if (location.ComponentCount() != 0)
                {
                    MessageBox.Show(
                        $"A {GlobalSettings.Instance.PrimaryContainerName} named '{chassisName}' already exists, it has been retired but still has components on it and as such cannot be imported.",
                        "Retired Chassis"
                    );
                    return false;
                }
            }

            // Ensure none of the Components in the components section of the import file currently exist
            // ReSharper disable AssignNullToNotNullAttribute
            var components = xTopElement.Element("components").Elements("item");
            // ReSharper restore AssignNullToNotNullAttribute

            foreach (var cXml in components)
            {
                // Each item is parsed into a temporary Component only to read its part number and
                // life code; nothing is added here.
                Component component = new Component();
                component.FromXml(cXml);
                backgroundWorker1.ReportProgress(0, "Importing Component '" + component.PartNumber + "' life code '" + component.LifeCode + "'");
                // Only direct item children of components are checked. Nested items that already
                // exist are skipped later by ImportComponents instead of aborting.
                if (Component.Find(component.PartNumber, component.LifeCode) != null)
                {
                    backgroundWorker1.ReportProgress(0, "Component '" + component.PartNumber + "' life code '" + component.LifeCode + "' Already Exists - Import Aborted");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Reuses the named chassis if found, calling Retire(false) on it, otherwise adds a new
        /// chassis in the logged-in department. It then adds the details and every history entry
        /// from the file.
        /// </summary>
        private Location ImportChassis(ChassisDetails chassisDetails, XElement xTopElement)
        {
            var location = CALDARIO.LifeCheck.Location.FindChassis(chassisDetails.Name);
            if (location != null)
            {
                location.Retire(false);
            }
            else
            {
                location = new Location
                {
                    DepartmentId = GlobalSettings.Instance.LoggedInDepartment.Id,
                    IsChassis = true,
                    Name = chassisDetails.Name
                };
                location.Add();
                backgroundWorker1.ReportProgress(0, $"New Chassis {location.Name} Added");
            }

            chassisDetails.Add();
            backgroundWorker1.ReportProgress(0, "Details Added");

            var history = new ChassisHistoryList();
            // ReSharper disable once PossibleNullReferenceException
            var xHistory = xTopElement.Element("chassishistory");
            history.FromXml(xHistory);

            foreach (var item in history)
            {
                // The file's ID is kept before it is zeroed so component history can later be
                // mapped to the new record's Id.
                int origId = item.Id;
                // Zeroed before Add so the record is inserted as new rather than tied to the
                // source database's key.
                item.Id = 0;
                item.Add();
                _importedChassisHistory.Add(new ImportObject(item, origId.ToString()));
            }
            backgroundWorker1.ReportProgress(0, "History Added");
            return location;
        }

        /// <summary>
        /// Parts are matched by part number. An existing part is left as is with a warning, and a
        /// missing one is inserted with its ID zeroed.
        /// </summary>
        private bool ImportParts(XElement xTopElement, Location primaryChassis)
        {
            var xParts = xTopElement.Element("parts").Elements("item");
            foreach (var partXml in xParts)
            {
                var part = new Part();
                part.FromXml(partXml);

                var part2 = Part.FindByName(part.PartNumber);
                if (part2 != null)
                {
                    // The existing part is used for the warning message; its stored data is not
                    // changed.
                    part = part2;
                    backgroundWorker1.ReportProgress(0, "*** Warning *** Part Number " + part.PartNumber + " Already Existed and has not been created \\ updated");
                }
                else
                {
                    part.ID = 0;
                    part.Add();
                    backgroundWorker1.ReportProgress(0, "Part Number " + part.PartNumber + " Created.");
                }
            }
            return true;
        }

        /// <summary>
        /// A file without a partclasses section is accepted. Names that are empty or already
        /// present are skipped, so re-running adds no duplicates.
        /// </summary>
        private bool ImportPartClasses(XElement xTopElement)
        {
            var xPartClasses = xTopElement.Element("partclasses");
            if (xPartClasses == null)
                return true;

            foreach (var pc in xPartClasses.Elements("PartClass"))
            {
                var name = CaldarioXml.GetAttributeString(pc, "name");
                if (name != "" && PartClass.Find(name) == null)
                {
                    new PartClass("", name).Add();
                    backgroundWorker1.ReportProgress(0, "Part Class '" + name + "' Created.");
                }
            }

            return true;
        }

        /// <summary>
        /// Walks the item tree depth-first. Each component is added under primaryChassis with
        /// ParentId set to the component created for the enclosing item, or none at the top level.
        /// A component matching an existing part number and life code is reported and skipped
        /// together with its whole subtree, because the continue also skips the recursive call.
        /// </summary>
        private bool ImportComponents(XElement xTopElement, Location primaryChassis, Component parentComponent)
        {
            var xComponents = xTopElement.Elements("item");
            foreach (var xComponent in xComponents)
            {
                var component = new Component();
                component.FromXml(xComponent);

                // The part is looked up by number. ImportParts ran first, so parts listed in the
                // file exist by now.
                var part = Part.FindByName(component.PartNumber);

                // ReSharper disable once AssignNullToNotNullAttribute
                if (Component.Find(component.PartNumber, component.LifeCode) != null)
                {
                    backgroundWorker1.ReportProgress(0, "*** Error *** Part Number " + component.PartNumber + " Life Code " + component.LifeCode + " has a higher distance run in the database then that imported and will be skipped");
                    continue;
                }

                // The file's Id is saved before zeroing so history entries that point to it as a
                // parent can be rewritten.
                var componentId = component.Id;

                component.Id = 0;
                component.PartId = part.ID;
                component.LocationId = primaryChassis.Id;

                if (parentComponent != null)
                {
                    component.ParentId = parentComponent.Id;
                }

                // Add assigns the new Id. It must come before the child imports below, since each
                // of them stores forComponent.Id.
                component.Add();
                component.UpdateFull();
                // Registered before recursing, so when a child's history refers to this component
                // as parent, the lookup finds it.
                _importedComponents.Add(new ImportObject(component, componentId.ToString()));

                ImportChecks(component, xComponent);
                ImportCalibrations(component, xComponent);
                ImportDocuments(component, xComponent);
                ImportNotes(component, xComponent);

                var xComponentHistory = xComponent.Element("ComponentHistory");
                ImportComponentHistory(component, xComponentHistory);

                backgroundWorker1.ReportProgress(0, "Component with Part Number " + part.PartNumber + " and Life Code " + component.LifeCode + " Created");
                System.Threading.Thread.Sleep(1);

                // Recursion on the same element treats its nested item elements as this
                // component's children.
                ImportComponents(xComponent, primaryChassis, component);
            }

            return true;
        }

        /// <summary>
        /// Each check value is linked to the component and to a check name found by its internal
        /// name, which is created if missing. One try wraps the loop, so the first failure stops
        /// the remaining checks for this component.
        /// </summary>
        private void ImportChecks(Component forComponent, XElement xComponentElement)
        {
            var xChecks = xComponentElement.Element("checks");

            CheckValue checkValue = null;
            try
            {
                if (xChecks != null)
                    foreach (var c in xChecks.Elements("check"))
                    {
                        // Need to find or create the Check Name
                        var xCheckValue = c.Element("checkvalue");

                        checkValue = new CheckValue();
                        checkValue.FromXml(xCheckValue);
                        checkValue.ComponentId = forComponent.Id;

                        var theCheck = CheckName.Find(checkValue.InternalCheckName);
                        if (theCheck == null)
                        {
                            theCheck = new CheckName(checkValue.InternalCheckName);
                            theCheck.Add();
                        }

                        checkValue.CheckId = theCheck.Id;
                        checkValue.Id = 0;
                        checkValue.Add();
                        backgroundWorker1.ReportProgress(0, $"Created Check Value for Check '{checkValue.InternalCheckName}' Component ID: {forComponent.Id}");
                    }
            }
            catch (Exception exp) { backgroundWorker1.ReportProgress(0, "*** Error *** An exception occured adding a Check Value for Check " + checkValue?.InternalCheckName + " Component ID " + forComponent.Id.ToString() + ".  The error was " + exp.Message); }
        }

        /// <summary>
        /// Each calibration element is matched by name against the calibrations loaded once per
        /// call. Unmatched ones are inserted. Its values are then attached to the component, and a
        /// part-calibration link is added for the component's part if none exists yet.
        /// </summary>
        private void ImportCalibrations(Component forComponent, XElement xComponentElement)
        {
            var xCalibrations = xComponentElement.Element("calibrations");
            if (xCalibrations == null)
            {
                return;
            }

            var allCalibrations = CalibrationList.GetPartCalibrations();
            Calibration calibration = null;
            try
            {
                foreach (var c in xCalibrations.Elements("calibration"))
                {
                    calibration = new Calibration();
                    // Parsing yields the calibration and also its part link through the out
                    // parameter, which is used further down.
                    calibration.FromXml(c, out PartCalibration partCalibration);

                    var theCalibration = allCalibrations.Find(calibration.Name);
                    if (theCalibration == null)
                    {
                        calibration.Id = 0;
                        calibration.Add();
                    }
                    else
                    {
                        // The stored calibration replaces the parsed one, so the values below get
                        // the existing calibration's Id.
                        calibration = theCalibration;
                    }

                    foreach (var cv in c.Elements("calibrationvalue"))
                    {
                        var theCalibrationValue = CalibrationValue.FromXml(cv);

                        theCalibrationValue.Id = 0;
                        theCalibrationValue.ComponentId = forComponent.Id;
                        theCalibrationValue.CalibrationId = calibration.Id;
                        theCalibrationValue.Add();
                    }

                    // Guarded so that two components sharing a part don't add the same
                    // calibration-to-part link twice.
                    if (PartCalibration.GetPartCalibration(calibration.Id, forComponent.PartId) == null)
                    {
                        partCalibration.Id = 0;
                        partCalibration.PartId = forComponent.PartId;
                        partCalibration.CalibrationId = calibration.Id;
                        partCalibration.Add();
                    }
                }
            }
            catch (Exception exp)
            {
                backgroundWorker1.ReportProgress(0,
                    $"*** Error *** Exception adding a Calibration Value for '{calibration.Name}' Component ID: {forComponent.Id}.  The error was {exp.Message}");
            }
        }

        /// <summary>
        /// Each note is re-parented to the new component Id. The loop is inside one try, so a
        /// failing note stops the rest for this component.
        /// </summary>
        private void ImportNotes(Component forComponent, XElement xComponentElement)
        {
            var xNotes = xComponentElement.Element("notes");
            if (xNotes != null)
            {
                try
                {
                    foreach (var n in xNotes.Elements("note"))
                    {
                        Note theNote = Note.FromXML(n);

                        theNote.ParentId = forComponent.Id;
                        theNote.Add();
                    }
                }
                catch (Exception exp) { backgroundWorker1.ReportProgress(0, "*** Error *** An exception occured adding a Note for Component ID " + forComponent.Id.ToString() + ".  The error was " + exp.Message); }
            }
        }

        /// <summary>
        /// Works like ImportNotes. Each document is attached to the new component Id, and the first
        /// exception ends the loop with one error line.
        /// </summary>
        private void ImportDocuments(Component forComponent, XElement xComponentElement)
        {
            var xDocuments = xComponentElement.Element("documents");
            if (xDocuments != null)
            {
                try
                {
                    foreach (var d in xDocuments.Elements("document"))
                    {
                        Document theDocument = Document.FromXml(d);

                        theDocument.ParentId = forComponent.Id;
                        theDocument.Add();
                    }
                }
                catch (Exception exp) { backgroundWorker1.ReportProgress(0, $"*** Error *** An exception occured adding a Document for Component ID {forComponent.Id}. The error was {exp.Message}"); }
            }
        }

        /// <summary>
        /// Inserts each history entry as a new record for forComponent, rewriting references to
        /// records imported earlier in this run. When no imported record matches an ID, the
        /// original value stays.
        /// </summary>
        private void ImportComponentHistory(Component forComponent, XElement xComponentHistoryElement)
        {
            var list = new ComponentHistoryList();
            list.FromXML(xComponentHistoryElement);

            try
            {
                foreach (var ch in list)
                {
                    ch.ID = 0;
                    ch.ComponentID = forComponent.Id;
                    // Example: an entry with ChassisHistoryID 12 is remapped to whatever Id the
                    // history item recorded with original ID "12" received on insert.
                    var item = FindImportedObject(_importedChassisHistory, ch.ChassisHistoryID.ToString());
                    if (item != null)
                    {
                        ch.ChassisHistoryID = ((ChassisHistory)item.ImportedObject).Id;
                    }

                    // Zero is treated as having no parent and is left untouched.
                    if (ch.ParentID != 0)
                    {
                        // Depth-first import means ancestors are already in _importedComponents
                        // when a child's history is processed.
                        item = FindImportedObject(_importedComponents, ch.ParentID.ToString());
                        if (item != null)
                        {
                            ch.ParentID = ((Component)item.ImportedObject).Id;
                        }
                    }

                    ch.Add();
                }
            }
            catch(Exception exp) { backgroundWorker1.ReportProgress(0, "*** Error *** An exception occured Component History for Component ID " + forComponent.Id.ToString() + ".  The error was " + exp.Message); }
        }

        /// <summary>
        /// Imports the optional chassistemplate section. It is skipped when a template of that name
        /// exists or when any part or part class it references is missing. Otherwise it adds the
        /// template and its part tree.
        /// </summary>
        private void ImportChassisTemplate(XElement xTopElement)
        {
            var xCt = xTopElement.Element("chassistemplate");

            if (xCt == null)
                return;

            // A chassistemplate element without a name attribute throws here, and DoWork reports
            // it.
            var templateName = xCt.Attribute("name").Value;

            if (BuildTemplate.Find(templateName) != null)
            {
                backgroundWorker1.ReportProgress(0, $"Chassis template {templateName} Already Existed and was not imported");
                return;
            }

            // The check runs before the template is added, so a failed check leaves no partial
            // template.
            if (!ValidateChassisTemplateImport(xCt))
            {
                backgroundWorker1.ReportProgress(0, $"Chassis template {templateName} Already Existed and was not imported");
                return;
            }

            BuildTemplate chassisTemplate = new BuildTemplate("", templateName);
            chassisTemplate.Add();
            
            try
            {
                // Only top-level ctp elements are handled here. ImportChassisTemplateParts adds
                // their nested ctp elements as children.
                foreach (var ct in xCt.Elements("ctp"))
                {
                    var ctp = BuildTemplatePart.FromXml(ct);
                    ctp.BuildTemplateId = chassisTemplate.Id;
                    ctp.Add();
                    ImportChassisTemplateParts(ct, ctp);
                }
            }
            catch (Exception exp) { backgroundWorker1.ReportProgress(0, $"*** Error *** An exception occured adding a ChassisTemplatePart for Template {templateName}.  The error was {exp.Message}"); }

            backgroundWorker1.ReportProgress(0, $"Chassis template {templateName} Added");
        }

        /// <summary>
        /// Checks every ctp at any depth and counts every missing reference rather than stopping at
        /// the first, so all of them are reported.
        /// </summary>
        private bool ValidateChassisTemplateImport(XElement xCtElement)
        {
            var partClassList = PartClassList.GetAll();
            var partList = PartList.GetParts();

            var validationErrorCount = 0;

            foreach (var xCtp in xCtElement.Descendants("ctp"))
            {
                var partNumber = CaldarioXml.GetAttributeString(xCtp, "pn");
                var partClassname = CaldarioXml.GetAttributeString(xCtp, "pc");

                // The part class takes precedence. Example: pc="Frame" with pn="123" only checks
                // that class Frame exists, and pn is ignored.
                if (!string.IsNullOrEmpty(partClassname))
                {
                    if (partClassList.Find(partClassname) == null)
                    {
                        validationErrorCount++;
                        backgroundWorker1.ReportProgress(0, $"*** Error *** ChassisTemplate references the Part Class {partClassname} which does not exist in this database.");   
                    }
                }
                else
                {
                    if (partList.Find(partNumber) == null)
                    {
                        validationErrorCount++;
                        backgroundWorker1.ReportProgress(0, $"*** Error *** ChassisTemplate references the Part  {partNumber} which does not exist in this database.");
                    }
                }
            }

            return validationErrorCount == 0;
        }

        /// <summary>
        /// Each nested ctp is added under the same template with ParentId set to its enclosing
        /// part. Add runs before recursing, so children receive the parent's new Id.
        /// </summary>
        private void ImportChassisTemplateParts(XElement xChassisTemplatePartsElement, BuildTemplatePart parentCtp)
        {
            foreach (var xCtp in xChassisTemplatePartsElement.Elements("ctp"))
            {
                var childCtp = BuildTemplatePart.FromXml(xCtp);

                childCtp.BuildTemplateId = parentCtp.BuildTemplateId;
                childCtp.ParentId = parentCtp.Id;
                childCtp.Add();

                ImportChassisTemplateParts(xCtp, childCtp);
            }
        }

        /// <summary>
        /// Linear search comparing the stored original ID string. It returns the first match, or
        /// null when the ID was not imported in this run.
        /// </summary>
        private ImportObject FindImportedObject(List<ImportObject> listObjects, string findItem)
        {
            return listObjects.FirstOrDefault(thisObject => thisObject.OriginalID == findItem);
        }

        /// <summary>
        /// Writes each results line as one line of a text file chosen by the user.
        /// </summary>
        private void bnSaveResults_Click(object sender, EventArgs e)
        {
            var save = new SaveFileDialog { DefaultExt = "txt", Filter = "Text File (*.txt)|*.txt", FileName = "Lifecheck_Import_Chassis.txt" };
            if (save.ShowDialog() == DialogResult.OK)
            {
                var writer = new System.IO.StreamWriter(save.FileName);
                foreach (ListViewItem item in lvResults.Items)
                {
                    writer.WriteLine(item.Text);
                }
                writer.Close();
                MessageBox.Show("Import Results successfully Saved");
            }
        } 
        #endregion
    }
}
