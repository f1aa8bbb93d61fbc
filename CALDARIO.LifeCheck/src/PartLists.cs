/*
 * Holds collections of Part objects. PartList wraps List<Part> with lookups, filters and XML
 * export, plus static loaders that call LifeCheckDataProvider or build parts from a DataTable;
 * PopulateForChassis attaches a chassis's components to parts in the list. PartListCache loads
 * every part through Reset and keeps a cursor that FindMatchingPart sets and NextPart and
 * PreviousPart move, so Reset must run before the cursor methods find any parts.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Xml.Linq;
using System.Linq;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    [Serializable]
    public class PartList : List<Part>
    {
        /// <summary>
        /// Set true only by PopulateForChassis and PopulateFromTable; a list filled any other way
        /// reports false.
        /// </summary>
        protected bool _populated = false;

        public PartList() : base()
        {
        }
        public PartList(IEnumerable<Part> items) : base(items)
        {
        }

        //
        // Return the entry with the matching ID
        //
        public Part Find(int thisId)
        {
            // Returns the first part with that ID, or null when none matches.
            return this.FirstOrDefault(thisPart => thisPart.ID == thisId);
        }

        //
        // Return the entry with the matching name.
        // NB this is a case sensitive search
        //
        public Part Find(string partNumber)
        {
            // Uses string ==, an ordinal comparison, and returns the first match or null.
            foreach (Part thisPart in this)
            {
                if (thisPart.PartNumber == partNumber)
                {
                    return thisPart;
                }
            }
            return null;
        }

        public bool IsPopulated
        {
            get{return _populated;}
        }

        /// <summary>
        /// Every filter has a default, so calling GetAll() with no arguments requests the same list
        /// as GetParts().
        /// </summary>
        public static PartList GetAll(bool retiredOnly = false, int locationId = 0, Team forTeam = null, bool excludeNonCarParts = false, FindEventArgs.FINDBY findBy = FindEventArgs.FINDBY.partnumber, string searchText = "", Part.PARTTYPE? oftype = null, int partClassId = 0, int maxRows = 0, bool excludeZero = false)
        {
            return (new LifeCheckDataProvider().EnumerateParts(retiredOnly, locationId, forTeam, excludeNonCarParts, findBy, searchText, oftype, partClassId, maxRows, excludeZero));
        }

        //
        // Fill out the various parts with their components
        // ignores existing components if any
        //
        public void PopulateForChassis(Location chassis)
        {
            // For each component on the chassis, finds its part by linear search over the list. A
            // part not yet present is created from the component's PartId with an empty component
            // list and added. Parts already in the list must have a non-null Components list
            // before this runs.
            _populated = true;
            //init each existing part with its components
            //create parts if they are relevant to 
            //fit components to new parts
            foreach (Component c in ComponentList.GetAll((Part)null, -1, chassis, 0, false, false, (List<string>)null, -1))
            {
                Part p = null;
                foreach(Part thisPart in  this)
                {
                    if (thisPart.ID == c.PartId)
                    {
                        p = thisPart;
                        break;
                    }
                }
                if (p == null)
                {
                    p = new Part(c.PartId);
                    p.CreateEmptyComponentList();
                    Add(p);
                }
                p.Components.Add(c);
            }
            _populated = true;
        }

        public static PartList GetObsolete(Team forTeam = null)
        {
            return (new LifeCheckDataProvider().EnumerateObsoleteParts(forTeam));
        }
        public static PartList GetDeleted(DateTime sinceDate, User byUser)
        {
            return (new LifeCheckDataProvider().EnumerateDeletedParts(sinceDate, byUser));
        }

        private int PopulateFromTable(DataTable table)
        {
            Clear();
            // Column positions are resolved once per table and reused for every row.
            PartColumnIndexes pci = PartColumnIndexes.FromTable(table);
            foreach (DataRow row in table.Rows)
            {
                Part thisPart = Part.FromData(row, pci);
                Add(thisPart);
            }
            _populated = true;
            // Returns the number of parts now held, which equals the table's row count.
            return Count;
        }
        //
        // Create a list of parts from a DataTable
        //
        public static PartList FromTable(DataTable table)
        {
            PartList list = new PartList();
            list.PopulateFromTable(table);
            return list;
        }

        //
        // Fill the array with all the Parts
        //
        public static PartList GetParts()
        {
            return (GetAll(false, 0, null, false, FindEventArgs.FINDBY.partnumber, "", null, 0, 0, false));
        }
        public static PartList GetParts(Part.PARTTYPE oftype)
        {
            return GetAll(false, 0, null, false, FindEventArgs.FINDBY.partnumber, "", oftype, 0, 0, false);
        }

        //
        // Alternative version that allows the sort expression to be passed in
        //
        public static PartList GetParts(string sortExpression)
        {
            PartList arrayPartsFound = GetAll(false, 0, null, false, FindEventArgs.FINDBY.partnumber, "", null, 0, 0, false);
            // Only "PartNumber" and "Description" sort the list, using culture-sensitive
            // CompareTo. Any other value leaves the order the provider returned.
            if (sortExpression == "PartNumber")
            {
                arrayPartsFound.Sort((c1, c2) => c1.PartNumber.CompareTo(c2.PartNumber));
            }
            else if (sortExpression == "Description")
            {
                arrayPartsFound.Sort((c1, c2) => c1.Description.CompareTo(c2.Description));
            }
            return (arrayPartsFound);
        }

        public void ToXML(XElement xParentElement)
        {
            // One "parts" element is appended to the parent, and each part writes its own XML
            // under it.
            XElement xpartsEl = new XElement("parts");
            xParentElement.Add(xpartsEl);

            foreach (Part thisPart in this)
            {
                thisPart.ToXml(xpartsEl);
            }
        }

        public PartList FindOfClass(PartClass partclass)
        {
            PartList list = new PartList();
            // Builds a new list holding the same Part references whose PartClassID equals the
            // class Id; the original list is unchanged.
            list.AddRange(from part in this
                          where part.PartClassID == partclass.Id
                          select part);
            return (list);
        }

        public static void DeleteAll()
        {
            new LifeCheckDataProvider().PartDeleteAll();
        }

    }

    public class PartListCache : PartList
    {
        /// <summary>
        /// Cursor into the list, used by NextPart and PreviousPart.
        /// </summary>
        private int _currentIndex;

        public void Reset()
        {
            // Discards any held parts and reloads every part, putting the cursor back at the
            // start.
            Clear();
            _currentIndex = 0;
            // get all the part NUMBERS
            foreach (Part p in PartList.GetAll(false, 0, null, false, FindEventArgs.FINDBY.partnumber, "", null, 0, 0, false ))
            {
                Add(p);
            }
        }

        //
        // Start at the beginning and look for a part
        // which starts with the string provided
        //
        public Part FindMatchingPart(string partnumber)
        {
            // Case-insensitive prefix match: "ab" finds "AB-100". An empty string matches the
            // first part. When nothing matches, it returns null and leaves the cursor unchanged.
            partnumber = partnumber.ToUpper();
            for (int i = 0; i < Count; i++)
            {
                Part thisPart = this[i];
                if (thisPart.PartNumber.ToUpper().StartsWith(partnumber))
                {
                    _currentIndex = i;
                    return thisPart;
                }
            }
            return null;
        }
        public Part NextPart()
        {
            // At the last part this returns null without moving the cursor; PreviousPart does the
            // same at index 0.
            if (_currentIndex + 1 < Count)
            {
                return this[++_currentIndex];
            }
            return null;
        }
        public Part PreviousPart()
        {
            if (_currentIndex != 0)
            {
                return this[--_currentIndex];
            }
            return null;
        }
    }
}
