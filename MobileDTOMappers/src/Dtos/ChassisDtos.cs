using System;
using System.Collections.Generic;

namespace MobileDTO
{
    /// <summary>
    /// A chassis as the mobile app lists it.
    /// </summary>
    public class ChassisDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class ChassisDtos : List<ChassisDto>
    {
    }

    /// <summary>
    /// One run of a chassis in a session.
    /// </summary>
    public class ChassisHistoryDto
    {
        public int Id { get; set; }
        public int ChassisId { get; set; }
        public DateTime Date { get; set; }
        public string Description { get; set; }
        public float Distance { get; set; }
        public string EventName { get; set; }
        public string SessionName { get; set; }
        public int Subsession { get; set; }
        public string DriverName { get; set; }
    }

    public class ChassisHistoryDtos : List<ChassisHistoryDto>
    {
    }
}

namespace LifeCheckMobileDTO
{
    /// <summary>
    /// The details screen of a chassis: its stored details with attribute titles, distance run and
    /// component counts.
    /// </summary>
    public class ChassisDetailsDto
    {
        public int Id { get; set; }
        public int ChassisId { get; set; }
        public float DistanceRun { get; set; }
        public string Name { get; set; }
        public DateTime SupplyDate { get; set; }
        public string Attribute1Title { get; set; }
        public string Attribute1Value { get; set; }
        public string Attribute2Title { get; set; }
        public string Attribute2Value { get; set; }
        public string Attribute3Title { get; set; }
        public string Attribute3Value { get; set; }
        public string Attribute4Title { get; set; }
        public string Attribute4Value { get; set; }
        public int TemplateComponentCount { get; set; }
        public int ExtraComponentCount { get; set; }
        public int OnChassisComponentCount { get; set; }
    }

    /// <summary>
    /// Resets one check of a component on a service date, and optionally of all its sub components.
    /// </summary>
    public class ResetComponentCheckDto
    {
        public DateTime ServiceDate { get; set; }
        public bool ResetAllSubComponents { get; set; }
    }
}
