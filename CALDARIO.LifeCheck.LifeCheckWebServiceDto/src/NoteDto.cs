/*
 * Holds one note with its id, category, text, time stamp and department name, all as plain
 * settable fields.
 */
using System;

namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
    public class NoteDto
    {
        public int Id { get; set; }
        public String Category { get; set; }
        public String Text { get; set; }
        public DateTime Date { get; set; }
        public String Department { get; set; }
    }
}
