/*
 * Describes a request to reset checks on one component, which is identified by id, part number and
 * life code, with a time and a reset-all flag.
 */
using System;

namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
    public class CheckResetDto
    {
        public int Id { get; set; }
        public String Name { get; set; }
        public int ComponentId { get; set; }
        public String PartNumber { get; set; }
        public String LifeCode { get; set; }
        public DateTime Date { get; set; }
        public Boolean ResetAll { get; set; }
        /// <summary>
        /// Leaves the ids at zero and the strings empty rather than null, turns ResetAll on, and
        /// stamps Date with the local clock when the object is built.
        /// </summary>
        public CheckResetDto()
        {
            Id = 0;
            Name = String.Empty;
            ComponentId = 0;
            PartNumber = String.Empty; ;
            LifeCode = String.Empty; ;
            ResetAll = true;
            Date = DateTime.Now;
        }

    }
}
