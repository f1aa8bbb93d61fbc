/*
 * Declares storage for teams and their users, along with the account steps: sending and accepting
 * invitations, setting and resetting passwords, login checks, two-factor setup and security
 * answers.
 */
using System.Collections.Generic;

namespace CALDARIO.LifeCheck.Interfaces
{
    public interface ITeamDataProvider
    {
        #region Team Interface Methods

        Teams EnumerateTeams();

        int TeamAdd(Team team);
        /// <summary>
        /// Takes the previous name alongside the updated Team.
        /// </summary>
        void TeamUpdate(Team team, string oldName);
        void TeamDelete(Team team);

        Team TeamGetDetails(int id);
        Team TeamGetDetails(string name);

        bool TeamIsReferenced(int teamId);

        #endregion Team Interface Methods

        #region TeamUser Interface Methods

        /// <summary>
        /// active and inactive are separate flags, so both, one or neither can be requested.
        /// </summary>
        TeamUsers EnumerateTeamUsers(int teamId, bool active, bool inactive);
        int TeamUserAdd(TeamUser teamUser);

        void TeamUserUpdate(TeamUser teamUser);
        void TeamUserDelete(TeamUser teamUser);

        TeamUser TeamUserGet(int id);
        TeamUser TeamUserGet(string username);

        /// <summary>
        /// Accepting an invitation takes the new password and a list of SecurityAnswer items in one
        /// call.
        /// </summary>
        void TeamUserInviteAccept(TeamUser teamUser, string password, List<SecurityAnswer> securityAnswers);
        void TeamUserInitialiseForgottenPassword(TeamUser teamUser);
        void TeamUserSetPassword(TeamUser teamUser, string password);
        /// <summary>
        /// Takes a logon and a password and returns a TeamUser.
        /// </summary>
        TeamUser TeamUserValidateLogin(string logon, string password);
        void TeamUserInviteSent(TeamUser teamUser);
        /// <summary>
        /// Both token checks take a team user id and a token string and return an int.
        /// </summary>
        int IsValidForgottenPasswordToken(int teamUserId, string token);
        int IsValidTeamUserInviteToken(int teamUserId, string token);

        /// <summary>
        /// Both two-factor members take only the TeamUser.
        /// </summary>
        void TeamUserInitialise2FA(TeamUser teamUser);
        void TeamUserUpdate2FA(TeamUser teamUser);

        void TeamUserAnswerSecurityQuestion(TeamUser teamUser, SecurityAnswer securityAnswer);

        #endregion TeamUser Interface Methods
    }
}
