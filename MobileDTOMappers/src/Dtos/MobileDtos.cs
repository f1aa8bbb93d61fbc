/*
 * Plain property bags for locations, parts, overview counts, settings, users and login requests,
 * with List<T> subclasses that add no members for the types sent as lists. Only SettingDto and
 * LoginRequestDto do more than declare automatic properties.
 */
using System.Collections.Generic;

namespace MobileDTO
{
    /// <summary>
    /// A physical location (hangar, store) and its department.
    /// </summary>
    public class LocationDto
    {
        public int Id { get; set; }
        public int ParentId { get; set; }
        public string Name { get; set; }
        public int DepartmentId { get; set; }
        public string DepartmentName { get; set; }
    }

    public class LocationDtos : List<LocationDto>
    {
    }

    public class PartDto
    {
        public int Id { get; set; }
        public string PartNumber { get; set; }
        public string Description { get; set; }
        public string PartType { get; set; }
        public string Manufacturer { get; set; }
        public string PartClass { get; set; }
        public bool Lifed { get; set; }
        public bool Uiil { get; set; }
    }

    public class PartDtos : List<PartDto>
    {
    }

    /// <summary>
    /// The counts of the overview screen.
    /// </summary>
    public class OverviewDto
    {
        public int TotalParts { get; set; }
        public int TotalChassis { get; set; }
        public int TotalLocations { get; set; }
        public int TotalLifedComponents { get; set; }
        public int TotalNonLifedComponents { get; set; }
        public int ComponentsOutOfLife { get; set; }
        /// <summary>
        /// These counts are plain ints filled in by whatever builds the DTO; nothing here computes
        /// or cross-checks them, so the buckets are not guaranteed to add up to the totals.
        /// </summary>
        public int ComponentsLife10 { get; set; }
        public int ComponentsLife50 { get; set; }
        public int ComponentsLifeNew { get; set; }
        public int ServiceDue { get; set; }
        public int Service10 { get; set; }
        public int Service50 { get; set; }
    }

    /// <summary>
    /// One LifeCheck setting: its number and stored text.
    /// </summary>
    public class SettingDto
    {
        /// <summary>
        /// The parameterless constructor leaves Key at 0 and Value at null; the second constructor
        /// sets both in one call.
        /// </summary>
        public SettingDto()
        {
        }

        public SettingDto(int key, string value)
        {
            Key = key;
            Value = value;
        }

        public int Key { get; set; }
        public string Value { get; set; }
    }

    public class SettingDtos : List<SettingDto>
    {
    }

    public class UserDto
    {
        public int Id { get; set; }
        public int DepartmentId { get; set; }
        public string Name { get; set; }
        public string Login { get; set; }
        public int UserRights { get; set; }
    }

    public class LoginRequestDto
    {
        public string Username { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// Encrypted starts as true, so it stays true unless a caller, or a deserializer that
        /// assigns it, sets it to false.
        /// </summary>
        public bool Encrypted { get; set; } = true;
    }
}
