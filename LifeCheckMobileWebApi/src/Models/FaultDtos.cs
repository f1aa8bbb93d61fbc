/*
 * Data shapes exchanged with the mobile app about faults and component photos. Requests carry a
 * component id, fault fields chosen from lookup lists, and photos as base64 text. Replies return
 * the options for a new fault, fault summaries or details, photo lists and single photo images.
 * FaultDetailDto extends FaultSummaryDto. FaultPhotoInfoDto and FaultPhotoImageDto share
 * DocumentId and FileName, but only the image type holds image data.
 */
using System;
using System.Collections.Generic;

namespace MobileDTO
{
    /// <summary>
    /// An id and display name, for the app's pick lists.
    /// </summary>
    public class LookupItemDto
    {
        /// <summary>
        /// Declaring the two-argument constructor removes the implicit parameterless one. This
        /// constructor keeps new LookupItemDto() and object initialisers usable.
        /// </summary>
        public LookupItemDto()
        {
        }

        public LookupItemDto(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// What the app needs to fill in a new fault, with the defaults from the component's last session.
    /// </summary>
    public class FaultOptionsDto
    {
        public bool CanAddFaults { get; set; }
        /// <summary>
        /// Every list here starts empty, so a new instance never holds a null list unless one is
        /// assigned.
        /// </summary>
        public List<string> EventNames { get; set; } = new List<string>();
        public List<string> SessionNames { get; set; } = new List<string>();
        public List<LookupItemDto> Chassis { get; set; } = new List<LookupItemDto>();
        public List<LookupItemDto> Priorities { get; set; } = new List<LookupItemDto>();
        public List<LookupItemDto> Statuses { get; set; } = new List<LookupItemDto>();
        public List<LookupItemDto> Areas { get; set; } = new List<LookupItemDto>();
        public List<LookupItemDto> Personnel { get; set; } = new List<LookupItemDto>();
        /// <summary>
        /// With nothing set, the default ids are 0 and the default names are empty strings.
        /// </summary>
        public int DefaultCreatorId { get; set; }
        public string DefaultEventName { get; set; } = string.Empty;
        public string DefaultSessionName { get; set; } = string.Empty;
        public int DefaultChassisId { get; set; }
    }

    public class FaultPhotoDto
    {
        /// <summary>
        /// The image bytes, encoded as base64 text.
        /// </summary>
        public string ImageBase64 { get; set; }
        public DateTime TakenUtc { get; set; }
    }

    /// <summary>
    /// A fault raised from the app against one component.
    /// </summary>
    public class CreateFaultDto
    {
        public int ComponentId { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public int PriorityId { get; set; }
        public int StatusId { get; set; }
        public int AreaId { get; set; }
        public int CreatorId { get; set; }
        public int ChassisId { get; set; }
        public string EventName { get; set; }
        public string SessionName { get; set; }
        public DateTime CreatedUtc { get; set; }
        /// <summary>
        /// Unlike the collections in the other types, Photos has no initialiser and stays null
        /// unless the sender supplies it.
        /// </summary>
        public List<FaultPhotoDto> Photos { get; set; }
    }

    public class CreateFaultResultDto
    {
        public int FaultId { get; set; }
        public string FaultNumber { get; set; }
        public bool LinkedToSession { get; set; }
        public bool AlreadyExisted { get; set; }
        /// <summary>
        /// Photos saved and photos failed are counted separately for the request.
        /// </summary>
        public int PhotosSaved { get; set; }
        public int PhotosFailed { get; set; }
    }

    /// <summary>
    /// A fault's display values.
    /// </summary>
    public class FaultSummaryDto
    {
        public int FaultId { get; set; }
        public string FaultNumber { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public DateTime CreatedOn { get; set; }
        public int CreatorId { get; set; }
        public string CreatorName { get; set; }
        public bool Closed { get; set; }
        public string PriorityName { get; set; }
        public string PriorityColor { get; set; }
        public string StatusName { get; set; }
        public string AreaName { get; set; }
        public string EventName { get; set; }
        public string ChassisName { get; set; }
        public string SessionDescription { get; set; }
    }

    public class ComponentFaultsDto
    {
        public int MyPersonId { get; set; }
        public List<FaultSummaryDto> Faults { get; set; } = new List<FaultSummaryDto>();
    }

    public class FaultHistoryItemDto
    {
        public DateTime Date { get; set; }
        public string Action { get; set; }
        public string Description { get; set; }
        public string By { get; set; }
    }

    public class FaultPhotoInfoDto
    {
        public int DocumentId { get; set; }
        public string FileName { get; set; }
        public string Description { get; set; }
        public DateTime Date { get; set; }
    }

    /// <summary>
    /// A fault with its components, history and the file names of its photos.
    /// </summary>
    public class FaultDetailDto : FaultSummaryDto
    {
        /// <summary>
        /// Every summary field is inherited, so a detail reply also carries the fault's number,
        /// title, priority, status and creator.
        /// </summary>
        public string AssignedToName { get; set; }
        public string ResponsibleName { get; set; }
        public string RootCause { get; set; }
        /// <summary>
        /// This is nullable and stays null when no closing date is set, unlike Closed in the base
        /// type, which is a plain flag.
        /// </summary>
        public DateTime? ClosedOn { get; set; }
        /// <summary>
        /// Components come as plain names. Photos come as FaultPhotoInfoDto entries without image
        /// data.
        /// </summary>
        public List<string> Components { get; set; } = new List<string>();
        public List<FaultHistoryItemDto> History { get; set; } = new List<FaultHistoryItemDto>();
        public List<FaultPhotoInfoDto> Photos { get; set; } = new List<FaultPhotoInfoDto>();
    }

    public class FaultPhotoImageDto
    {
        public int DocumentId { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// This is the only fault photo type here that pairs a DocumentId with the image itself as
        /// base64.
        /// </summary>
        public string ImageBase64 { get; set; }
    }

    /// <summary>
    /// A photograph of a component sent from the app.
    /// </summary>
    public class ComponentPhotoDto
    {
        public int ComponentId { get; set; }
        /// <summary>
        /// The photo bytes, as base64 text tied to the single component in ComponentId.
        /// </summary>
        public string ImageBase64 { get; set; }
        public DateTime TakenUtc { get; set; }
        public string Notes { get; set; }
    }

    public class ComponentPhotoResultDto
    {
        public string FileName { get; set; }
        public int DocumentId { get; set; }
    }
}
