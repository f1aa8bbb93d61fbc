/*
 * Converts notes between the Note entity and ComponentNoteDto in both directions. Going out, the
 * note's ParentId becomes ComponentId, and FromDto puts it back into ParentId, so a round trip
 * keeps Id, parent, date and text.
 */
using System;
using System.Collections.Generic;
using CALDARIO.LifeCheck;

namespace MobileDTO.Mappers
{
    public static class ComponentNoteDtoMapper
    {
        /// <summary>
        /// Type is not read, so a note owned by something other than a component still maps, with
        /// its ParentId reported as ComponentId. Throws ArgumentNullException for null.
        /// </summary>
        public static ComponentNoteDto ToDto(this Note note)
        {
            if (note == null)
            {
                throw new ArgumentNullException(nameof(note));
            }

            return new ComponentNoteDto
                   {
                       Id = note.Id,
                       ComponentId = note.ParentId,
                       CreatedDate = note.Date,
                       Text = note.Text
                   };
        }

        /// <summary>
        /// A null sequence returns an empty collection, and a null element throws
        /// ArgumentNullException.
        /// </summary>
        public static ComponentNoteDtos ToDto(this IEnumerable<Note> notes)
        {
            var noteDtos = new ComponentNoteDtos();

            if (notes == null)
            {
                return noteDtos;
            }

            foreach (var note in notes)
            {
                noteDtos.Add(note.ToDto());
            }

            return noteDtos;
        }

        /// <summary>
        /// Throws for null. Type is always set to component on the way back, so notes from the app are
        /// attached only to components.
        /// </summary>
        public static Note FromDto(this ComponentNoteDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentNullException(nameof(dto));
            }

            return new Note
                   {
                       Id = dto.Id,
                       Type = Note.OWNER.component,
                       ParentId = dto.ComponentId,
                       Date = dto.CreatedDate,
                       Text = dto.Text
                   };
        }
    }
}
