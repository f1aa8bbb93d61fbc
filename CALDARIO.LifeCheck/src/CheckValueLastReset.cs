/*
 * Holds a reset date and its description text as a plain pair, set through the setters or the
 * two-argument constructor.
 */
using System;


namespace CALDARIO.LifeCheck
{
    public class CheckValueLastReset
    {
        public DateTime ResetDate { get; set; }
        public string Description { get; set; }

        public CheckValueLastReset() { }
        public CheckValueLastReset(DateTime resetDate, string description)
        {
            ResetDate = resetDate;
            Description = description;
        }
    }
}
