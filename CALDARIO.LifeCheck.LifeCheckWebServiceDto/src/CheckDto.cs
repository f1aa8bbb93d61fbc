/*
 * Carries a check's numeric identifier and its name as a plain data pair, with no defaults of its
 * own.
 */
using System;


namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
    public class CheckDto
    {
        public Int32 Id { get; set; }
        public String Name { get; set; }
    }
}
