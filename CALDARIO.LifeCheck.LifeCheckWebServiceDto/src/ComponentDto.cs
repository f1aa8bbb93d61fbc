/*
 * Represents one component: its part, location and parent ids, its part number and life code, the
 * distance it has run and its attributes. It also holds nested check, note and history objects,
 * each of which is a response envelope in its own right.
 */
using System;
using System.Collections.Generic;
using CALDARIO.LifeCheck.LifeCheckWebServiceDto;

namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
    public class ComponentDto
    {
        public int Id { get; set; }
        public int PartId { get; set; }
        public int LocationId { get; set; }
        public int ParentComponentId { get; set; }
        public String PartNumber { get; set; }
        public String LifeCode { get; set; }
        public decimal DistanceRun { get; set; }
        public DateTime LastModified { get; set; }
        public String Tracemsg { get; set; }
        public List<AttributeDto> Attributes { get; set; }
        public ComponentChecksDto Checks { get; set; }
        public NotesDto Notes { get; set; }

        public ComponentHistoriesDto ComponentHistories { get; set; }
        /// <summary>
        /// Numbers start at zero, strings start empty and Attributes starts as an empty list, but
        /// Checks, Notes and ComponentHistories start null, so callers must test them before use.
        /// </summary>
        public ComponentDto()
        {
            Id = 0;
            PartId = 0;
            LocationId = 0;
            ParentComponentId = 0;
            DistanceRun = 0;
            LifeCode = Tracemsg = PartNumber = String.Empty;

            Attributes = new List<AttributeDto>();

            Checks = null;
            Notes = null;
            // A DateTime of zero ticks equals DateTime.MinValue, the earliest value the type can
            // hold.
            LastModified = new DateTime(0);
        }
    }

}
