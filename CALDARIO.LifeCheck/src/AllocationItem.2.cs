/*
 * Holds one allocation item record, built from a data row or by hand, and saves, deletes or loads
 * it through LifeCheckDataAccess. An Id of 0 marks a record not yet stored. Add and Update each
 * defer to the other when the Id does not fit, so either can be called. SwapSequence exchanges the
 * ordering of two items and saves both.
 */
using System.Data;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    public class AllocationItem
    {
        public int Id { get; private set; }
        public int ChassisTemplatePartId { get; set; }
        public string Heading { get; set; }
        public int Sequence { get; set; }

        private BuildTemplatePart _chassisTemplatePart;

        /// <summary>
        /// Gives null when ChassisTemplatePartId is 0. Otherwise it gives the held part if one is
        /// held, or else a BuildTemplatePart.Find by id on each read.
        /// </summary>
        public BuildTemplatePart TemplatePart
        {
            get
            {
                if(ChassisTemplatePartId == 0)
                {
                    return null;
                }
                if(_chassisTemplatePart != null)
                {
                    return _chassisTemplatePart;
                }
                return BuildTemplatePart.Find(ChassisTemplatePartId);
            }
        }

        public AllocationItem()
        {
            Id = 0;
            ChassisTemplatePartId = Sequence = 0;
            Heading = string.Empty;
        }

        public static AllocationItem FromData(DataRow dataRow)
        {
            return new AllocationItem
                {
                    Id = dataRow.GetDataColumnValueAsInt("iallocationitem_id"),
                    ChassisTemplatePartId = dataRow.GetDataColumnValueAsInt("ichassistemplatepart_id"),
                    Heading = dataRow.GetDataColumnValueAsString("iallocationitem_heading"),
                    Sequence = dataRow.GetDataColumnValueAsInt("iallocationitem_sequence")
                };
        }

        public AllocationItem(AllocationItem other)
        {
            Id = other.Id;
            ChassisTemplatePartId = other.ChassisTemplatePartId;
            Heading = other.Heading;
            Sequence = other.Sequence;
        }

        /// <summary>
        /// Add and Update call each other at most once. Add on a stored item (Id nonzero) goes to
        /// Update. Update on a new item (Id 0) goes to Add, which stores it and takes the returned
        /// Id.
        /// </summary>
        public void Add()
        {
            if (Id != 0)
            {
                Update();
                return;
            }
            Id = new LifeCheckDataAccess().AllocationItemAdd(this);
        }

        public void Update()
        {
            if (Id == 0)
            {
                Add();
                return;
            }
            new LifeCheckDataAccess().AllocationItemUpdate(this);
        }

        public void Delete()
        {
            new LifeCheckDataAccess().AllocationItemDelete(this);
        }

        #region Static methods

        public static AllocationItem Get(int id)
        {
            return new LifeCheckDataAccess().AllocationItemGet(id);
        }

        #endregion

        /// <summary>
        /// Example: sequences 3 and 5 become 5 and 3. Both items are then saved in turn, so an
        /// unsaved other is inserted, and the first save is already stored before the second runs.
        /// </summary>
        public void SwapSequence(AllocationItem other)
        {
            int tempSequence = Sequence;
            Sequence = other.Sequence;
            other.Sequence = tempSequence;
            Update();
            other.Update();
        }
    }
}
