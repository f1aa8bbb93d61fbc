/*
 * Describes one location: its id, the id of the department it belongs to, its name, and whether it
 * is a chassis.
 */
using System;

namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
    public class LocationDto
    {
        public Int32 Id { get; set; }
        public Int32 DepartmentId { get; set; }
        public String Name { get; set; }
        public Boolean IsChassis { get; set; }
    }
}
