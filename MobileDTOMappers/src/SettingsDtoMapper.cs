/*
 * Wraps a setting key and its value into a SettingDto.
 */
using CALDARIO.LifeCheck;

namespace MobileDTO.Mappers
{
    public static class SettingsDtoMapper
    {
        /// <summary>
        /// A plain static method, not an extension, that stores the int key and value as given.
        /// </summary>
        public static SettingDto ToDto(int setting, string value)
        {
            return new SettingDto
                   {
                       Key = setting,
                       Value = value
                   };
        }
    }
}
