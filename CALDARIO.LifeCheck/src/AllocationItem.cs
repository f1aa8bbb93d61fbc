using System.Collections.Generic;
using System.Data;
using System.Linq;
using System;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    public class AllocationItem
    {
        #region Public Constants and Properties

        /// <summary>
        /// Sizes every instance's OptionNames array and bounds the 1-based option indexes. It must
        /// not change once instances exist: the copy constructor reads up to this count from the
        /// other item's array, and FromData always fills indexes 0 to 4.
        /// </summary>
        public static int MaxOptions = 5;

        public int Id { get; set; }

        public int BuildTemplateId { get; set; }

        public int BuildTemplatePartId { get; set; }

        public int ChassisTemplatePartId
        {
            get { return BuildTemplatePartId; }
            set { BuildTemplatePartId = value; }
        }

        /// <summary>
        /// Note: IsHeading = BuildTemplatePartId==0.
        /// Note: IsSubHeading = IsHeading && ParentId! = 0.
        /// </summary>
        public string Heading { get; set; }

        public int Sequence { get; set; }

        public int ParentId { get; set; }

        public int PartId { get; set; }

        /// <summary>
        /// Whether this item represents a section heading.
        /// </summary>
        public bool IsHeading => BuildTemplatePartId == 0;

        public bool IsSubHeading => IsHeading && ParentId != 0;

        /// <summary>
        /// If this item represents a Part, get the corresponding ChassisTemplatePart.
        /// Can be null.
        ///
        /// Gets the underlying data from a cache.
        /// </summary>
        public BuildTemplatePart TemplatePart
        {
            get
            {
                // Headings have no template part, so this returns null without touching the cache.
                if(BuildTemplatePartId == 0)
                {
                    return null;
                }
                if(_chassisTemplatePart != null)
                {
                    return _chassisTemplatePart;
                }
                // The cache lookup runs on every get, and its result is not kept on this instance.
                return BuildTemplatePart.Find(BuildTemplatePartId);
            }
        }

        #endregion Public Constants and Properties

        #region Private Instance Fields

        private BuildTemplatePart _chassisTemplatePart = null;

        private string[] OptionNames = new string[MaxOptions];

        #endregion Private Instance Fields

        #region Constructors

        public AllocationItem()
        {
            // All ids are zero, so the item starts as an unsaved top-level heading. Add and Update
            // treat Id 0 as "not yet in the database".
            Id = BuildTemplateId = ParentId = PartId = Sequence = BuildTemplatePartId = 0;
            Heading = string.Empty;
        }

        public AllocationItem(int buildTemplateId) : this()
        {
            BuildTemplateId = buildTemplateId;
        }

        /// <summary>
        /// Id is copied as well. A copy meant to become a new row must have Id reset to 0 first, as
        /// CloneAllocationItems does, or Add will update the original row. Option names are copied
        /// one by one, so the copy has its own array.
        /// </summary>
        public AllocationItem(AllocationItem other)
        {
            Id = other.Id;
            ParentId = other.ParentId;
            PartId = other.PartId;
            BuildTemplateId = other.BuildTemplateId;
            BuildTemplatePartId = other.BuildTemplatePartId;
            Heading = other.Heading;
            Sequence = other.Sequence;
            for(int i = 0; i < MaxOptions; i++)
            {
                OptionNames[i] = other.OptionNames[i];
            }
        }

        #endregion Constructors

        #region Public Static Methods

        /// <summary>
        /// Turn a table row into an instance (can be inserted into both caches).
        /// </summary>
        public static AllocationItem FromData(DataRow dataRow)
        {
            // Int columns fall back to 0. A row without a template part id therefore loads as a
            // heading.
            AllocationItem item = new AllocationItem()
            {
                Id = Utility.GetDataColumnValueAsInt(dataRow, "iallocationitem_id", 0),
                ParentId = Utility.GetDataColumnValueAsInt(dataRow, "iallocationitem_parent_id", 0),
                PartId = Utility.GetDataColumnValueAsInt(dataRow, "ipart_id", 0),
                BuildTemplateId = Utility.GetDataColumnValueAsInt(dataRow, "ichassistemplate_id", 0),
                BuildTemplatePartId = Utility.GetDataColumnValueAsInt(dataRow, "ichassistemplatepart_id", 0),
                Heading = Utility.GetDataColumnValueAsString(dataRow, "iallocationitem_heading"),
                Sequence = Utility.GetDataColumnValueAsInt(dataRow, "iallocationitem_sequence", 0)
            };
            // Columns option1 to option5 map onto array indexes 0 to 4.
            item.OptionNames[0] = Utility.GetDataColumnValueAsString(dataRow, "iallocationitem_option1");
            item.OptionNames[1] = Utility.GetDataColumnValueAsString(dataRow, "iallocationitem_option2");
            item.OptionNames[2] = Utility.GetDataColumnValueAsString(dataRow, "iallocationitem_option3");
            item.OptionNames[3] = Utility.GetDataColumnValueAsString(dataRow, "iallocationitem_option4");
            item.OptionNames[4] = Utility.GetDataColumnValueAsString(dataRow, "iallocationitem_option5");
            return item;
        }

        #endregion Public Static Methods

        #region Public Methods

        /// <summary>
        /// Add to database. If the item already exists, will update it instead.
        /// If it's already been inserted into cache(s), it must be removed first.
        /// </summary>
        public void Add(int afterSequence = -1)
        {
            // Add and Update hand off to each other based on Id, so either can be called on a new
            // or a stored item.
            if(Id != 0)
            {
                // Just update instead.
                Update();
                return;
            }
            // Only the new key comes back from the provider. Sequence and the other fields keep
            // the values they had before the call.
            Id = new LifeCheckDataProvider().AllocationItemAdd(this, afterSequence);
        }

        /// <summary>
        /// For internal use only (when BuildTemplate.AddFirstLevelSubheading() has checked everything). After adding,
        /// the id will be updated and can then be used (in BuildTemplatePart updates, for example).
        /// </summary>
        public void AddSubHeadingAdoptingSiblings()
        {
            // Unlike Add, this never falls back to Update: a second insert throws.
            if(Id != 0)
            {
                throw new System.InvalidOperationException("The sub-heading has already been added.");
            }
            Id = new LifeCheckDataProvider().AllocationItemAddSubHeading(this);
        }

        /// <summary>
        /// Update the values in the database. If it's already been inserted into cache(s), it
        /// must be removed first.
        /// </summary>
        public void Update()
        {
            if(Id == 0)
            {
                Add();
                return;
            }
            new LifeCheckDataProvider().AllocationItemUpdate(this);
        }

        /// <summary>
        /// Delete from the DB. This also deletes child nodes (where they are
        /// not attached to another node. Use MoveNodes() first to pre-move
        /// child notes if required. This also removes the instance from cache(s),
        /// so no need to separately remove it.
        /// </summary>
        public void Delete()
        {
            new LifeCheckDataProvider().AllocationItemDelete(this);
        }

        /// <summary>
        /// Get one row from the database as an instance, or null if it doesn't exist.
        /// </summary>
        public static AllocationItem Get(int id)
        {
            return new LifeCheckDataProvider().AllocationItemGet(id);
        }

        /// <summary>
        /// Swaps the Sequence property with another instance and updates the database.
        /// </summary>
        public void SwapSequence(AllocationItem other)
        {
            // There are two separate writes. If the second Update throws, the database holds both
            // items at the same sequence value.
            AllocationItem temp = other;
            var otherSeq = other.Sequence;
            var thisSeq = Sequence;
            Sequence = otherSeq;
            temp.Sequence = thisSeq;
            Update();
            other.Update();
        }

        /// <summary>
        /// Gets the value of an option name by index (where index = 1 to MaxOptions).
        /// If there is no name, it is not empty, but a default placeholder of "*** OPTION X ***" where "X" is the index.
        /// If the index is invalid, an empty string is returned to avoid exceptions.
        /// </summary>
        /// <param name="index">The 1-based index start from 1.</param>
        /// <returns>The option name, if it has one. Otherwise a default placeholder.</returns>
        public string GetOptionName(int index)
        {
            string optionName = string.Empty;

            // Index 1 reads OptionNames[0]. Index 0 or anything above MaxOptions returns an empty
            // string.
            if(index > 0 && index <= MaxOptions)
            {
                optionName = OptionNames[index - 1];
                if(string.IsNullOrEmpty(optionName))
                {
                    // A null or empty name gives a placeholder. For example, an unnamed option 3
                    // returns "*** OPTION 3 ***".
                    optionName = string.Format("*** OPTION {0} ***", index);
                }
            }
            return optionName;
        }

        /// <summary>
        /// Sets the name of an option (where index = 1 to MaxOptions).
        /// Invalid indexes are ignored.
        /// </summary>
        /// <param name="index">The 1-based index.</param>
        /// <param name="value">The new value for the option name.</param>
        public void SetOptionName(int index, string value)
        {
            if(index > 0 && index <= MaxOptions)
            {
                OptionNames[index - 1] = value;
            }
        }

        #endregion Public Methods
    }

    public partial class AllocationItems : List<AllocationItem>
    {
        #region Constructors

        public AllocationItems()
        {
        }

        public AllocationItems(IEnumerable<AllocationItem> items) : base(items)
        {
        }

        #endregion Constructors

        #region Public Methods

        public AllocationItem Find(int Id)
        {
            return this.FirstOrDefault(item => item.Id == Id);
        }

        /// <summary>
        /// ctpToFind must not be null. Several items can share a template part, so this returns all
        /// of them, possibly an empty list.
        /// </summary>
        public List<AllocationItem> Find(BuildTemplatePart ctpToFind)
        {
            return this.Where(item => item.BuildTemplatePartId == ctpToFind.Id).ToList();
        }

        public static AllocationItems GetAll(BuildTemplate buildTemplate)
        {
            AllocationItems items = new AllocationItems();
            // Items keep the provider's row order. CloneAllocationItems needs every parent to come
            // before its children.
            foreach(DataRow row in new LifeCheckDataProvider().EnumerateAllocationItems(buildTemplate).Rows)
            {
                items.Add(AllocationItem.FromData(row));
            }
            return items;
        }

        /// <summary>
        /// Turns one ChassisTAllocationItems into a deep copy of an existing one.
        /// Creates all the child nodes as well.
        /// Note: All entries are DELETED FIRST, so the clone has an EXACT number of entries
        /// as the original (i.e. they don't just mix into it).
        /// </summary>
        public static void CloneAllocationItems(BuildTemplate cloneThisTemplate, BuildTemplate clonedTemplate, bool cloneAllocationsAlso)
        {
            if(clonedTemplate == null)
            {
                throw new ArgumentNullException(nameof(clonedTemplate));
            }

            if(cloneThisTemplate == null)
            {
                throw new ArgumentNullException(nameof(cloneThisTemplate));
            }

            // Cloning a template onto itself does nothing, rather than deleting and recreating its
            // own items.
            if(clonedTemplate.Id == cloneThisTemplate.Id)
            {
                return;
            }

            EventAllocationComponents allocationComponents = null;
            ILookup<int, EventAllocationComponent> allocationLookup = null;
            // This stays empty when allocations are not cloned, and allocationLookup then stays
            // null.
            Dictionary<int, EventAllocationChassis> chassisDictionary = new Dictionary<int, EventAllocationChassis>();
            // To ensure chassis are only cloned once.
            Dictionary<int, int> newChassisIdMap = new Dictionary<int, int>();

            if(cloneAllocationsAlso)
            {
                var tuple = EventAllocationComponents.GetAllToClone(cloneThisTemplate.Id, 0);
                allocationComponents = tuple.Item1;
                var chassisList = tuple.Item2;
                // A lookup returns an empty sequence for an item with no components, so
                // CloneAllocations needs no key check.
                allocationLookup = allocationComponents.ToLookup(x => x.AllocationItemId);
                chassisDictionary = chassisList.ToDictionary(x => x.Id);
            }

            // Both lists are read before anything is deleted.
            var items = GetAll(cloneThisTemplate);
            var newItems = GetAll(clonedTemplate);

            // First remove all the allocation items from the target template.
            for(int i = newItems.Count - 1; i >= 0; i--)
            {
                // Walks backwards, so items listed after their parents are deleted before them.
                newItems[i].Delete();
            }

            Dictionary<int, int> oldToNewItemIdMap = new Dictionary<int, int>();
            foreach(AllocationItem item in items)
            {
                // Create the new item, ensuring the parentId is correct.
                AllocationItem newItem = new AllocationItem(item)
                {
                    Id = 0
                };
                newItem.BuildTemplateId = clonedTemplate.Id;
                // Needs the parent to be cloned earlier in the list. If it is not, this throws
                // after the target's old items have already been deleted and some copies added.
                if(item.ParentId != 0)
                {
                    // Ensure the parent - must already be cloned.
                    if(!oldToNewItemIdMap.TryGetValue(item.ParentId, out int mapValue))
                    {
                        throw new InvalidOperationException($"Parent AllocationItem {item.ParentId} was not cloned before child {item.Id}.");
                    }
                    newItem.ParentId = mapValue;
                }
                newItem.Add(-1);

                // Ensure the sequence is correct (Add() does not add sequence yet).
                if(newItem.Sequence != item.Sequence)
                {
                    newItem.Sequence = item.Sequence;
                    newItem.Update();
                }

                // Store the mapping from old ID to new ID
                oldToNewItemIdMap[item.Id] = newItem.Id;

                // Clone the allocations attached to this item.
                if(cloneAllocationsAlso && item.ParentId != 0)
                {
                    // Only items with a parent get their allocations cloned. Top-level items are
                    // copied without them.
                    CloneAllocations(item, newItem, allocationLookup, chassisDictionary, newChassisIdMap);
                }
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// newChassisIdMap is shared across the whole clone, so a chassis used by components on
        /// several items is copied only once.
        /// </summary>
        private static void CloneAllocations(AllocationItem sourceItem, AllocationItem newItem, ILookup<int, EventAllocationComponent> allocationLookup, Dictionary<int, EventAllocationChassis> chassisDictionary, Dictionary<int, int> newChassisIdMap)
        {
            var components = allocationLookup[sourceItem.Id].ToList();
            foreach(EventAllocationComponent component in components)
            {
                // Every component's chassis id must be a key in chassisDictionary, or the indexer
                // throws KeyNotFoundException.
                EventAllocationChassis chassis = chassisDictionary[component.EventAllocationChassisId];
                if(chassis != null)
                {
                    // Only clone each chassis once.
                    if(!newChassisIdMap.TryGetValue(chassis.Id, out int newChassisId))
                    {
                        EventAllocationChassis newChassis = new EventAllocationChassis(chassis)
                        {
                            Id = 0
                        };
                        newChassis.Add();
                        newChassisIdMap.Add(chassis.Id, newChassis.Id);
                        newChassisId = newChassis.Id;
                    }

                    // Clone the component, pointing to the new chassis.
                    EventAllocationComponent newComponent = new EventAllocationComponent(component)
                    {
                        Id = 0,
                        AllocationItemId = newItem.Id,
                        EventAllocationChassisId = newChassisId
                    };
                    // The copy points at the new item and at the new or already-mapped chassis.
                    newComponent.Add();
                }
            }
        }

        #endregion Private Methods
    }
}
