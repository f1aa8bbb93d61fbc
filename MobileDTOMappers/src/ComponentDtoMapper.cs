/*
 * Flattens a Component entity into a ComponentDto. The part type is turned into text through
 * Part.PartTypeToString, and the related Location object is reduced to its name.
 */
using System;
using CALDARIO.LifeCheck;

namespace MobileDTO.Mappers
{
    public static class ComponentDtoMapper
    {
        /// <summary>
        /// Throws ArgumentNullException for null.
        /// </summary>
        public static ComponentDto ToDto(this Component component)
        {
            if (component == null)
            {
                throw new ArgumentNullException(nameof(component));
            }

            // Nullable inputs are normalised so the DTO carries no null strings or dates. Missing
            // strings become empty, a component with no Location object gets an empty Location
            // name, and a null FirstUsed becomes DateTime.MinValue. StatusId carries the raw
            // Status value, while Status carries its text.
            return new ComponentDto
                   {
                       Id = component.Id,
                       PartId = component.PartId,
                       PartNumber = component.PartNumber ?? string.Empty,
                       PartType = Part.PartTypeToString(component.PartType),
                       LifeCode = component.LifeCode ?? string.Empty,
                       Location = component.Location?.Name ?? string.Empty,
                       LocationId = component.LocationId,
                       ParentId = component.ParentId,
                       LifeNew = component.LifeLimit1New,
                       DistanceRun = component.DistanceRun,
                       Accident = component.Accident,
                       Status = component.StatusText ?? string.Empty,
                       StatusId = component.Status,
                       BatchNumber = component.BatchNumber ?? string.Empty,
                       IssueNumber = component.IssueNumber ?? string.Empty,
                       Duration1Run = component.Duration1Run,
                       Duration2Run = component.Duration2Run,
                       Duration1New = component.Duration1New,
                       Duration2New = component.Duration2New,
                       FirstUsed = component.FirstUsed ?? DateTime.MinValue,
                   };
        }
    }
}
