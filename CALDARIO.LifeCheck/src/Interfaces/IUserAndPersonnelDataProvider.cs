/*
 * Declares storage for distribution lists and their members, groups and their personnel links,
 * people, and login users with permissions. Group membership is held as GroupPersonnel items,
 * which are found by a group id and personnel id pair. Users are declared apart from Person
 * records and carry passwords, login state and permissions split by type.
 */
namespace CALDARIO.LifeCheck.Interfaces
{
    public interface IUserAndPersonnelDataProvider
    {
        #region DistributionList Interface Methods

        int DistributionListAdd(DistributionList distributionList);
        void DistributionListUpdate(DistributionList distributionList);
        DistributionList DistributionListGet(int id);
        /// <summary>
        /// The string overload looks a list up by name.
        /// </summary>
        DistributionList DistributionListGet(string name);
        void DistributionListDelete(DistributionList distributionList);
        DistributionLists DistributionListGetAll();

        int DistributionListMemberAdd(DistributionListMember distributionListMember);
        void DistributionListMemberDelete(DistributionListMember distributionListMember);

        DistributionListMember DistributionListMemberGet(int id);
        DistributionListMembers DistributionListMembersEnum(int distributionListId);

        #endregion DistributionList Interface Methods

        #region Group Interface Methods

        Groups GroupEnumerate();
        int GroupAdd(Group item);
        void GroupUpdate(Group item);
        void GroupDelete(Group item);
        Group GroupGetDetails(int id);
        int GroupPersonnelAdd(GroupPersonnel item);
        void GroupPersonnelDelete(GroupPersonnel item);
        /// <summary>
        /// Finds a link by the group id and personnel id pair.
        /// </summary>
        GroupPersonnel GroupPersonnelFind(int groupId, int personnelId);

        #endregion Group Interface Methods

        #region Personnel Interface Methods

        /// <summary>
        /// Returns a Personnel collection for a group id.
        /// </summary>
        Personnel EnumeratePersonnel(int groupId);
        int PersonAdd(Person person);
        void PersonUpdate(Person person);
        void PersonDelete(Person person);
        Person PersonGetDetails(int id);
        Person PersonGetDetails(string name);
        Groups PersonGetGroups(int personId);
        bool PersonIsInGroup(int personId, int groupId);
        /// <summary>
        /// Compares two people by id and returns a bool.
        /// </summary>
        bool PersonIsInSameGroup(int person1Id, int person2Id);

        #endregion Personnel Interface Methods

        #region User Interface Methods

        /// <summary>
        /// Users can be listed by department id, or by the two parameterless members below: retired
        /// users and login users.
        /// </summary>
        Users EnumerateUsers(int departmentId);
        Users EnumerateUsersRetired();
        Users EnumerateLoginUsers();

        int UserAdd(User item);
        void UserSetPassword(User user, string password);
        void SetLoggedIn(User user);
        /// <summary>
        /// Takes no arguments, so it is not limited to one user.
        /// </summary>
        void ResetAllPasswordExpirations();

        /// <summary>
        /// isEncrypted defaults to false, so a two-argument call passes the password with that flag
        /// off.
        /// </summary>
        bool UserCheckPassword(User user, string password, bool isEncrypted = false);
        User UserGetDetails(string login);
        User UserGetDetails(int id);
        void UserUpdate(User user);
        void UserDelete(User user);

        int UserPermissionAdd(UserPermission userPermission);
        void UserPermissionDelete(UserPermission userPermission);
        /// <summary>
        /// Filters by user id and a UserPermission.UserPermissionType.
        /// </summary>
        UserPermissions UserPermissionGetAll(int userId, UserPermission.UserPermissionType permissionType);


        #endregion User Interface Methods
    }
}
