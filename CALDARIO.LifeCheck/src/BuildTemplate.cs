/*
 * Holds one build template (a named, categorized, optionally retired tree of parts) and moves it
 * to and from the database through LifeCheckDataProvider, XML, DataRow and an Excel sheet. The
 * template's parts form a tree held as BuildTemplatePart rows, where ParentId 0 marks a top-level
 * part. Copying, XML export and Excel export all walk that tree recursively, level by level. The
 * static Update(Component) path compares a live component tree with each template that uses its
 * part, builds BuildTemplateChange items, asks the user through message boxes, and applies
 * remove/add edits. CloneAllocations copies event allocation chassis and components from one
 * template to another by matching allocation items on PartId.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Infragistics.Documents.Excel;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    public class BuildTemplate
    {
        /// <summary>
        /// Only two distinct values exist: every extra name is an alias equal to Chassis (0) or
        /// Assembly (1), so any of them compares equal to its base value and an int read from the
        /// database maps onto one of the two.
        /// </summary>
        public enum TemplateType
        {
            Chassis,
            Assembly,
            CHASSIS = Chassis, ChassisBuild = Chassis, Build = Chassis, CHASSIS_OVERHAUL = Chassis, Generic = Chassis, None = Chassis,
            AssemblyBuild = Assembly, TEMPLATE_ASSEMBLY = Assembly
        };


        /// <summary>
        /// These are flags
        /// </summary>
        public enum TemplateOptions
        {
            /// <summary>
            /// Bit values meant to be OR-ed together into the integer Options property.
            /// </summary>
            None            = 0x00000000,
            Allocations     = 0x00000001,
        }

        public int Id { get; set; }

        public string Category { get; set; }

        public string Name { get; set; }

        public TemplateType Type { get; set; }

        public bool Retired { get; set; }
        
        /// <summary>
        /// Bit set built from TemplateOptions; other bits are kept as they are by
        /// SetIsAllocationTemplate.
        /// </summary>
        public int Options { get; set; }
        public bool IsAllocationTemplate
        {
            get
            {
                return ((Options & (int)TemplateOptions.Allocations) != 0);
            }
        }

        /// <summary>
        /// Sets or clears only the Allocations bit, for example Options 0 with true becomes 1, then
        /// false returns it to 0. This changes the object only; Add or Update must be called to
        /// store it.
        /// </summary>
        public void SetIsAllocationTemplate( bool isAllocationTemplate)
        {
            if (isAllocationTemplate)
            {
                this.Options |= (int)TemplateOptions.Allocations;
            }
            else
            {
                this.Options &= ~((int)TemplateOptions.Allocations);
            }
        }
        public int RaceFormulaId { get; set; }

        /// <summary>
        /// Excluded from JSON because it is computed; with Category "Engines" and Name "Base" it
        /// gives "Engines &gt; Base", and with an empty category just "Base".
        /// </summary>
        [JsonIgnore]
        public string FullName
        {
            get
            {
                return Category != "" ? Category + " > " + this.Name : this.Name;
            }
        }

        /// <summary>
        /// Id 0 marks a template that has not yet been stored; Add and Update both rely on that.
        /// </summary>
        public BuildTemplate()
        {
            Id = 0;
            Name = Category = string.Empty;
            Type = TemplateType.Chassis;
            Retired = false;
            RaceFormulaId = 0;
            Options = 0;
        }

        /// <summary>
        /// Chains to the default constructor first, so Id and Options start at 0 before the given
        /// values are set.
        /// </summary>
        public BuildTemplate(string category, string name, TemplateType ofType = TemplateType.Chassis) : this()
        {
            Category = category;
            Name = name;
            Type = ofType;
            Retired = false;
            RaceFormulaId = 0;
        }

        /// <summary>
        /// Copy constructor: takes every stored field, including Id, so callers making a new record
        /// must reset Id to 0 themselves.
        /// </summary>
        public BuildTemplate(BuildTemplate other) : this()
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
            RaceFormulaId = other.RaceFormulaId;
            Options = other.Options;
        }

        /// <summary>
        /// Inserts when Id is 0 and keeps the Id returned by the data provider. With an Id already
        /// set it defers to Update, so calling either method stores the template.
        /// </summary>
        public void Add()
        {
            if (Id != 0)
            {
                Update();
                return;
            }
            
            var dp = new LifeCheckDataProvider();
            Id = dp.BuildTemplateAdd(this);
        }

        public void Update()
        {
            if (Id == 0)
            {
                Add();
                return;
            }

            var dp = new LifeCheckDataProvider();
            dp.BuildTemplateUpdate(this);
        }

        public void Delete()
        {
            var dp = new LifeCheckDataProvider();
            dp.BuildTemplateDelete(this);
        }

        /// <summary>
        /// Sets the flag and stores it at once through a dedicated data provider call, rather than
        /// through a full Update.
        /// </summary>
        public void Retire(bool retire)
        {
            this.Retired = retire;

            var dp = new LifeCheckDataProvider();
            dp.BuildTemplateRetire(this);
        }

        /// <summary>
        /// Add a copy of this template to the Database
        /// </summary>
        public BuildTemplate CopyTemplate(string newName)
        {
            // Id is forced to 0 so that Add inserts a new row and gives the copy its own Id, which
            // the part copies below need.
            var newTemplate = new BuildTemplate(this) { Name = newName, Id = 0 };
            
            // add new template
            newTemplate.Add();
            
            // copy all parts, starting from TOP
            var parts = new BuildTemplateParts();
            // Parent 0 selects only the top-level parts of the source template; each one's subtree
            // is copied by the recursive overload.
            parts.Populate(this.Id, 0);

            foreach (var part in parts)
            {
                CopyTemplate(newTemplate.Id, part, 0);
            }

            return newTemplate;
        }

        /// <summary>
        /// Recursive copy from cascading COPY function
        /// </summary>
        /// <param name="newTemplateId"></param>
        /// <param name="templatePart"></param>
        /// <param name="parentTemplatePartId"></param>
        private void CopyTemplate(int newTemplateId, BuildTemplatePart templatePart, int parentTemplatePartId)
        {
            // get all cascading parts from the part
            var parts = new BuildTemplateParts();
            // Children must be read with the part's original Id before that Id is overwritten
            // below; reading them afterwards would query the new row.
            parts.Populate(this.Id, templatePart.Id);

            // convert this to an add
            templatePart.Id = 0;
            templatePart.BuildTemplateId = newTemplateId;
            templatePart.ParentId = parentTemplatePartId;
            // The source part object itself is reused as the new row: resetting Id to 0 makes Add
            // insert it, and the new Id then becomes ParentId for its children.
            templatePart.Add();

            // cascade down
            foreach (var part in parts)
            {
                CopyTemplate(newTemplateId, part, templatePart.Id);
            }
            
        }

        /// <summary>
        /// Rebuilds a component's subtree as parts of this template, with top-level parts getting
        /// ParentId 0. Parts are tied to this template's Id, so an unsaved template (Id 0) yields
        /// parts with BuildTemplateId 0.
        /// </summary>
        public void CopyAssembly(Component templateComponent)
        {
            CopyAssembly(templateComponent, null);
        }

        private void CopyAssembly(Component templateComponent, BuildTemplatePart parentTemplatePart)
        {
            foreach (Component c in templateComponent.ChildComponents)
            {
                var newPart = new BuildTemplatePart()
                {
                    BuildTemplateId = this.Id,
                    PartId = c.PartId,
                    ParentId = (parentTemplatePart == null) ? 0 : parentTemplatePart.Id
                };
                // Must be stored before recursing so newPart.Id is set and can serve as ParentId
                // for the child parts.
                newPart.Add();
                
                CopyAssembly(c, newPart);
            }
        }

        /// <summary>
        /// Called when a component add/delete has changed to update any templates
        /// </summary>
        /// <param name="component"></param>
        public static void Update(Component component)
        {
            // find the template(s) to verify
            var lTemplates = BuildTemplates.GetForPart(component.Part);
            
            // add in used template, if not already there
            if (component.Part.BuildTemplateId != 0)
                lTemplates.Add(BuildTemplate.Get(component.Part.BuildTemplateId));

            // say if none
            if (lTemplates.Count == 0)
            {
                // Shown when the part is neither listed in any template nor has a template of its
                // own, and nothing else happens.
                MessageBox.Show("'" + component.Part.PartNumber + "' is not referenced by any templates", "No Templates");
                return;
            }

            foreach (BuildTemplate lTemplate in lTemplates)
            {
                // gather all items that need to be changed
                List<BuildTemplateChange> changes = lTemplate.GetChanges(component);

                // For example, two changes on template "Base" give "There are 2 change(s) required
                // to the template 'Base'", followed by one line per change from
                // BuildTemplateChange.ToString.
                string message = string.Format("There are {0} change(s) required to the template '{1}'\n\n", changes.Count, lTemplate.Name);

                if (changes.Count == 0)
                {
                    MessageBox.Show(message, "No Changes");
                    continue;
                    
                }

                foreach (BuildTemplateChange change in changes )
                {
                    message += "\n" + change.ToString();
                }

                message += "\n\nDo you want to apply the changes to this template?";

                // Each template is confirmed separately; answering No leaves that template
                // unchanged and moves on to the next.
                if (MessageBox.Show(message, "Changes required", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    ApplyChangesToTemplate(lTemplate, changes);
                }
            }
        }

        /// <summary>
        /// Bring the template into alignment with the WA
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
                    var ctp = new BuildTemplatePart()
                    {
                        BuildTemplateId = template.Id,
                        ParentId = (change.BuildTemplatePart == null) ? 0 : change.BuildTemplatePart.Id,
                        PartId = change.Component.PartId
                    };
                    ctp.Add();
                }
            }
            MessageBox.Show("The changes have been applied to the template '" + template.Name + "'", "Success");
        }

        /// <summary>
        /// Loads the whole template tree once and then compares it with the component's children,
        /// starting at the top level or at the matching template part. Returns an empty list when
        /// the component's part belongs to a different template and no part of this template
        /// matches it.
        /// </summary>
        public List<BuildTemplateChange> GetChanges(Component templateComponent)
        {
            List<BuildTemplateChange> changes = new List<BuildTemplateChange>();

            // all templates
            BuildTemplateParts templateParts = GetBuildTemplateParts();

            int templateParentId = 0;

            // root component is NOT the top template part
            if (templateComponent.Part.BuildTemplateId != Id)
            {
                // The component sits inside this template rather than at its root, so comparison
                // starts under the template part carrying the same PartId.
                BuildTemplatePart templatePart = templateParts.FindPart(templateComponent.PartId);

                if (templatePart == null)
                {
                    // Chassis has been changed to point to another template or no longer points to this one, so nothing to do
                    return changes;
                }
                templateParentId = templatePart.Id;
            }

            // find all parts at the first level
            BuildTemplateParts templLevelTemplateParts = templateParts.GetAll(templateParentId);
            ComponentList levelComponents = templateComponent.ChildComponents;
        
            GetChanges(templateParts, templLevelTemplateParts, levelComponents, templateParentId, changes);

            return changes;
        }

        /// <summary>
        /// Compares one level and recurses into matched parts. The first pass flags template parts
        /// whose part number no component at this level has (remove); part-class entries (PartId 0)
        /// are skipped. The second pass flags components whose PartId no template part at this
        /// level has (add), attached to the template part with Id parentTemplatePartId. For
        /// example, template parts A and B against components A and C give remove B, a recursion
        /// into A, and add C. Children of an added component get no changes of their own here.
        /// </summary>
        private void GetChanges(BuildTemplateParts templateParts, BuildTemplateParts levelTemplateParts, ComponentList levelComponents, int parentTemplatePartId, List<BuildTemplateChange> changes)
        {
            // find items in the template that are no longer in the WA
            foreach (BuildTemplatePart templatePart in levelTemplateParts)
            {
                // if it's a part...
                if (templatePart.PartId != 0)
                {
                    // does this part exist in the components?
                    Component component = levelComponents.FindByPartNumber(templatePart.Part.PartNumber);

                    if (component == null)
                    {
                        changes.Add(new BuildTemplateChange(BuildTemplateChange.OPERATION.remove, templatePart, null));
                    }
                    else
                    {
                        // look at all of the parts that are children of this part
                        BuildTemplateParts subLevelTemplateParts = templateParts.GetAll(templatePart.Id);
                        ComponentList subLevelComponents = component.ChildComponents;
                        GetChanges(templateParts, subLevelTemplateParts, subLevelComponents, templatePart.Id, changes);
                    }
                }
             }

            foreach (Component levelComponent in levelComponents)
            {
                bool bFound = false;
                foreach (BuildTemplatePart templatePart in levelTemplateParts)
                {
                    if (levelComponent.PartId == templatePart.PartId)
                    {
                        bFound = true;
                        break;
                    }
                }

                if (!bFound)
                {
                    BuildTemplatePart templatePart = templateParts.Find(parentTemplatePartId);
 
                    changes.Add(new BuildTemplateChange(BuildTemplateChange.OPERATION.add, templatePart, levelComponent));
                }
            }
        }

        /// <summary>
        /// Writes a "buildtemplate" element with the template name, then nests each part's "ctp"
        /// element inside its parent's element. Each level is read from the data provider by parent
        /// Id, starting with parent 0.
        /// </summary>
        public void ToXML(XElement xParentElement)
        {
            // Load all level-1 CTParts
            XElement xElement = new XElement("buildtemplate");
            xParentElement.Add(xElement);
            xElement.SetAttributeValue("name", Name);

            var allTemplateParts = new BuildTemplateParts();
            allTemplateParts.Populate(Id,0);
            foreach (var templatePart in allTemplateParts)
            {
                XElement xSubElement = templatePart.ToXml(xElement);
                ToXML(templatePart, xSubElement);
            }
        }

        private void ToXML(BuildTemplatePart parentCTP, XElement xParentElement)
        {
            var allTemplateParts = new BuildTemplateParts();
            allTemplateParts.Populate(Id, parentCTP.Id);
            foreach (var templatePart in allTemplateParts)
            {
                XElement xSubElement = templatePart.ToXml(xParentElement);
                ToXML(templatePart, xSubElement);
            }
        }

        /// <summary>
        /// Gets all of the "top" level templates parts and all of its related children recursively
        /// </summary>
        /// <returns></returns>
        public BuildTemplateParts GetBuildTemplateParts()
        {
            BuildTemplateParts templateParts = new BuildTemplateParts();
            templateParts.Populate(Id, -1);


            return templateParts;
        }

        /// <summary>
        /// Writes a single-sheet workbook: a header in row 0 and one row per template part in
        /// depth-first order, with BOM LEVEL starting at 0 for top-level parts. Returns true
        /// whenever Save returns.
        /// </summary>
        public bool Export(string filename)
        {
            Workbook workbook = new Workbook(WorkbookFormat.Excel2007);

            Worksheet worksheet = workbook.Worksheets.Add("Chassis Template");

            // current row number
            int rowno = 0;
            int columnOrd = 0;

            worksheet.Rows[rowno].Cells[(columnOrd)].Value = "PART NUMBER";
            worksheet.Rows[rowno].Cells[(columnOrd + 1)].Value = "DESCRIPTION";
            worksheet.Rows[rowno].Cells[(columnOrd + 2)].Value = "TYPE";
            worksheet.Rows[rowno].Cells[(columnOrd + 3)].Value = "BOM LEVEL";
            worksheet.Rows[rowno].Cells[(columnOrd + 4)].Value = "LIFED";
            worksheet.Rows[rowno].Cells[(columnOrd + 5)].Value = "LIFE NEW RACE";
            worksheet.Rows[rowno].Cells[(columnOrd + 6)].Value = "SERVICE NEW RACE";
            worksheet.Rows[rowno].Cells[(columnOrd + 7)].Value = "PART CLASS";
            worksheet.Rows[rowno].Cells[(columnOrd + 8)].Value = "COMMENT";

            BuildTemplateParts templateParts = GetBuildTemplateParts();

            int bomlevel = 0;
            int parentTemplatePartId = 0;
            BuildTemplateParts level = templateParts.GetAll(parentTemplatePartId);
            // rowno is passed by reference so that every recursive call moves one shared row
            // counter forward. For example, top part A goes to row 1, its child A1 to row 2 at
            // level 1, and the next top part B to row 3.
            ExportLevel(templateParts, level, worksheet, ref rowno, bomlevel);

            workbook.Save(filename);
            return true;
        }

        /// <summary>
        /// Writes one row for each part at this level and then its children directly below it, one
        /// BOM level deeper. A part with no Part is written from its PartClass, with "N" for lifed
        /// and 0 for both limits.
        /// </summary>
        private void ExportLevel(BuildTemplateParts allTemplateParts, BuildTemplateParts templateParts, Worksheet worksheet, ref int rowno, int bomlevel)
        {
            foreach (BuildTemplatePart part in templateParts)
            {
                rowno++;
                int columnOrd = 0;

                // note -- not sure if part id 0 can happen anymore (obsolete of Partclass)
                if (part.Part != null)
                {
                    worksheet.Rows[rowno].Cells[(columnOrd)].Value = (part.Part.PartNumber);
                    worksheet.Rows[rowno].Cells[(columnOrd + 1)].Value = (part.Part.Description);
                    worksheet.Rows[rowno].Cells[(columnOrd + 2)].Value = Part.PartTypeToStringShort(part.Part.PartType);
                    worksheet.Rows[rowno].Cells[(columnOrd + 3)].Value = (bomlevel);
                    worksheet.Rows[rowno].Cells[(columnOrd + 4)].Value = (part.Part.Lifed) ? "Y" : "N";
                    worksheet.Rows[rowno].Cells[(columnOrd + 5)].Value = part.Part.DefaultLifeLimit1;
                    worksheet.Rows[rowno].Cells[(columnOrd + 6)].Value = part.Part.DefaultServiceLimit1;
                    worksheet.Rows[rowno].Cells[(columnOrd + 7)].Value = "";
                    worksheet.Rows[rowno].Cells[(columnOrd + 8)].Value = part.Comment;
                }
                else
                {
                    worksheet.Rows[rowno].Cells[(columnOrd)].Value = (part.PartClass.Name);
                    worksheet.Rows[rowno].Cells[(columnOrd + 1)].Value = (part.PartClass.FullName);
                    worksheet.Rows[rowno].Cells[(columnOrd + 2)].Value = "";
                    worksheet.Rows[rowno].Cells[(columnOrd + 3)].Value = bomlevel;
                    worksheet.Rows[rowno].Cells[(columnOrd + 4)].Value = "N";
                    worksheet.Rows[rowno].Cells[(columnOrd + 5)].Value = 0;
                    worksheet.Rows[rowno].Cells[(columnOrd + 6)].Value = 0;
                    worksheet.Rows[rowno].Cells[(columnOrd + 7)].Value = part.PartClass.Name;
                    worksheet.Rows[rowno].Cells[(columnOrd + 8)].Value = part.Comment;
                }

                BuildTemplateParts level = allTemplateParts.GetAll(part.Id);

                ExportLevel(allTemplateParts, level, worksheet, ref rowno, bomlevel + 1);
            }
        }

        /// <summary>
        /// Reads only the name attribute; Id stays 0 and no parts are read, so the result is a new
        /// unsaved template.
        /// </summary>
        public static BuildTemplate FromXML(XElement xElement)
        {
            BuildTemplate template = new BuildTemplate();
            template.Name = xElement.Attribute("name").Value;
            return template;
        }
        /// <summary>
        /// Maps the ichassistemplate columns, passing a default for every numeric and boolean
        /// column. The integer type is cast straight to TemplateType.
        /// </summary>
        public static BuildTemplate FromData(DataRow dataRow)
        { 
            BuildTemplate buildTemplate = new BuildTemplate()
            {
                Id = Utility.GetDataColumnValueAsInt(dataRow, "ichassistemplate_id", 0),
                Name = Utility.GetDataColumnValueAsString(dataRow, "ichassistemplate_name"),
                Type = (TemplateType)Utility.GetDataColumnValueAsInt(dataRow, "ichassistemplate_type", 0),
                Category = Utility.GetDataColumnValueAsString(dataRow, "ichassistemplate_category"),
                Retired = Utility.GetDataColumnValueAsBool(dataRow, "ichassistemplate_retired", false),
                RaceFormulaId = Utility.GetDataColumnValueAsInt(dataRow, "iraceformula_id", 0),
                Options = Utility.GetDataColumnValueAsInt(dataRow, "ichassistemplate_options", 0),
            };
            return buildTemplate;

        }

        public static BuildTemplate Find(string templateName)
        {
            var dp = new LifeCheckDataProvider();
            return dp.GetBuildTemplate(templateName);
        }

        public static BuildTemplate GetAssignedToChassis(string chassisName)
        {
            var dp = new LifeCheckDataProvider();
            return dp.GetBuildTemplateForChassis(chassisName);
        }

        public static BuildTemplate Get(int id)
        {
            var dp = new LifeCheckDataProvider();
            return dp.GetBuildTemplate(id);
        }

        /// <summary>
        /// Lets lists and combo boxes show the template name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }


        /// <summary>
        /// Copies event allocations from cloneThisTemplate to clonedTemplate. Throws if either
        /// template is null, and does nothing when both have the same Id.
        /// </summary>
        public static void CloneAllocations(BuildTemplate cloneThisTemplate, BuildTemplate clonedTemplate)
        {
            if (clonedTemplate is null)
            {
                throw new ArgumentNullException(nameof(clonedTemplate));
            }

            if (cloneThisTemplate == null)
            {
                throw new ArgumentNullException(nameof(cloneThisTemplate));
            }

            if (clonedTemplate.Id == cloneThisTemplate.Id)
            {
                return;
            }

            int raceFormulaId = cloneThisTemplate is not null ? cloneThisTemplate.RaceFormulaId : 0;

            (EventAllocationComponents allocationComponents, EventAllocationChassisList allocationChassisList) =  EventAllocationComponents.GetAllToClone(cloneThisTemplate.Id, raceFormulaId);

            // get allocation items from cloned template
            AllocationItems sourceItems = AllocationItems.GetAll(cloneThisTemplate);

            // get allocation items from destination template
            AllocationItems destItems = AllocationItems.GetAll(clonedTemplate);

            // Maps a source allocation chassis Id to its clone, so components that share a chassis
            // in the source also share one new chassis in the destination.
            Dictionary<int, EventAllocationChassis> clonedCache = new Dictionary<int, EventAllocationChassis>();

            // match up like items
            AllocationItemMatchResult matchResult = AllocationItemMatcher.GetMatches(sourceItems, destItems, x => x.PartId.ToString());

            // process matching items
            foreach (AllocationItemMatch matchedItem in matchResult.Matches)
            {
                // look for a like part
                EventAllocationComponent sourceAllocationComponent = allocationComponents.FirstOrDefault(a => a.AllocationItemId == matchedItem.Source.Id);

                if (sourceAllocationComponent != null)
                {
                    // find the cloned chassis
                    EventAllocationChassis sourceAllocationChassis = allocationChassisList.FirstOrDefault(eac => eac.Id == sourceAllocationComponent.EventAllocationChassisId);

                    int sourceAllocationChassisId = sourceAllocationChassis.Id;

                    // create a new event allocation chassis -- check the cache

                    EventAllocationChassis clonedEventAllocationChassis = null;

                    // The first component on a given source chassis creates and stores the clone;
                    // later components reuse that clone from the cache.
                    if (clonedCache.ContainsKey(sourceAllocationChassis.Id))
                    {
                        clonedEventAllocationChassis = clonedCache[sourceAllocationChassis.Id];
                    }
                    else
                    {
                        // clone a new one from the old one
                        clonedEventAllocationChassis = new EventAllocationChassis(sourceAllocationChassis);

                        // Make sure ID is 0 not set (cloned)
                        clonedEventAllocationChassis.Id = 0;

                        // Id was reset to 0 on the line above so that Add inserts a new chassis
                        // and gives it the Id the new components point at.
                        clonedEventAllocationChassis.Add();

                        // add to the cache
                        clonedCache.Add(sourceAllocationChassisId, clonedEventAllocationChassis);
                    }

                    // find the component for the item
                    EventAllocationComponent oldAllocationComponent = allocationComponents.FirstOrDefault(a => a.AllocationItemId == matchedItem.Source.Id);
                    if (oldAllocationComponent is not null)
                    {
                        // The copy keeps the source component's other data but is inserted as a
                        // new row, linked to the cloned chassis and to the destination allocation
                        // item.
                        EventAllocationComponent newAllocationComponent = new EventAllocationComponent(oldAllocationComponent);
                        newAllocationComponent.Id = 0;
                        newAllocationComponent.EventAllocationChassisId = clonedEventAllocationChassis.Id;
                        newAllocationComponent.AllocationItemId = matchedItem.Target.Id;
                        newAllocationComponent.Add();
                    }
                }

            }
        }
    }
}
