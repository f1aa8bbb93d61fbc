/*
 * Bundles settings and lookup data inside the response envelope: names for the container, the
 * distance units and the two limits, a barcode format and delimiter, and the departments,
 * locations and statistics.
 */
using System;
using System.Collections.Generic;

namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
    public class OverviewDto : DefaultResponseDto
    {
        /// <summary>
        /// Sets only the base defaults, so every string, nested object and the statistics list
        /// stays null, and BarcodeDelimiter stays the zero character.
        /// </summary>
        public OverviewDto() : base()
        {
        }
        public String ContainerName { get; set; }
        public String DistanceUnits { get; set; }
        public String Limit1Name { get; set; }
        public String Limit2Name { get; set; }
        public String BarcodeFormat { get; set; }
        public Char BarcodeDelimiter { get; set; }
        public DepartmentsDto Departments { get; set; }
        public LocationsDto Locations { get; set; }
        public List<StatisticDto> Statistics { get; set; }
    }
}
