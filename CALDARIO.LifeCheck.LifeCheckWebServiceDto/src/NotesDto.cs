/*
 * Holds the notes for one parent inside the response envelope; Type and ParentId start at zero and
 * the list starts empty.
 */
using System;
using System.Collections.Generic;

namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
    public class NotesDto : DefaultResponseDto {
        public int Type { get; set; }
        public int ParentId { get; set; }
        public List<NoteDto> Notes { get; set; }
        public NotesDto() : base()
        {
            Notes = new List<NoteDto>();
        }
    }
}
