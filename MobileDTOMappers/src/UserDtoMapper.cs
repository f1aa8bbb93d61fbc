/*
 * Maps a User entity to a UserDto, copying identity, department, login and rights.
 */
using System;
using CALDARIO.LifeCheck;

namespace MobileDTO.Mappers
{
    public static class UserDtoMapper
    {
        /// <summary>
        /// Throws ArgumentNullException for null. UserRights is passed through unchanged, so the
        /// DTO holds the same rights value as the entity.
        /// </summary>
        public static UserDto ToDto(this User user)
        {
            if (user == null)
            {
                throw new ArgumentNullException(nameof(user));
            }

            return new UserDto
                   {
                       Id = user.Id,
                       DepartmentId = user.DepartmentId,
                       Name = user.Name,
                       Login = user.Login,
                       UserRights = user.UserRights
                   };
        }
    }
}
