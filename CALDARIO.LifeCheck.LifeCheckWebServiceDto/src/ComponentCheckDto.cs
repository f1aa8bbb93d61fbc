/*
 * Carries one check on a component: its id and name, two new-limit values, the current reading,
 * and whether the check is distance based.
 */
using System;

namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
    public class ComponentCheckDto
    {
        public int Id { get; set; }
        public String Name { get; set; }
        public decimal Limit1New { get; set; }
        public decimal Limit2New { get; set; }
        public decimal CurrentValue { get; set; }
        public Boolean DistanceBased { get; set; }

        /// <summary>
        /// Starts with an empty name, all three decimals at zero and DistanceBased true, while Id
        /// keeps the default zero.
        /// </summary>
        public ComponentCheckDto()
        {
            Name = "";
            Limit1New = Limit2New = CurrentValue = 0;
            DistanceBased = true;
        }
    }
}
