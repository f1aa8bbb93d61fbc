/*
 * Plain property bags for a component and its history entries, checks, notes and optical fibre
 * cores. Each child type has its own ComponentId property, but nothing here ties that value to the
 * parent's Id or checks it. Every list type is an empty subclass of List<T>, so it keeps order and
 * accepts duplicates and null entries exactly as List<T> does. No type in this file validates or
 * converts anything: values come out exactly as they were set.
 */
using System;
using System.Collections.Generic;

namespace MobileDTO
{
    /// <summary>
    /// A component with its history, checks, notes and optical fibre cores.
    /// </summary>
    public class ComponentDto
    {
        public int Id { get; set; }
        public int PartId { get; set; }
        public string PartNumber { get; set; }
        public string PartType { get; set; }
        public string LifeCode { get; set; }
        public string Location { get; set; }
        public int LocationId { get; set; }
        public int ParentId { get; set; }
        public float LifeNew { get; set; }
        public float DistanceRun { get; set; }
        public bool Accident { get; set; }
        public string Status { get; set; }
        public int StatusId { get; set; }
        public string BatchNumber { get; set; }
        public string IssueNumber { get; set; }
        public int Duration1Run { get; set; }
        public int Duration2Run { get; set; }
        public int Duration1New { get; set; }
        public int Duration2New { get; set; }
        /// <summary>
        /// DateTime is a value type, so a FirstUsed that is never set reads as DateTime.MinValue,
        /// not null; in the same way, unset int and float fields read 0.
        /// </summary>
        public DateTime FirstUsed { get; set; }
        /// <summary>
        /// The four child lists start as empty lists rather than null, so a new ComponentDto can be
        /// enumerated or added to at once; they become null only if null is assigned through the
        /// setter.
        /// </summary>
        public ComponentHistoryDtos History { get; set; } = new ComponentHistoryDtos();
        public ComponentCheckDtos Checks { get; set; } = new ComponentCheckDtos();
        public ComponentNoteDtos Notes { get; set; } = new ComponentNoteDtos();
        public OpticalFibreCoreDtos OpticalFibreCores { get; set; } = new OpticalFibreCoreDtos();
    }

    /// <summary>
    /// Adds no members, so it behaves exactly as a List&lt;ComponentDto&gt;: empty lists, null
    /// entries and repeated items are all allowed.
    /// </summary>
    public class ComponentDtos : List<ComponentDto>
    {
    }

    /// <summary>
    /// One check of a component: the new-part limits beside the amounts run.
    /// </summary>
    public class ComponentCheckDto
    {
        public int Id { get; set; }
        public int CheckId { get; set; }
        public int ComponentId { get; set; }
        public string Name { get; set; }
        public float Interval { get; set; }
        public float DistanceRun { get; set; }
        public int DurationInterval { get; set; }
        public int DurationRun { get; set; }
        public int CalendarInterval { get; set; }
        public string CalendarUnits { get; set; }
    }

    public class ComponentCheckDtos : List<ComponentCheckDto>
    {
    }

    /// <summary>
    /// One session run by a component.
    /// </summary>
    public class ComponentHistoryDto
    {
        public int Id { get; set; }
        public int ComponentId { get; set; }
        public DateTime Date { get; set; }
        public string Description { get; set; }
        public float Distance { get; set; }
        public string Session { get; set; }
        public int SubSession { get; set; }
        public string Driver { get; set; }
        public string EventName { get; set; }
    }

    public class ComponentHistoryDtos : List<ComponentHistoryDto>
    {
    }

    public class ComponentNoteDto
    {
        public int Id { get; set; }
        public int ComponentId { get; set; }
        public DateTime CreatedDate { get; set; }
        public string Text { get; set; }
    }

    public class ComponentNoteDtos : List<ComponentNoteDto>
    {
    }

    /// <summary>
    /// One core of an optical fibre component and where it failed.
    /// </summary>
    public class OpticalFibreCoreDto
    {
        public int Id { get; set; }
        public int ComponentId { get; set; }
        public int CoreNumber { get; set; }
        public bool Failed { get; set; }
        public double FailInternalDistance { get; set; }
        public double FailExternalDistance { get; set; }
        /// <summary>
        /// Nothing links FailDate to Failed, and FailDate cannot be null, so a core that has not
        /// failed still has a FailDate, which is DateTime.MinValue unless something sets it.
        /// </summary>
        public DateTime FailDate { get; set; }
        public string FailUser { get; set; }
        public string Notes { get; set; }
        public string EventName { get; set; }
    }

    public class OpticalFibreCoreDtos : List<OpticalFibreCoreDto>
    {
    }
}
