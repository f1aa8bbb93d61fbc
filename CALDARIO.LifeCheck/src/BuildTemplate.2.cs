/*
 * Models a build template: a named, optionally categorised tree of template parts, each holding a
 * part or a part class and a parent template-part Id, where parent 0 is the top level. Records are
 * saved through LifeCheckDataAccess, and Add and Update forward to each other depending on whether
 * Id is still 0. Copying, XML output and Excel export all walk the tree depth-first, loading
 * children by parent Id. Update(Component) compares a component's child tree with each template
 * linked to its part. It lists the removals and additions in message boxes and, on a Yes, writes
 * them into that template.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Linq;
using System.Windows.Forms;
using CALDARIO.Common;
using Infragistics.Documents.Excel;


namespace CALDARIO.LifeCheck
{
    public class BuildTemplate
    {
        public enum TemplateType { Chassis, Assembly };
        public int Id { get; set; }
        public string Category { get; set; }
        public string Name { get; set; }
        public TemplateType Type { get; set; }
        public bool Retired { get; set; }

        /// <summary>
        /// Joins category and name for display, e.g. Category "Front" and Name "Wing" give "Front
        /// &gt; Wing"; only an empty Category leaves just the name. JsonIgnore keeps this derived
        /// value out of serialized output.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string FullName
        {
            get
            {
                if (Category != "")
                    return Category + " > " + Name;
                else
                    return Name;
            }
        }

        /// <summary>
        /// Id 0 marks a template not yet stored; Add inserts it and Update forwards to Add.
        /// </summary>
        public BuildTemplate()
        {
            Id = 0;
            Name = Category = string.Empty;
            Type = TemplateType.Chassis;
            Retired = false;
        }
        /// <summary>
        /// Id is left at its default 0, so the first Add or Update inserts a new record.
        /// </summary>
        public BuildTemplate(string category, string name, TemplateType ofType)
        {
            this.Category = category;
            this.Name = name;
            this.Type = ofType;
            Retired = false;
        }
        /// <summary>
        /// Copies Id as well, so saving the copy updates the source's record rather than creating a
        /// new one; CopyTemplate instead inserts a new template and copies its parts.
        /// </summary>
        public BuildTemplate(BuildTemplate other)
            : this()
        {
            Clone(other);
        }
        private void Clone(BuildTemplate other)
        {
            Id = other.Id;
            Name = other.Name;
            Category = other.Category;
            Type = other.Type;
            Retired = other.Retired;
        }

        /// <summary>
        /// Inserts only when Id is 0 and keeps the returned key; a saved template is sent to
        /// Update. Add and Update each test the opposite Id case, so their forwarding stops after
        /// one hop.
        /// </summary>
        public void Add()
        {
            if (Id != 0)
            {
                Update();
                return;
            }
            Id = new LifeCheckDataAccess().BuildTemplateAdd(this);
        }
        public void Update()
        {
            if (Id == 0)
            {
                Add();
                return;
            }
            new LifeCheckDataAccess().BuildTemplateUpdate(this);
        }
        public void Delete()
        {
            new LifeCheckDataAccess().BuildTemplateDelete(this);
        }
        /// <summary>
        /// The flag is set before the call so the data layer receives the new value.
        /// </summary>
        public void Retire(bool retire)
        {
            Retired = retire;
            new LifeCheckDataAccess().BuildTemplateRetire(this);
        }

        /// <summary>
        /// The copy takes the new name and keeps the source's Category and Type. Retired stays at
        /// its default.
        /// </summary>
        public BuildTemplate CopyTemplate(string newName)
        {
            BuildTemplate newTemplate = new BuildTemplate() { Name = newName, Category = this.Category, Type = this.Type };
            // The new template is saved first because each copied part needs its Id.
            newTemplate.Add();
            BuildTemplateParts parts = new BuildTemplateParts();
            // Parent 0 selects the top-level parts; the private overload then copies each one's
            // subtree.
            parts.Populate(this.Id, 0);
            foreach (BuildTemplatePart part in parts)
            {
                CopyTemplate(newTemplate.Id, part, 0);
            }
            return newTemplate;
        }
        /// <summary>
        /// Copies one part and its subtree into the new template, reusing the loaded part object as
        /// the new record.
        /// </summary>
        private void CopyTemplate(int newTemplateId, BuildTemplatePart templatePart, int parentTemplatePartId)
        {
            BuildTemplateParts subTemplateParts = new BuildTemplateParts();
            // Children are read while templatePart.Id still holds the source Id; after the reset
            // below it would be 0 and this lookup would return the top-level parts instead.
            subTemplateParts.Populate(this.Id, templatePart.Id);

            templatePart.Id = 0;
            templatePart.BuildTemplateId = newTemplateId;
            templatePart.ParentId = parentTemplatePartId;
            // With Id 0 this inserts and sets templatePart.Id to the new key, which becomes the
            // ParentId of the copied children. E.g. source part 10 with child 11, copied as new
            // part 50, gives the copied child ParentId 50.
            templatePart.Add();
            foreach (BuildTemplatePart subPart in subTemplateParts)
            {
                CopyTemplate(newTemplateId, subPart, templatePart.Id);
            }
        }


        /// <summary>
        /// Adds the descendants of templateComponent, not the component itself, as parts of this
        /// template, nested as in the component tree. BuildTemplateId is taken from Id as it
        /// stands, which is 0 until the template has been saved.
        /// </summary>
        public void CopyAssembly(Component templateComponent)
        {
            CopyAssembly(templateComponent, null);
        }

        private void CopyAssembly(Component templateComponent, BuildTemplatePart parentTemplatePart)
        {
            foreach (Component comp in templateComponent.ChildComponents)
            {
                // Children of the top component get ParentId 0; deeper ones take the Id their
                // parent received from its Add just before.
                BuildTemplatePart templatePart = new BuildTemplatePart() { BuildTemplateId = Id, PartId = comp.PartId, ParentId = parentTemplatePart == null ? 0 : parentTemplatePart.Id };
                templatePart.Add();
                CopyAssembly(comp, templatePart);
            }
        }

        /// <summary>
        /// Checks the templates GetForPart returns for component.Part, plus the part's own template
        /// when it has one. Each template gets its own message box; a No leaves that template
        /// unchanged and moves on to the next.
        /// </summary>
        public static void Update(Component component)
        {
            BuildTemplates templates = BuildTemplates.GetForPart(component.Part);
            // Check if the current template is in the list as well
            if (component.Part.BuildTemplateId != 0)
                templates.Add(Get(component.Part.BuildTemplateId));
            // No template to check: tell the user and stop.
            if (templates.Count == 0)
            {
                MessageBox.Show("'" + component.Part.PartNumber + "' is not referenced by any templates", "No Templates");
                return;

            }
            // Check each template to see if any updates are required.
            foreach (BuildTemplate bt in templates)
            {
                List<BuildTemplateChange> changes = bt.GetChanges(component);
                string msg = string.Format("There are {0} change(s) required to the template '{1}'\n\n", changes.Count, bt.Name);
                if (changes.Count == 0)
                {
                    MessageBox.Show(msg, "No Changes");
                }
                else
                {
                    foreach (BuildTemplateChange change in changes)
                    {
                        msg += "\n" + change.ToString();
                    }
                    msg += "\n\nDo you want to apply the changes to this template?";
                    if (MessageBox.Show(msg, "Changes required", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        ApplyChangesToTemplate(bt, changes);
                    }
                }
            }
        }
        /// <summary>
        /// Applies changes in list order and reports success once at the end. A remove deletes the
        /// stored template part; an add inserts one part for the component under the change's
        /// template part, or at the top level when that is null. Only the component's own part is
        /// added, not its children.
        /// </summary>
        private static void ApplyChangesToTemplate(BuildTemplate template, List<BuildTemplateChange> changes)
        {
            foreach (BuildTemplateChange change in changes)
            {
                if (change.Operation == BuildTemplateChange.OPERATION.remove)
                {
                    change.BuildTemplatePart.Delete();
                }
                else if (change.Operation == BuildTemplateChange.OPERATION.add)
                {
                    BuildTemplatePart newPart = new BuildTemplatePart() { BuildTemplateId = template.Id, ParentId = change.BuildTemplatePart == null ? 0 : change.BuildTemplatePart.Id, PartId = change.Component.PartId };
                    newPart.Add();

                }
            }
            MessageBox.Show("The changes have been applied to the template '" + template.Name + "'", "Success");
        }

        /// <summary>
        /// Returns the changes needed to make this template match the component's children. When
        /// the part's own template is this one, the comparison starts at the top level (parent 0).
        /// Otherwise it starts under the template part holding the component's part, and an empty
        /// list comes back if there is none.
        /// </summary>
        public List<BuildTemplateChange> GetChanges(Component templateComponent)
        {
            List<BuildTemplateChange> changes = new List<BuildTemplateChange>();
            // First get all the part in this template regardless of depth
            BuildTemplateParts templateParts = GetBuildTemplateParts();
            int templatePartId = 0;
            if (templateComponent.Part.BuildTemplateId != this.Id)
            {
                BuildTemplatePart templatePart = templateParts.FindPart(templateComponent.PartId);
                if (templatePart == null)
                    return changes;
                templatePartId = templatePart.Id;
            }
            BuildTemplateParts levelTemplateParts = templateParts.GetAll(templatePartId);
            ComponentList levelComponents = templateComponent.ChildComponents;
            GetChanges(templateParts, levelTemplateParts, levelComponents, templatePartId, changes);
            return changes;

        }
        /// <summary>
        /// Compares one level of template parts with one level of components and recurses into
        /// matched pairs. E.g. template level A, B against components A, C yields remove B and add
        /// C, then compares the children of A. An added component is not descended into, so its own
        /// children produce no changes.
        /// </summary>
        private void GetChanges(BuildTemplateParts templateParts, BuildTemplateParts levelTemplateParts, ComponentList levelComponents, int parentTemplatePartId, List<BuildTemplateChange> changes)
        {
            // Work out parts removed from template first

            foreach (BuildTemplatePart templatePart in levelTemplateParts)
            {
                // If the template is for a class rather than the part itself then skip this check
                // only changes part on a parent assembly will update a class template
                if (templatePart.PartId == 0)
                    continue;

                // Template parts are matched to components by part number here, while the add pass
                // below matches by PartId.
                Component comp = levelComponents.FindByPartNumber(templatePart.Part.PartNumber);
                if (comp == null)
                {
                    // A remove carries the template part to delete and no component.
                    changes.Add(new BuildTemplateChange(BuildTemplateChange.OPERATION.remove, templatePart, null));
                }
                else
                {
                    BuildTemplateParts subTemplateParts = templateParts.GetAll(templatePart.Id);
                    ComponentList subComponents = comp.ChildComponents;
                    GetChanges(templateParts, subTemplateParts, subComponents, templatePart.Id, changes);
                }
            }
            // Now work out parts added to the template
            foreach (Component comp in levelComponents)
            {
                bool inTemplate = false;
                // A component counts as present when any template part at this level has its
                // PartId; class entries, with PartId 0, match only a component whose PartId is
                // also 0.
                foreach (BuildTemplatePart templatePart in levelTemplateParts)
                {
                    if (comp.PartId == templatePart.PartId)
                    {
                        inTemplate = true;
                        break;
                    }
                }
                if (!inTemplate)
                {
                    // The add records the template part above this level. At the top level
                    // parentTemplatePartId is 0, and when Find returns null ApplyChangesToTemplate
                    // places the part at the top level.
                    BuildTemplatePart parentPart = templateParts.Find(parentTemplatePartId);
                    changes.Add(new BuildTemplateChange(BuildTemplateChange.OPERATION.add, parentPart, comp));
                }
            }
        }


        /// <summary>
        /// Appends a buildtemplate element carrying this template's name and nests each part's
        /// element under its parent's, so the XML mirrors the tree. Each part's children come from
        /// a separate Populate call.
        /// </summary>
        public void ToXML(XElement xParentElement)
        {
            XElement thisXElement = new XElement("buildtemplate");
            xParentElement.Add(thisXElement);
            thisXElement.SetAttributeValue("name", Name);

            BuildTemplateParts parts = new BuildTemplateParts();
            parts.Populate(this.Id, 0);

            foreach (BuildTemplatePart part in parts)
            {
                XElement xElement = part.ToXml(thisXElement);
                ToXML(part, xElement);
            }

        }
        private void ToXML(BuildTemplatePart parentCTP, XElement xParentElement)
        {
            BuildTemplateParts parts = new BuildTemplateParts();
            parts.Populate(this.Id, parentCTP.Id);

            foreach (BuildTemplatePart part in parts)
            {
                XElement xElement = part.ToXml(xParentElement);
                ToXML(part, xElement);
            }
        }


        /// <summary>
        /// Loads the template's parts at every depth in one set (parent argument -1), which callers
        /// then split by parent with GetAll.
        /// </summary>
        public BuildTemplateParts GetBuildTemplateParts()
        {
            BuildTemplateParts parts = new BuildTemplateParts();
            parts.Populate(this.Id, -1);
            return parts;
        }


        /// <summary>
        /// Writes the template to an Excel 2007 workbook with one sheet: a header row of nine
        /// columns, then one row per part in depth-first order with its depth in BOM LEVEL. Returns
        /// true whenever Save completes; failures surface as exceptions.
        /// </summary>
        public bool Export(string filename)
        {
            Workbook wb = new Workbook(WorkbookFormat.Excel2007);
            Worksheet worksheet = wb.Worksheets.Add("Chassis Template");
            #region Add Column Headers

            int currentRow = 0;
            int currentCol = 0;
            worksheet.Rows[currentRow].Cells[currentCol++].Value = "PART NUMBER";
            worksheet.Rows[currentRow].Cells[currentCol++].Value = "DESCRIPTION";
            worksheet.Rows[currentRow].Cells[currentCol++].Value = "TYPE";
            worksheet.Rows[currentRow].Cells[currentCol++].Value = "BOM LEVEL";
            worksheet.Rows[currentRow].Cells[currentCol++].Value = "LIFED";
            worksheet.Rows[currentRow].Cells[currentCol++].Value = "LIFE NEW RACE";
            worksheet.Rows[currentRow].Cells[currentCol++].Value = "SERVICE NEW RACE";
            worksheet.Rows[currentRow].Cells[currentCol++].Value = "PART CLASS";
            worksheet.Rows[currentRow].Cells[currentCol++].Value = "COMMENT";
            #endregion

            BuildTemplateParts allTemplateParts = this.GetBuildTemplateParts();
            int bomlevel = 0;
            int parentId = 0;
            BuildTemplateParts parts = allTemplateParts.GetAll(parentId);
            // currentRow is passed by ref so every level appends below the rows already written.
            ExportLevel(allTemplateParts, parts, worksheet, ref currentRow, bomlevel);


            wb.Save(filename,null);

            return true;
        }

        /// <summary>
        /// rowno is incremented before each write, so the first part lands on row 1 under the
        /// headers. E.g. a top part with two children fills rows 1 to 3 with BOM levels 0, 1, 1.
        /// </summary>
        private void ExportLevel(BuildTemplateParts allTemplateParts, BuildTemplateParts templateParts, Worksheet worksheet, ref int rowno, int bomlevel)
        {
            foreach (BuildTemplatePart part in templateParts)
            {
                rowno++;
                int col = 0;
                #region Export Row
                if (part.Part != null)
                {
                    worksheet.Rows[rowno].Cells[col++].Value = part.Part.PartNumber;
                    worksheet.Rows[rowno].Cells[col++].Value = part.Part.Description;
                    worksheet.Rows[rowno].Cells[col++].Value = Part.PartTypeToStringShort(part.Part.PartType);
                    worksheet.Rows[rowno].Cells[col++].Value = bomlevel;
                    worksheet.Rows[rowno].Cells[col++].Value = part.Part.Lifed ? "Y" : "N";
                    worksheet.Rows[rowno].Cells[col++].Value = part.Part.DefaultLifeLimit1;
                    worksheet.Rows[rowno].Cells[col++].Value = part.Part.DefaultServiceLimit1;
                    worksheet.Rows[rowno].Cells[col++].Value = "";
                    worksheet.Rows[rowno].Cells[col++].Value = part.Comment;
                }
                else
                {
                    // A part-class entry: its name goes in the part number column and in PART
                    // CLASS, its full name in the description, with a fixed N and zero limits.
                    worksheet.Rows[rowno].Cells[col++].Value = part.PartClass.Name; 
                    worksheet.Rows[rowno].Cells[col++].Value = part.PartClass.FullName; 
                    worksheet.Rows[rowno].Cells[col++].Value = "";
                    worksheet.Rows[rowno].Cells[col++].Value = bomlevel;
                    worksheet.Rows[rowno].Cells[col++].Value = "N";
                    worksheet.Rows[rowno].Cells[col++].Value = 0;
                    worksheet.Rows[rowno].Cells[col++].Value = 0;
                    worksheet.Rows[rowno].Cells[col++].Value = part.PartClass.Name;    // Set PartClass Column value
                    worksheet.Rows[rowno].Cells[col++].Value = part.Comment;
                }
                #endregion
                // Now recurse down any lower levels
                BuildTemplateParts subParts = allTemplateParts.GetAll(part.Id);
                ExportLevel(allTemplateParts, subParts, worksheet, ref rowno, bomlevel + 1);
            }
        }
        /// <summary>
        /// Only the name is read, so the template has Id 0 and Add inserts it; Category and Type
        /// keep their defaults. An element without a name attribute makes Attribute return null,
        /// and the Value access then throws.
        /// </summary>
        public static BuildTemplate FromXML(XElement xElement)
        {
            return new BuildTemplate() { Name = xElement.Attribute("name").Value };
        }
        /// <summary>
        /// Builds a template from a query row; a missing type value gives 0, which is
        /// TemplateType.Chassis.
        /// </summary>
        public static BuildTemplate FromData(DataRow dataRow)
        {
            BuildTemplate bt = new BuildTemplate()
            {
                Id = Utility.GetDataColumnValueAsInt(dataRow, "ichassistemplate_id", 0),
                Name = Utility.GetDataColumnValueAsString(dataRow, "ichassistemplate_name"),
                Type = (TemplateType)Utility.GetDataColumnValueAsInt(dataRow, "ichassistemplate_type", 0),
                Category = Utility.GetDataColumnValueAsString(dataRow, "ichassistemplate_category"),
                Retired = Utility.GetDataColumnValueAsBool(dataRow, "ichassistemplate_retired", false)
            };
            return bt;
        }
        public static BuildTemplate Find(string templateName)
        {
            return new LifeCheckDataAccess().GetBuildTemplate(templateName);
        }
        public static BuildTemplate GetAssignedToChassis(string chassisName)
        {
            return new LifeCheckDataAccess().GetBuildTemplateForChassis(chassisName);
        }
        public static BuildTemplate Get(int id)
        {
            return new LifeCheckDataAccess().GetBuildTemplate(id);
        }
        /// <summary>
        /// Returns only Name, without the category prefix that FullName adds.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// One difference found by GetChanges. A remove carries the template part to delete; an add
    /// carries the parent template part, possibly null, and the component to add.
    /// </summary>
    public class BuildTemplateChange
    {
        public enum OPERATION { remove, add };
        public BuildTemplatePart BuildTemplatePart { get; set; }

        public BuildTemplateChange.OPERATION Operation { get; set; }
        public Component Component { get; set; }

        public BuildTemplateChange(OPERATION operation, BuildTemplatePart buildTemplatePart, Component component)
        {
            this.Operation = operation;
            this.Component = component;
            this.BuildTemplatePart = buildTemplatePart;
        }

        /// <summary>
        /// Reads the part number from the template part for a remove and from the component for an
        /// add, matching which of the two each operation fills in.
        /// </summary>
        public override string ToString()
        {
            string msg;
            if (this.Operation == OPERATION.remove)
            {
                msg = "Part '" + this.BuildTemplatePart.Part.PartNumber + "' REMOVED";
            }
            else
            {
                msg = "Part '" + this.Component.Part.PartNumber + "' ADDED";
            }
            return msg;
        }

    }
}
