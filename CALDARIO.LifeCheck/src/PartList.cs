/*
 * Holds a list of Part objects and offers several ways to fill it: through LifeCheckDataAccess,
 * from a DataTable, or by grouping a chassis's components under their parts. The filled list can
 * then be searched, filtered by class, sorted or written to XML. The static GetParts methods all
 * delegate to GetAll with fixed filters. IsPopulated is set by PopulateForChassis and
 * PopulateFromTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    [Serializable()] 
    public class PartList : List<Part>
    {
        protected bool _populated = false;

        public bool IsPopulated
        {
            get { return _populated; }
        }

        /// <summary>
        /// Returns the first part with this ID, or null.
        /// </summary>
        public Part Find(int thisId)
        {
            return this.FirstOrDefault(thisPart => thisPart.ID == thisId);
        }

        /// <summary>
        /// Exact, case-sensitive match on PartNumber; the first match wins, and null comes back if
        /// none matches.
        /// </summary>
        public Part Find(string partNumber)
        {
            foreach (Part thisPart in this)
            {
                if (thisPart.PartNumber == partNumber)
                    return thisPart;
            }

            return null;
        }

        public static PartList GetAll(bool retiredOnly, int locationId, Team forTeam, bool excludeNonCarParts, 
            FindEventArgs.FINDBY findBy, string searchText, Part.PARTTYPE? oftype, int partClassId, int maxRows, bool excludeZero)
        {
            PartList partList = new LifeCheckDataAccess().EnumerateParts(retiredOnly, locationId, forTeam, excludeNonCarParts, findBy, searchText, oftype, partClassId, maxRows, excludeZero);
            return partList;
        }

        /// <summary>
        /// Does not clear the list: components are appended to parts already present. A part ID not
        /// yet listed gets a new Part with an empty component list. Calling this twice adds each
        /// component twice.
        /// </summary>
        public void PopulateForChassis(Location chassis)
        {
            _populated = true;
            ComponentList components = ComponentList.GetAll(null, -1, chassis, 0, false, false, null, -1);
            foreach (Component thisComponent in components)
            {
                Part part = null;
                // Linear search, so the loop costs components × parts comparisons.
                foreach (Part partsSearch in this)
                {
                    if (partsSearch.ID == thisComponent.PartId)
                    {
                        part = partsSearch;
                        break;
                    }
                }

                if (part == null)
                {
                    part = new Part(thisComponent.PartId);
                    part.CreateEmptyComponentList();
                    Add(part);
                }

                part.Components.Add(thisComponent);
            }

            _populated = true;
        }

        public static PartList GetObsolete(Team forTeam)
        {
            PartList partlist = new LifeCheckDataAccess().EnumerateObsoleteParts(forTeam);
            return partlist;
        }

        /// <summary>
        /// Clears first, so the list holds only the table's rows; returns how many were added.
        /// </summary>
        private int PopulateFromTable(System.Data.DataTable table)
        {
            Clear();
            foreach (System.Data.DataRow dr in table.Rows)
            {
                Part p = Part.FromData(dr);
                Add(p);
            }

            _populated = true;
            return Count;
        }

        public static PartList FromTable(System.Data.DataTable table)
        {
            PartList list = new PartList();
            list.PopulateFromTable(table);
            return list;
        }

        public static PartList GetParts()
        {
            return GetAll(false, 0, null, false, FindEventArgs.FINDBY.partnumber, "", null, 0, 0, false);
        }

        public static PartList GetParts(Part.PARTTYPE oftype)
        {
            return GetAll(false, 0, null, false, FindEventArgs.FINDBY.partnumber, "", oftype, 0, 0, false);
        }

        /// <summary>
        /// Sorts only for "PartNumber" or "Description"; any other value keeps the order GetAll
        /// returned. String.CompareTo uses the current culture.
        /// </summary>
        public static PartList GetParts(string sortExpression)
        {
            PartList parts= GetAll(false, 0, null, false, FindEventArgs.FINDBY.partnumber, "", null, 0, 0, false);
            if (sortExpression == "PartNumber")
                parts.Sort((c1, c2) => c1.PartNumber.CompareTo(c2.PartNumber));
            else if (sortExpression == "Description")
                parts.Sort((c1, c2) => c1.Description.CompareTo(c2.Description));
            return parts;
        }

        /// <summary>
        /// Adds one "parts" child to xParentElement, and each Part adds its own element under it.
        /// </summary>
        public void ToXML(XElement xParentElement)
        {
            XElement xMainElement = new XElement("parts");
            xParentElement.Add(xMainElement);

            foreach (Part part in this)
            {
                part.ToXml(xMainElement);
            }
        }

        /// <summary>
        /// The returned sublist is new, so its IsPopulated is false.
        /// </summary>
        public PartList FindOfClass(PartClass partclass)
        {
            PartList subList = new PartList();
            subList.AddRange(this.Where(part => part.PartClassID == partclass.Id));
            return subList;
        }

        public static void DeleteAll()
        {
            new LifeCheckDataAccess().PartDeleteAll();
        }
    }
}
