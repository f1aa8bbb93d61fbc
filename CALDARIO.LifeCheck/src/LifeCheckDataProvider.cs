/*
 * Sends every data operation of the life-check application to one of two back ends, a direct
 * database access object or a web API client, and picks the back end from the shared connection's
 * mode each time a member runs. Most members only take ids, names or flags from the model objects
 * they are given, turn null filters into 0, -1 or empty strings, and pass the call on. A few add
 * rules of their own: DepartmentDelete refuses to remove the last administrator, RecordSession
 * fires webhooks once a session is written, and DatabaseUpgrade builds the target schema version
 * from two static numbers. Transactions, connection checks and upgrade entry points behave
 * differently in each mode, and on the web side several of them do nothing, return a fixed value
 * or throw NotSupportedException. Besides the two provider instances, the only state these members
 * touch is LastError and _applicationFolder, which this class uses but does not declare.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;
using CALDARIO.DataAccess;
using CALDARIO.LifeCheck.Interfaces;
using CALDARIO.LifeCheck.Database;
using CALDARIO.LifeCheck.Web;
using CALDARIO.LifeCheck.Models;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Facade over two ILifeCheckDataProvider implementations, the direct database one and the web
    /// API one. UseWebAPI is read from the shared connection instance on every call, so the
    /// provider is chosen per call, not per instance. A change of connection mode takes effect on
    /// the next call, and a sequence of calls can span both providers if the mode changes part way
    /// through. Most methods go through ActiveProvider. Users, locations, failed components,
    /// statistics and a few maintenance methods branch by hand, because the two sides differ there.
    /// Many methods read ids or fields from the model objects they are given before any provider is
    /// reached, so a null in such a place throws NullReferenceException here.
    /// </summary>
    public class LifeCheckDataProvider : DataAccessBase
    {
        /// <summary>
        /// MajorVersion and MinorVersion together give the schema version that DatabaseUpgrade aims
        /// for. As static readonly fields rather than const, they are read at run time and are not
        /// copied into other assemblies at compile time.
        /// </summary>
        public static readonly int MajorVersion = 5;
        /// <summary>
        /// In this class only DatabaseUpgrade reads MajorVersion and MinorVersion, where they are
        /// packed into the single integer that the database provider receives.
        /// </summary>
        public static readonly int MinorVersion = 92;
        public static readonly int BetaVersion = 1;
        
        /// <summary>
        /// Both providers are built together with the facade, whichever mode is active, so
        /// switching modes needs no new instance. Each facade holds its own pair.
        /// </summary>
        private readonly Database.DatabaseDataAccess _db = new();
        /// <summary>
        /// The web client is used through ActiveProvider and is also called directly wherever its
        /// calls differ in name or shape from the database side. Examples are the generic Get, Add,
        /// Update and Delete used for users, locations and failed components.
        /// </summary>
        private readonly Web.WebApiDataAccess _web = new();

        #region Departments

        // Read a list of all the departments
        public Departments EnumerateDepartments(int teamId = 0)
        {
            // teamId defaults to 0 and that 0 is passed on unchanged. DepartmentAdministratorCount
            // relies on the same default when it calls the provider with no team id.
            return ActiveProvider.EnumerateDepartments(teamId);
        }

        public int DepartmentAdd(Department department)
        {
            // The int returned comes straight from the active provider. This facade neither checks
            // it nor changes it, so what it means on failure is up to the provider.
            return ActiveProvider.DepartmentAdd(department);
        }

        // Add a login for the department
        // Increments the login count
        public void SetLoggedIn(Department department)
        {
            // A separate SetLoggedIn overload that takes a User appears further down. That one
            // branches on UseWebAPI by hand, while this Department overload goes through
            // ActiveProvider.
            ActiveProvider.SetLoggedIn(department);
        }

        public void ResetAllPasswords()
        {
            // Takes no argument and does no filtering here. Compare ResetAllPasswordExpirations
            // further down, which reaches the same two providers through an explicit branch
            // instead.
            ActiveProvider.ResetAllPasswords();
        }

        // Get the details of this specific department 
        public Department DepartmentGetDetails(int id)
        {
            // The id is passed as given. No result check happens here, so a missing department
            // comes back in whatever form the provider uses.
            return ActiveProvider.DepartmentGetDetails(id);
        }

        public void DepartmentUpdate(Department department)
        {
            // The whole department object reaches the provider. DepartmentDelete sends only the
            // id.
            ActiveProvider.DepartmentUpdate(department);
        }

        /// <summary>
        /// Returns false and changes nothing when the department is an Administrator and the store
        /// holds one Administrator department or none. The count includes the department being
        /// deleted. With two Administrator departments the delete goes ahead, and with one it is
        /// refused. Departments at any other access level skip the count. The level tested is the
        /// one on the object passed in, not the stored one.
        /// </summary>
        public bool DepartmentDelete(Department department)
        {
            // Not allowed to delete the last Administrator level department!
            if (department.AccessLevel == Department.AccessLevels.Administrator && DepartmentAdministratorCount() <= 1)
                return false;
            
            // Only the id reaches the provider. No other field on the object plays any part in the
            // delete.
            ActiveProvider.DepartmentDelete(department.Id);
            // true means the delete was sent. Any result from the provider call is not checked.
            return true;
        }

        // Counts the number of administrator level accounts defined
        public int DepartmentAdministratorCount()
        {
            // Reads the whole department list on every call, with no team id passed, and counts in
            // memory. An empty list gives 0, which DepartmentDelete treats the same as 1.
            var enumerateDepartments = ActiveProvider.EnumerateDepartments();
            var count = 0;
            // Every entry returned is visited exactly once. The provider's list decides the count,
            // so an entry that appears twice there would be counted twice.
            foreach (var dept in enumerateDepartments)
            {
                // The level tested here is the one stored in each returned department.
                // DepartmentDelete, by contrast, tests the level on the object it was handed.
                if (dept.AccessLevel == Department.AccessLevels.Administrator)
                    count ++;
            }

            return count;
        }

        public Department GetHoldingDepartment()
        {
            // Takes no argument. The active provider alone decides which department counts as the
            // holding one and what comes back when there is none.
            return ActiveProvider.GetHoldingDepartment();
        }
        
        public bool DepartmentDetach(Department department, bool detach)
        {
            // The whole department object and the detach flag go to the provider together, and its
            // bool result is returned without change.
            return ActiveProvider.DepartmentDetach(department, detach);
        }

        public bool DepartmentHasComponents(Department department)
        {
            // Only the id is sent, so the department must be non-null.
            return ActiveProvider.DepartmentHasComponents(department.Id);
        }

        #endregion

        #region Documents

        public DocumentList DocumentEnumerate(Document.OWNER owner, int ownerId)
        {
            // owner and ownerId together pick the documents to list. The pair is forwarded as
            // given, with no check that the owner type matches the id.
            return ActiveProvider.DocumentEnumerate(owner, ownerId);
        }

        public int DocumentAdd(Document document)
        {
            // The whole document goes to the provider, and the int it returns is passed back
            // unchanged.
            return ActiveProvider.DocumentAdd(document);
        }

        public void DocumentUpdate(Document document)
        {
            // Sends the whole document. No field is read or changed in the facade.
            ActiveProvider.DocumentUpdate(document);
        }

        public Document DocumentFind(int id)
        {
            // Looks a document up by id only. The result is the provider's, null included if that
            // is how it reports a miss.
            return ActiveProvider.DocumentFind(id);
        }

        public void DocumentDelete(Document document)
        {
            // Deletes by passing the whole document object, not just its id as DepartmentDelete
            // does.
            ActiveProvider.DocumentDelete(document);
        }

        public void DocumentUpdateReferences(string oldFolder, string newFolder)
        {
            // Both folder strings are forwarded exactly as given. The facade does not trim,
            // normalise or compare them.
            ActiveProvider.DocumentUpdateReferences(oldFolder, newFolder);
        }

        #endregion

        #region Driver

        public DriverList EnumerateDrivers(bool includeRetired)
        {
            // includeRetired is forwarded as given, and the provider decides what a retired driver
            // is.
            return ActiveProvider.EnumerateDrivers(includeRetired);
        }

        public int DriverAdd(Driver driver)
        {
            // The driver object goes to the provider, and the int it returns comes back unchanged.
            return ActiveProvider.DriverAdd(driver);
        }

        public void DriverUpdate(Driver driver)
        {
            ActiveProvider.DriverUpdate(driver);
        }

        public void DriverDelete(Driver driver)
        {
            ActiveProvider.DriverDelete(driver);
        }

        public Driver DriverGetDetails(int id)
        {
            // Lookup by id, with the provider's result returned as is.
            return ActiveProvider.DriverGetDetails(id);
        }

        #endregion
        
        #region CalendarEvent

        public CalendarEventList EnumerateCalendarEvents(DateTime startDate, DateTime? endDate, bool raceSessionsOnly, bool allocationEventsOnly, int raceFormulaId)
        {
            // endDate is nullable and is forwarded as given, null included, along with both flags
            // and the race formula id. The facade does not check that startDate comes before
            // endDate.
            return ActiveProvider.EnumerateCalendarEvents(startDate, endDate, raceSessionsOnly, allocationEventsOnly, raceFormulaId);
        }
        
        public int CalendarEventAdd(CalendarEvent item)
        {
            // The int returned by the provider for the new event is passed straight back.
            return ActiveProvider.CalendarEventAdd(item);
        }
        
        public void CalendarEventUpdate(CalendarEvent item)
        {
            ActiveProvider.CalendarEventUpdate(item);
        }
        
        public CalendarEvent CalendarEventFind(int id)
        {
            // Looks an event up by id through the active provider.
            return ActiveProvider.CalendarEventFind(id);
        }
        
        public void CalendarEventDelete(CalendarEvent item)
        {
            ActiveProvider.CalendarEventDelete(item);
        }

        public CalendarEvent CalendarEventGetLast(bool allocationOnly, int raceFormulaId)
        {
            // Takes the same two filters as CalendarEventGetNext. Which event counts as the last
            // one is decided inside the provider.
            return ActiveProvider.CalendarEventGetLast(allocationOnly, raceFormulaId);
        }

        public CalendarEvent CalendarEventGetNext(bool allocationOnly, int raceFormulaId)
        {
            // The counterpart of CalendarEventGetLast, with the same allocation flag and race
            // formula filter passed through.
            return ActiveProvider.CalendarEventGetNext(allocationOnly, raceFormulaId);
        }
        
        #endregion
        
        #region EventName
        
        public EventNames EnumerateEventNames()
        {
            // Takes no filter, so the whole list comes from the active provider.
            return ActiveProvider.EnumerateEventNames();
        }
        
        public int EventNameAdd(EventName item)
        {
            // Returns the provider's int for the added event name unchanged.
            return ActiveProvider.EventNameAdd(item);
        }
        
        public void EventNameUpdate(EventName item)
        {
            ActiveProvider.EventNameUpdate(item);
        }
        
        public void EventNameDelete(EventName item)
        {
            ActiveProvider.EventNameDelete(item);
        }
        
        public EventName EventNameGetDetails(int id)
        {
            // Lookup by numeric id. The string overload that follows looks up by name.
            return ActiveProvider.EventNameGetDetails(id);
        }
        
        public EventName EventNameGetDetails(string name)
        {
            // Lookup by name. The string is forwarded exactly as given, so any matching rules such
            // as case are the provider's.
            return ActiveProvider.EventNameGetDetails(name);
        }
        
        #endregion
        
        #region Factors
        
        public FactorNames EnumerateFactorNames()
        {
            // Lists all factor names, with no filter passed.
            return ActiveProvider.EnumerateFactorNames();
        }
        
        public int FactorNamesAdd(FactorName factorName)
        {
            return ActiveProvider.FactorNamesAdd(factorName);
        }
        
        public int FactorNamesUpdate(FactorName factorName)
        {
            // Unlike most update methods in this class, which return nothing, this one returns the
            // provider's int.
            return ActiveProvider.FactorNamesUpdate(factorName);
        }
        
        public int FactorNamesDelete(FactorName factorName)
        {
            // The delete also returns an int from the provider, passed back as is.
            return ActiveProvider.FactorNamesDelete(factorName);
        }
        
        public FactorName FactorNamesGetDetails(int id)
        {
            return ActiveProvider.FactorNamesGetDetails(id);
        }
        
        public FactorValueList EnumerateFactorValues(int circuitId)
        {
            // circuitId is forwarded as given, and the provider decides which factor values belong
            // to that circuit.
            return ActiveProvider.EnumerateFactorValues(circuitId);
        }
        
        public int FactorValuesAdd(FactorValue factorValue)
        {
            // The whole factor value object goes to the provider, and its int result is returned.
            return ActiveProvider.FactorValuesAdd(factorValue);
        }
        
        public int FactorValuesUpdate(FactorValue factorValue)
        {
            return ActiveProvider.FactorValuesUpdate(factorValue);
        }
        
        public int FactorValuesDelete(FactorValue factorValue)
        {
            return ActiveProvider.FactorValuesDelete(factorValue);
        }
        
        public FactorValue FactorValuesGetDetails(int id)
        {
            // Lookup of a single factor value by id.
            return ActiveProvider.FactorValuesGetDetails(id);
        }

        #endregion

        #region Notes

        public NoteList NoteEnumerate(Note.OWNER owner, int ownerId, int categoryId)
        {
            // owner, ownerId and categoryId are all forwarded unchanged. The facade applies no
            // default for categoryId.
            return ActiveProvider.NoteEnumerate(owner, ownerId, categoryId);
        }

        public int NoteAdd(Note note, bool acknowledge, bool addToChildren)
        {
            // Both flags are forwarded. The facade does not act on acknowledge or addToChildren
            // itself, so whatever they cause happens inside the provider.
            return ActiveProvider.NoteAdd(note, acknowledge, addToChildren);
        }

        public int NoteUpdate(Note note)
        {
            // Returns the provider's int result for the update unchanged.
            return ActiveProvider.NoteUpdate(note);
        }

        public Note NoteFind(int id)
        {
            // Lookup by note id. The overload that follows looks a note up by its context instead.
            return ActiveProvider.NoteFind(id);
        }

        public Note NoteFind(int componentId, Note.OWNER owner, DateTime date, int userId)
        {
            // This overload maps to the provider's NoteGet, not NoteFind. It looks a note up by
            // component, owner, date and user instead of by id.
            return ActiveProvider.NoteGet(componentId, owner, date, userId);
        }

        public int NoteDelete(Note note)
        {
            // The whole note object is passed for deletion, and the provider's int is returned.
            return ActiveProvider.NoteDelete(note);
        }

        public NoteCategorys EnumerateNoteCategorys()
        {
            // Lists every note category, with no filter applied here.
            return ActiveProvider.EnumerateNoteCategorys();
        }

        public int NoteCategoryAdd(NoteCategory item)
        {
            return ActiveProvider.NoteCategoryAdd(item);
        }

        public void NoteCategoryUpdate(NoteCategory item)
        {
            ActiveProvider.NoteCategoryUpdate(item);
        }

        public void NoteCategoryDelete(NoteCategory item)
        {
            ActiveProvider.NoteCategoryDelete(item);
        }

        public NoteCategory NoteCategoryGetDetails(int id)
        {
            // Lookup by id. The string overload that follows looks up by category name.
            return ActiveProvider.NoteCategoryGetDetails(id);
        }

        public NoteCategory NoteCategoryGetDetails(string name)
        {
            // The name is forwarded as given.
            return ActiveProvider.NoteCategoryGetDetails(name);
        }

        public bool NoteCategoryIsReferenced(int id)
        {
            // Takes a bare id and returns the provider's bool. The facade does not block a later
            // delete on this result.
            return ActiveProvider.NoteCategoryIsReferenced(id);
        }

        #endregion

        #region Notifications

        public Notifications EnumerateNotifications()
        {
            // Takes no filter and returns the full notification collection from the active
            // provider.
            return ActiveProvider.EnumerateNotifications();
        }

        public int NotificationAdd(Notification item)
        {
            return ActiveProvider.NotificationAdd(item);
        }

        public void NotificationUpdate(Notification item)
        {
            ActiveProvider.NotificationUpdate(item);
        }

        public void NotificationDelete(Notification item)
        {
            ActiveProvider.NotificationDelete(item);
        }

        public Notification NotificationGetDetails(int id)
        {
            // Lookup of a single notification by id.
            return ActiveProvider.NotificationGetDetails(id);
        }

        public Notification NotificationGetOfType(Notification.NotificationType type)
        {
            // Looks up by notification type rather than by id. Which notification comes back when
            // several share a type is decided by the provider.
            return ActiveProvider.NotificationGetOfType(type);
        }

        #endregion
        
        #region Race Formulas

        public int RaceFormulaAdd(RaceFormula raceFormula)
        {
            // The provider's int result for the new race formula is passed back unchanged.
            return ActiveProvider.RaceFormulaAdd(raceFormula);
        }

        public void RaceFormulaUpdate(RaceFormula raceFormula)
        {
            ActiveProvider.RaceFormulaUpdate(raceFormula);
        }
        
        public void RaceFormulaDelete(RaceFormula raceFormula)
        {
            ActiveProvider.RaceFormulaDelete(raceFormula);
        }
        
        public RaceFormula RaceFormulaGet(int id)
        {
            // Lookup by id. RaceFormulaGetAll returns the whole set.
            return ActiveProvider.RaceFormulaGet(id);
        }
        
        public RaceFormulas RaceFormulaGetAll()
        {
            // Takes no argument and returns every race formula the provider holds.
            return ActiveProvider.RaceFormulaGetAll();
        }

        #endregion
        
        #region Section

        public SectionList EnumerateSections()
        {
            // Lists every section, with no filter passed.
            return ActiveProvider.EnumerateSections();
        }

        public int SectionAdd(Section section)
        {
            // Returns the provider's int for the added section.
            return ActiveProvider.SectionAdd(section);
        }

        public void SectionUpdate(Section section)
        {
            ActiveProvider.SectionUpdate(section);
        }

        public int SectionDelete(Section section)
        {
            // Unlike SubSectionDelete, which returns nothing, this delete returns an int from the
            // provider.
            return ActiveProvider.SectionDelete(section);
        }

        public Section SectionGetDetails(int id)
        {
            // Lookup of one section by id.
            return ActiveProvider.SectionGetDetails(id);
        }

        #endregion

        #region Subsection

        public SubSectionList EnumerateSubSections(int sectionId)
        {
            // sectionId selects the parent section and is forwarded as given.
            return ActiveProvider.EnumerateSubSections(sectionId);
        }

        public int SubSectionAdd(SubSection subsection)
        {
            return ActiveProvider.SubSectionAdd(subsection);
        }

        public void SubSectionUpdate(SubSection subsection)
        {
            ActiveProvider.SubSectionUpdate(subsection);
        }

        public void SubSectionDelete(SubSection subsection)
        {
            // Deletes by passing the whole subsection object.
            ActiveProvider.SubSectionDelete(subsection);
        }

        public SubSection SubSectionGetDetails(int id)
        {
            return ActiveProvider.SubSectionGetDetails(id);
        }

        public int SubSectionPartsCount(SubSection subsection)
        {
            // Only subsection.ID, spelled in capitals on this model, is sent, so a null subsection
            // throws here before any provider is reached.
            return ActiveProvider.SubSectionPartsCount(subsection.ID);
        }

        public int GetFirstSubSection()
        {
            // Returns an int from the provider rather than a SubSection object. The facade does
            // not look the subsection up.
            return ActiveProvider.GetFirstSubSection();
        }

        public SubSection SubSectionFind(string sectionName, string subsectionName)
        {
            // Matches on both names together, with each string forwarded as given.
            return ActiveProvider.SubSectionFind(sectionName, subsectionName);
        }

        #endregion
        
        #region Security 
        
        public int SecurityAnswerAdd(SecurityAnswer item)
        {
            // The whole answer object goes to the provider, and its int result is returned.
            return ActiveProvider.SecurityAnswerAdd(item);
        }
        
        public void SecurityAnswerUpdate(SecurityAnswer item)
        {
            ActiveProvider.SecurityAnswerUpdate(item);
        }
        
        public void SecurityAnswerDelete(SecurityAnswer answer)
        {
            // This overload deletes one answer. The overload that follows takes a question
            // instead, and the argument type alone picks the provider overload.
            ActiveProvider.SecurityAnswerDelete(answer);
        }
        
        public void SecurityAnswerDelete(SecurityQuestion question)
        {
            // Deletes through the question overload of the provider's SecurityAnswerDelete, so the
            // question object is sent rather than an answer.
            ActiveProvider.SecurityAnswerDelete(question);
        }
        
        public SecurityAnswer SecurityAnswerGet(int id)
        {
            return ActiveProvider.SecurityAnswerGet(id);
        }
        
        public bool SecurityAnswerIsCorrect(int userId, int questionId, string answer)
        {
            // userId, questionId and the answer text are forwarded unchanged. The comparison
            // itself happens in the provider, whose bool is returned as is.
            return ActiveProvider.SecurityAnswerIsCorrect(userId, questionId, answer);
        }
        
        public SecurityQuestions SecurityQuestionsGetAll()
        {
            // Returns every security question, with no user filter.
            return ActiveProvider.SecurityQuestionsGetAll();
        }
        
        public SecurityQuestions SecurityQuestionsGetSelected(TeamUser teamUser)
        {
            // Takes the whole TeamUser and returns the questions the provider links to that user.
            return ActiveProvider.SecurityQuestionsGetSelected(teamUser);
        }
        
        public int SecurityQuestionAdd(SecurityQuestion question)
        {
            // Returns the provider's int for the added question.
            return ActiveProvider.SecurityQuestionAdd(question);
        }
        
        public void SecurityQuestionUpdate(SecurityQuestion question)
        {
            ActiveProvider.SecurityQuestionUpdate(question);
        }
        
        public void SecurityQuestionDelete(SecurityQuestion question)
        {
            // Deletes one question by passing the whole question object.
            ActiveProvider.SecurityQuestionDelete(question);
        }
        
        public void SecurityQuestionDelete(TeamUser teamUser)
        {
            // This overload deletes by TeamUser. The argument type chooses the provider overload.
            ActiveProvider.SecurityQuestionDelete(teamUser);
        }
        
        public SecurityQuestion SecurityQuestionGet(int id)
        {
            // Lookup of one question by id.
            return ActiveProvider.SecurityQuestionGet(id);
        }

        #endregion
        
        #region Sessions

        public SessionList EnumerateSessions()
        {
            // Lists every session, with no filter passed.
            return ActiveProvider.EnumerateSessions();
        }

        
        public int SessionAdd(Session session)
        {
            // Returns the int the provider gives for the new session.
            return ActiveProvider.SessionAdd(session);
        }


        
        public int SessionUpdate(Session session)
        {
            // The update returns an int from the provider, passed back unchanged.
            return ActiveProvider.SessionUpdate(session);
        }

        
        public int SessionDelete(Session session)
        {
            // The delete also returns the provider's int.
            return ActiveProvider.SessionDelete(session);
        }

        public Session SessionGetDetails(int id)
        {
            // Lookup of one session by id.
            return ActiveProvider.SessionGetDetails(id);
        }

        public void SessionResetSequencing()
        {
            // Takes no argument. Any change to sequencing happens entirely inside the active
            // provider.
            ActiveProvider.SessionResetSequencing();
        }
        
        #endregion

        #region Settings

        public DataTable EnumerateSettings()
        {
            // Returns the settings as an untyped DataTable straight from the provider.
            return ActiveProvider.EnumerateSettings();
        }

        public void SetSetting(int setting, string value)
        {
            // The setting is named by an int and its value is always passed as a string. The
            // facade converts nothing.
            ActiveProvider.SetSetting(setting, value);
        }

        public int GetSetting(int setting, out string value)
        {
            // The provider fills value through the out parameter, and the int it returns is passed
            // back unchanged as this method's result.
            return ActiveProvider.GetSetting(setting, out value);
        }

        #endregion

        #region SpecificationNames
        public SpecificationNamesList EnumerateSpecificationNames()
        {
            // Lists every specification name, with no filter.
            return ActiveProvider.EnumerateSpecificationNames();
        }

        public int SpecificationNamesAdd(SpecificationNames specificationName)
        {
            // Returns the provider's int for the new specification name.
            return ActiveProvider.SpecificationNamesAdd(specificationName);
        }

        public void SpecificationNamesUpdate(SpecificationNames specificationName)
        {
            ActiveProvider.SpecificationNamesUpdate(specificationName);
        }

        public void SpecificationNamesDelete(SpecificationNames specificationName)
        {
            ActiveProvider.SpecificationNamesDelete(specificationName);
        }

        public void SpecificationClearAllValues(SpecificationNames specificationName)
        {
            // Only specificationName.ID is sent, so a null argument throws here. The values
            // affected are chosen by that id alone.
            ActiveProvider.SpecificationClearAllValues(specificationName.ID);
        }

        public SpecificationNames SpecificationNamesGetDetails(int id)
        {
            // Lookup of one specification name by id.
            return ActiveProvider.SpecificationNamesGetDetails(id);
        }

        #endregion

        #region SpecificationValues

        public SpecificationValuesList EnumerateSpecificationValues(int specificationId)
        {
            // specificationId is forwarded as given to select the values.
            return ActiveProvider.EnumerateSpecificationValues(specificationId);
        }

        public int SpecificationValuesAdd(SpecificationValues specificationValue)
        {
            return ActiveProvider.SpecificationValuesAdd(specificationValue);
        }

        public int SpecificationValuesUpdate(SpecificationValues specificationValue)
        {
            // The update returns the provider's int unchanged.
            return ActiveProvider.SpecificationValuesUpdate(specificationValue);
        }

        public int SpecificationValuesDelete(SpecificationValues specificationValue)
        {
            // The delete returns an int from the provider as well.
            return ActiveProvider.SpecificationValuesDelete(specificationValue);
        }
        
        public SpecificationValues SpecificationValuesGetDetails(int id)
        {
            // Lookup of a single specification value by id.
            return ActiveProvider.SpecificationValuesGetDetails(id);
        }

        #endregion
        
        #region Teams

        public Teams EnumerateTeams()
        {
            // Returns every team, with no filter passed.
            return ActiveProvider.EnumerateTeams();
        }

        public int TeamAdd(Team team)
        {
            // Returns the provider's int for the added team.
            return ActiveProvider.TeamAdd(team);
        }

        public void TeamUpdate(Team team, string oldName)
        {
            // The previous name travels alongside the updated team, so the caller needs to keep
            // the old name before changing it on the object.
            ActiveProvider.TeamUpdate(team, oldName);
        }

        public void TeamDelete(Team team)
        {
            // Deletes by passing the whole team object. TeamIsReferenced can be called first to
            // see whether the team is still in use.
            ActiveProvider.TeamDelete(team);
        }

        public Team TeamGet(int id)
        {
            // This facade's TeamGet maps to the provider's TeamGetDetails. The string overload
            // that follows does the same by name.
            return ActiveProvider.TeamGetDetails(id);
        }

        public Team TeamGet(string name)
        {
            // The name is forwarded as given to the provider's name overload of TeamGetDetails.
            return ActiveProvider.TeamGetDetails(name);
        }

        public bool TeamIsReferenced(Team team)
        {
            // Only team.Id is sent, so a null team throws here.
            return ActiveProvider.TeamIsReferenced(team.Id);
        }

        #endregion

        #region TeamUsers

        public TeamUsers EnumerateTeamUsers(int teamId, bool active, bool inactive)
        {
            // active and inactive are separate flags and both are forwarded, so the caller can ask
            // for either group or both.
            return ActiveProvider.EnumerateTeamUsers(teamId, active, inactive);
        }

        public int TeamUserAdd(TeamUser teamUser)
        {
            // Returns the provider's int for the new team user.
            return ActiveProvider.TeamUserAdd(teamUser);
        }

        public void TeamUserUpdate(TeamUser teamUser)
        {
            ActiveProvider.TeamUserUpdate(teamUser);
        }

        public void TeamUserDelete(TeamUser teamUser)
        {
            // Deletes by passing the whole TeamUser object.
            ActiveProvider.TeamUserDelete(teamUser);
        }

        public TeamUser TeamUserGet(int id)
        {
            // Lookup by numeric id. The string overload that follows looks up by username.
            return ActiveProvider.TeamUserGet(id);
        }

        public TeamUser TeamUserGet(string username)
        {
            // Lookup by username, forwarded as given.
            return ActiveProvider.TeamUserGet(username);
        }

        public void TeamUserInviteAccept(TeamUser teamUser, string password, List<SecurityAnswer> securityAnswers)
        {
            // The password and the list of security answers go to the provider together with the
            // user. Nothing is checked or transformed here.
            ActiveProvider.TeamUserInviteAccept(teamUser, password, securityAnswers);
        }

        public void TeamUserInitialiseForgottenPassword(TeamUser teamUser)
        {
            // Passes the whole TeamUser. Any token or reset state is set up in the provider.
            ActiveProvider.TeamUserInitialiseForgottenPassword(teamUser);
        }

        public void TeamUserSetPassword(TeamUser teamUser, string password)
        {
            // The new password is forwarded exactly as given, with no checks in this facade.
            ActiveProvider.TeamUserSetPassword(teamUser, password);
        }

        public TeamUser TeamUserValidateLogin(string logon, string password)
        {
            // Returns the provider's TeamUser unchanged. What comes back for a failed login is
            // decided there.
            return ActiveProvider.TeamUserValidateLogin(logon, password);
        }

        public void TeamUserInviteSent(TeamUser teamUser)
        {
            // Passes the whole TeamUser so the provider can record that the invite was sent.
            ActiveProvider.TeamUserInviteSent(teamUser);
        }

        public int IsValidTeamUserPasswordResetToken(int teamUserId, string token)
        {
            // The facade's name speaks of a password reset token, but the provider call is
            // IsValidForgottenPasswordToken. Its int is returned unchanged.
            return ActiveProvider.IsValidForgottenPasswordToken(teamUserId, token);
        }

        public int IsValidTeamUserInviteToken(int teamUserId, string token)
        {
            // Checks an invite token for the given user id and returns the provider's int as is.
            return ActiveProvider.IsValidTeamUserInviteToken(teamUserId, token);
        }

        public void TeamUserInitialise2FA(TeamUser teamUser)
        {
            // Passes the whole TeamUser. Any two-factor state is prepared in the provider.
            ActiveProvider.TeamUserInitialise2FA(teamUser);
        }

        public void TeamUserUpdate2FA(TeamUser teamUser)
        {
            // Sends the whole TeamUser so the provider can store its two-factor fields.
            ActiveProvider.TeamUserUpdate2FA(teamUser);
        }

        public void TeamUserAnswerSecurityQuestion(TeamUser teamUser, SecurityAnswer securityAnswer)
        {
            // The user and the chosen answer are both forwarded unchanged.
            ActiveProvider.TeamUserAnswerSecurityQuestion(teamUser, securityAnswer);
        }

        #endregion

        #region UiilSubmission

        public int UiilSubmissionAdd(UiilSubmission uiilSubmission)
        {
            // Returns the provider's int for the new submission.
            return ActiveProvider.UiilSubmissionAdd(uiilSubmission);
        }

        public void UiilSubmissionUpdate(UiilSubmission uiilSubmission)
        {
            ActiveProvider.UiilSubmissionUpdate(uiilSubmission);
        }

        public UiilSubmission UiilSubmissionGet(int id)
        {
            // Lookup of one submission by id.
            return ActiveProvider.UiilSubmissionGet(id);
        }

        public UiilSubmissions UiilSubmissionGetAll(DateTime sinceDate, string ofType)
        {
            // sinceDate and ofType are forwarded as given. The facade applies no default type.
            return ActiveProvider.UiilSubmissionGetAll(sinceDate, ofType);
        }

        public void UiilSubmissionDelete(UiilSubmission uiilSubmission)
        {
            // Deletes by passing the whole submission object.
            ActiveProvider.UiilSubmissionDelete(uiilSubmission);
        }

        public int UpissueAdd(Upissue upissue)
        {
            // Returns the provider's int for the new upissue record.
            return ActiveProvider.UpissueAdd(upissue);
        }

        public Upissue UpissueGet(int id)
        {
            return ActiveProvider.UpissueGet(id);
        }

        public Upissues UpissueGetAll(int originalPartId)
        {
            // originalPartId selects which part's upissues are listed and is forwarded unchanged.
            return ActiveProvider.UpissueGetAll(originalPartId);
        }

        #endregion
        
        #region UserAndPersonnel

        #region DistributionList

        public int DistributionListAdd(DistributionList distributionList)
        {
            // Returns the provider's int for the new distribution list.
            return ActiveProvider.DistributionListAdd(distributionList);
        }

        public void DistributionListUpdate(DistributionList distributionList)
        {
            ActiveProvider.DistributionListUpdate(distributionList);
        }

        public void DistributionListDelete(DistributionList distributionList)
        {
            // Deletes by passing the whole list object. What happens to its members is left to the
            // provider.
            ActiveProvider.DistributionListDelete(distributionList);
        }

        public DistributionList DistributionListGet(int id)
        {
            // Lookup of one distribution list by id.
            return ActiveProvider.DistributionListGet(id);
        }

        public DistributionLists DistributionListGetAll()
        {
            // Returns every distribution list, with no filter passed.
            return ActiveProvider.DistributionListGetAll();
        }

        public int DistributionListMemberAdd(DistributionListMember distributionListMember)
        {
            // Adds one member and returns the provider's int.
            return ActiveProvider.DistributionListMemberAdd(distributionListMember);
        }
        
        public void DistributionListMemberDelete(DistributionListMember distributionListMember)
        {
            ActiveProvider.DistributionListMemberDelete(distributionListMember);
        }
        
        public DistributionListMember DistributionListMemberGet(int id)
        {
            // Lookup of one member record by id.
            return ActiveProvider.DistributionListMemberGet(id);
        }
        
        public DistributionListMembers DistributionListMembersEnum(int distributionListId)
        {
            // distributionListId selects the list whose members are returned.
            return ActiveProvider.DistributionListMembersEnum(distributionListId);
        }

        #endregion

        #region Groups 

        public Groups GroupEnumerate()
        {
            // Returns every group, with no filter passed.
            return ActiveProvider.GroupEnumerate();
        }

        public int GroupAdd(Group item)
        {
            // Returns the provider's int for the new group.
            return ActiveProvider.GroupAdd(item);
        }

        public void GroupUpdate(Group item)
        {
            ActiveProvider.GroupUpdate(item);
        }

        public void GroupDelete(Group item)
        {
            // Deletes by passing the whole group object.
            ActiveProvider.GroupDelete(item);
        }

        public Group GroupGetDetails(int id)
        {
            return ActiveProvider.GroupGetDetails(id);
        }

        public int GroupPersonnelAdd(GroupPersonnel item)
        {
            // Adds one membership link and returns the provider's int.
            return ActiveProvider.GroupPersonnelAdd(item);
        }

        public void GroupPersonnelDelete(GroupPersonnel item)
        {
            // Deletes the membership link passed in as an object.
            ActiveProvider.GroupPersonnelDelete(item);
        }

        public GroupPersonnel GroupPersonnelFind(int groupId, int personnelId)
        {
            // Finds the membership row for the pair of group id and personnel id. No objects are
            // needed.
            return ActiveProvider.GroupPersonnelFind(groupId, personnelId);
        }
        #endregion
        
        #region Personnel
        
        public Personnel EnumeratePersonnel(Group inGroup)
        {
            // A null group becomes 0 for the provider.
            var groupId = inGroup?.Id ?? 0;
            return ActiveProvider.EnumeratePersonnel(groupId);
        }
        
        public int PersonAdd(Person person)
        {
            // Returns the provider's int for the new person.
            return ActiveProvider.PersonAdd(person);
        }
        
        public void PersonUpdate(Person person)
        {
            ActiveProvider.PersonUpdate(person);
        }
        
        public void PersonDelete(Person person)
        {
            // Deletes by passing the whole person object.
            ActiveProvider.PersonDelete(person);
        }
        
        public Person PersonGetDetails(int id)
        {
            // Lookup by numeric id. The string overload that follows looks up by name.
            return ActiveProvider.PersonGetDetails(id);
        }
        
        public Person PersonGetDetails(string name)
        {
            // Lookup by name, forwarded as given.
            return ActiveProvider.PersonGetDetails(name);
        }
        
        public Groups PersonGetGroups(Person person)
        {
            // Only person.Id is sent, so a null person throws here.
            return ActiveProvider.PersonGetGroups(person.Id);
        }
        
        public bool PersonIsInGroup(int personId, int groupId)
        {
            // Both ids are forwarded as given, and the provider's bool is returned.
            return ActiveProvider.PersonIsInGroup(personId, groupId);
        }

        public bool PersonIsInSameGroup(int person1Id, int person2Id)
        {
            // Takes two person ids and returns the provider's bool answer unchanged.
            return ActiveProvider.PersonIsInSameGroup(person1Id, person2Id);
        }
        #endregion

        #region Users

        /// <summary>
        /// For users, the database path has a dedicated EnumerateUsers, while the web path reuses
        /// the generic typed GetAll. Both results are returned as given.
        /// </summary>
        public Users EnumerateUsers(int departmentId)
        {
            if (!UseWebAPI)
                return _db.EnumerateUsers(departmentId);

            // For users, the web side uses generic GetAll, Get, Add, Update and Delete calls typed
            // by the model. So these methods branch on UseWebAPI themselves instead of going
            // through ActiveProvider. The department id is the only key the web GetAll receives.
            return _web.GetAll<Users>(departmentId);
        }

        /// <summary>
        /// The database side has a dedicated method for retired users. The web side only changes
        /// the key passed to the same GetAll.
        /// </summary>
        public Users EnumerateUsersRetired()
        {
            if (!UseWebAPI)
                return _db.EnumerateUsersRetired();

            // On the web API path, -2 takes the place of a department id in the same GetAll call
            // that EnumerateUsers makes. It must stay distinct from every real department id and
            // from the -1 used for login users, or the lists could not be told apart.
            return _web.GetAll<Users>(-2);
        }

        /// <summary>
        /// The database side has a dedicated method for login users. The web side uses the reserved
        /// key.
        /// </summary>
        public Users EnumerateLoginUsers()
        {
            if (!UseWebAPI)
                return _db.EnumerateLoginUsers();

            // -1 in place of a department id selects this list on the web API path. The rule given
            // in EnumerateUsersRetired applies to this value too.
            return _web.GetAll<Users>(-1);
        }

        /// <summary>
        /// The database path uses its own UserAdd, the web path the generic typed Add, and both
        /// return an int.
        /// </summary>
        public int UserAdd(User item)
        {
            if (!UseWebAPI)
                return _db.UserAdd(item);

            // On the web API path the id returned by the generic Add is passed straight back.
            return _web.Add(item);
        }

        /// <summary>
        /// Both providers receive the same user and password. This facade does no checking or
        /// processing of the password.
        /// </summary>
        public void UserSetPassword(User user, string password)
        {
            if (UseWebAPI)
            {
                _web.UserSetPassword(user, password);
                return;
            }

            _db.UserSetPassword(user, password);
        }

        /// <summary>
        /// User overload of SetLoggedIn. The Department overload near the top goes through
        /// ActiveProvider instead of branching here.
        /// </summary>
        public void SetLoggedIn(User user)
        {
            if (UseWebAPI)
            {
                _web.SetLoggedIn(user);
                return;
            }

            _db.SetLoggedIn(user);
        }

        /// <summary>
        /// Takes no argument and branches by hand, while ResetAllPasswords near the top uses
        /// ActiveProvider.
        /// </summary>
        public void ResetAllPasswordExpirations()
        {
            if (UseWebAPI)
            {
                _web.ResetAllPasswordExpirations();
                return;
            }

            _db.ResetAllPasswordExpirations();
        }

        //  Confirm the user's password
        public bool UserCheckPassword(User user, string password, bool isEncrypted = false)
        {
            // isEncrypted is passed through unchanged. The caller alone states whether the
            // password is already encrypted.
            if (!UseWebAPI)
                return _db.UserCheckPassword(user, password, isEncrypted);

            return _web.UserCheckPassword(user, password, isEncrypted);
        }

        //	Get the user details
        public User UserGetDetails(string login)
        {
            // A login string selects the user on both paths.
            if (!UseWebAPI)
                return _db.UserGetDetails(login);

            // The same generic Get<User> receives the login string here and the int id in the
            // overload below.
            return _web.Get<User>(login);
        }

        /// <summary>
        /// Numeric id overload. On the web path the same generic Get&lt;User&gt; receives an int.
        /// </summary>
        public User UserGetDetails(int id)
        {
            if (!UseWebAPI)
                return _db.UserGetDetails(id);

            return _web.Get<User>(id);
        }

        /// <summary>
        /// The web path uses the generic Update with the user object, the database path its own
        /// UserUpdate.
        /// </summary>
        public void UserUpdate(User user)
        {
            if (UseWebAPI)
            {
                _web.Update(user);
                return;
            }

            _db.UserUpdate(user);
        }

        /// <summary>
        /// The web path uses the generic Delete, the database path its own UserDelete. Both receive
        /// the whole user.
        /// </summary>
        public void UserDelete(User user)
        {
            if (UseWebAPI)
            {
                _web.Delete(user);
                return;
            }

            _db.UserDelete(user);
        }

        /// <summary>
        /// Both paths return the provider's int for the new permission unchanged.
        /// </summary>
        public int UserPermissionAdd(UserPermission userPermission)
        {
            if (!UseWebAPI)
                return _db.UserPermissionAdd(userPermission);

            return _web.UserPermissionAdd(userPermission);
        }

        /// <summary>
        /// Deletes the permission passed in as an object on whichever path is active.
        /// </summary>
        public void UserPermissionDelete(UserPermission userPermission)
        {
            if (UseWebAPI)
            {
                _web.UserPermissionDelete(userPermission);
                return;
            }

            _db.UserPermissionDelete(userPermission);
        }

        /// <summary>
        /// This method tests UseWebAPI instead of its negation, but it routes the same way as the
        /// other user methods: web mode to the web client, otherwise to the database.
        /// </summary>
        public UserPermissions UserPermissionGetAll(int userId, UserPermission.UserPermissionType permissionType)
        {
            if (UseWebAPI)
                return _web.UserPermissionGetAll(userId, permissionType);

            return _db.UserPermissionGetAll(userId, permissionType);
        }

        #endregion
        #endregion
        
        #region Components

        public ComponentList GetComponents(Part forPart, int parentComponentId, Location location, string issueNumber, string batchNumber, int teamId, bool excludeNonTeam, bool excludeChassis, bool excludeParentPath, int holdingAreaLocationId)
        {
            // A null part or null location becomes 0, so the provider cannot tell a missing filter
            // from an id of 0. The remaining filters are passed through as given.
            var partId = forPart == null ? 0 : forPart.ID;
            var locationId = location == null ? 0 : location.Id;
            return ActiveProvider.GetComponents(partId, parentComponentId, locationId, issueNumber, batchNumber, teamId, excludeNonTeam, excludeParentPath, holdingAreaLocationId);
        }

        /// <summary>
        /// All four arguments, the holdingAreaIds list included, go to the provider as given.
        /// </summary>
        public ComponentList GetPartComponents(int partId, int partclassId, bool parentPathRequired, List<int> holdingAreaIds)
        {
            return ActiveProvider.GetPartComponents(partId, partclassId, parentPathRequired, holdingAreaIds);
        }

        /// <summary>
        /// rootComponentIds is an IList, so an array or a List of ids can be passed. It is
        /// forwarded unchanged.
        /// </summary>
        public ComponentList GetDescendantComponents(IList<int> rootComponentIds)
        {
            return ActiveProvider.GetDescendantComponents(rootComponentIds);
        }

        /// <summary>
        /// displayColumns is forwarded unchanged, along with excludeChassis. The DataTable returned
        /// is the provider's.
        /// </summary>
        public DataTable GetComponentsExtended(Part forPart, int parentComponentId, Location location, bool excludeChassis, List<string> displayColumns)
        {
            // Null part and null location become 0, as in GetComponents.
            var partId = forPart == null ? 0 : forPart.ID;
            var locationId = location == null ? 0 : location.Id;
            return ActiveProvider.GetComponentsExtended(partId, parentComponentId, locationId, excludeChassis, displayColumns);
        }

        /// <summary>
        /// Returns a tuple of the first-use date and the chassis name, exactly as the provider
        /// builds it.
        /// </summary>
        public (DateTime firstUsed, string chassisName) ComponentGetFirstUsed(Component component)
        {
            return ActiveProvider.ComponentGetFirstUsed(component);
        }
        
        /// <summary>
        /// The two ids and excludeChassis are the only inputs. The provider returns the check
        /// values for the components they select.
        /// </summary>
        public CheckValues GetAllCheckValuesForComponents(Part forPart, int parentComponentId, Location location, bool excludeChassis)
        {
            // Null part and null location become 0, as in GetComponents.
            var partId = forPart?.ID ?? 0;
            var locationId = location?.Id ?? 0;
            return ActiveProvider.GetAllCheckValuesForComponents(partId, parentComponentId, locationId, excludeChassis);
        }
        
        /// <summary>
        /// Same inputs as GetAllCheckValuesForComponents, but the provider returns extension values
        /// as a DataTable.
        /// </summary>
        public DataTable GetAllExtensionValuesForComponents(Part forPart, int parentComponentId, Location location, bool excludeChassis)
        {
            // Null part and null location become 0, as in GetComponents.
            var partId = forPart?.ID ?? 0;
            var locationId = location?.Id ?? 0;
            return ActiveProvider.GetAllExtensionValuesForComponents(partId, parentComponentId, locationId, excludeChassis);
        }

        /// <summary>
        /// Takes no argument. The dictionary maps an int key to a DateTime and comes straight from
        /// the provider.
        /// </summary>
        public Dictionary<int, DateTime> GetUiilComponentsFirstUsedDate()
        {
            return ActiveProvider.GetUiilComponentsFirstUsedDate();
        }

        /// <summary>
        /// All four arguments, the matchOn enum value included, are forwarded unchanged.
        /// </summary>
        public ComponentList FindComponents(string searchText, string lifeCode, bool includeHolding, ComponentList.MatchOn matchOn)
        {
            return ActiveProvider.FindComponents(searchText, lifeCode, includeHolding, matchOn);
        }
        
        public (ComponentList, ComponentExtensionValues, CheckValues, DataTable) EnumerateComponentsForLife(List<int> locationIds, bool includeHoldingAll, int teamId, bool includeNotTeamOwned, 
                         string partclasses, List<int> forPartIds, string forPartNumber, CheckName hasCheck, int status, int expirydays, int historyMonths, DateTime changedSinceDate,
                         List<string> columns, string check1, string check2)
        {
            // A null check becomes id 0. All other filters are passed through unchanged.
            return ActiveProvider.EnumerateComponentsForLife(locationIds, includeHoldingAll, teamId, includeNotTeamOwned,
                partclasses, forPartIds, forPartNumber, hasCheck?.Id ?? 0, status, expirydays,
                historyMonths, changedSinceDate, columns, check1, check2);
        }
        
        /// <summary>
        /// departmentId is forwarded as given to list the components detached to that department.
        /// </summary>
        public ComponentList EnumerateComponentsDetached(int departmentId)
        {
            return ActiveProvider.EnumerateComponentsDetached(departmentId);
        }

        public int ComponentCount(Location location)
        {
            // A null location becomes 0.
            var locationId = location == null ? 0 : location.Id;
            return ActiveProvider.ComponentCount(locationId);
        }

        public ComponentList EnumerateComponentsOnChassis(Location chassis, List<SubSection> subSections)
        {
            // Only the subsection IDs are sent. A null chassis or a null subSections list throws
            // here, while an empty list is sent as an empty list.
            var subsectionIds = subSections.Select(s => s.ID).ToList();
            return ActiveProvider.EnumerateComponentsOnChassis(chassis.Id, subsectionIds);
        }

        public ComponentList ComponentEnumerateDeleted(int partId, DateTime sinceDate, User byUser)
        {
            // The filter is the user's Name. A null user passes null.
            return ActiveProvider.EnumerateComponentsDeleted(partId, sinceDate, byUser?.Name);
        }

        /// <summary>
        /// Passes the whole component object back to the provider to undelete it.
        /// </summary>
        public void ComponentUndelete(Component component)
        {
            ActiveProvider.ComponentUndelete(component);
        }

        /// <summary>
        /// Only chassis.Id is sent, so a null chassis throws here.
        /// </summary>
        public ComponentList EnumerateCalibrationComponentsOnChassis(Location chassis)
        {
            return ActiveProvider.EnumerateCalibrationComponentsOnChassis(chassis.Id);
        }

        /// <summary>
        /// Only chassisHistory.Id is sent, so a null history record throws here.
        /// </summary>
        public ComponentList EnumerateComponentsOnChassisAndSession(ChassisHistory chassisHistory)
        {
            return ActiveProvider.EnumerateComponentsOnChassisAndSession(chassisHistory.Id);
        }

        /// <summary>
        /// Ids are read from both the chassis and the component, so neither may be null. The two
        /// dates are forwarded as given.
        /// </summary>
        public DataTable ComponentEnumerateSessionsToAdd(Location chassis, Component component, DateTime sinceDate, DateTime beforeDate)
        {
            return ActiveProvider.ComponentEnumerateSessionsToAdd(chassis.Id, component.Id, sinceDate, beforeDate);
        }

        /// <summary>
        /// Only component.Id is read, and the date range is forwarded unchanged.
        /// </summary>
        public DataTable ComponentEnumerateSessionsToRemove(Component component, DateTime sinceDate, DateTime beforeDate)
        {
            return ActiveProvider.ComponentEnumerateSessionsToRemove(component.Id, sinceDate, beforeDate);
        }

        /// <summary>
        /// Returns the provider's int for the new component.
        /// </summary>
        public int ComponentAdd(Component component)
        {
            return ActiveProvider.ComponentAdd(component);
        }

        /// <summary>
        /// ComponentUpdateFull further down is a separate provider call, also taking the whole
        /// object.
        /// </summary>
        public void ComponentUpdate(Component component)
        {
            ActiveProvider.ComponentUpdate(component);
        }

        /// <summary>
        /// The whole component goes to the provider together with the target location id and the
        /// target parent component id.
        /// </summary>
        public void ComponentMove(Component component, int toLocationId, int toParentComponentId)
        {
            ActiveProvider.ComponentMove(component, toLocationId, toParentComponentId);
        }

        /// <summary>
        /// Only component.Id is sent, so a null component throws here.
        /// </summary>
        public void ComponentResetLastUsed(Component component)
        {
            ActiveProvider.ComponentResetLastUsed(component.Id);
        }

        /// <summary>
        /// Passes the whole component, as ComponentUpdate does, but to the provider's
        /// ComponentUpdateFull.
        /// </summary>
        public void ComponentUpdateFull(Component component)
        {
            ActiveProvider.ComponentUpdateFull(component);
        }

        /// <summary>
        /// Takes a bare component id and the new life code, so no component object is needed.
        /// </summary>
        public void ComponentUpdateLifeCode(int componentId, string lifeCode)
        {
            ActiveProvider.ComponentUpdateLifeCode(componentId, lifeCode);
        }

        /// <summary>
        /// Takes a bare component id and the accident flag.
        /// </summary>
        public void ComponentUpdateAccident(int componentId, bool accident)
        {
            ActiveProvider.ComponentUpdateAccident(componentId, accident);
        }

        /// <summary>
        /// Takes a bare component id and the new starts count, forwarded as given.
        /// </summary>
        public void ComponentUpdateStarts(int componentId, int starts)
        {
            ActiveProvider.ComponentUpdateStarts(componentId, starts);
        }

        /// <summary>
        /// The status written is the one already on component.Status, so set it on the object
        /// before calling. The note and the all flag are passed through as given.
        /// </summary>
        public void ComponentUpdateStatus(Component component, string note, bool all)
        {
            ActiveProvider.ComponentUpdateStatus(component.Id, component.Status, note, all);
        }

        public void ComponentSetTeam(Component component, bool updateAll)
        {
            // The team written is component.TeamId, taken from the object, so set it before
            // calling.
            ActiveProvider.ComponentSetTeam(component.Id, component.TeamId, updateAll);
        }

        public void ComponentSetTeam(Location location, Team team)
        {
            // This overload takes the location id and the team id from the objects, so both must
            // be non-null.
            ActiveProvider.ComponentSetTeam(location.Id, team.Id);
        }

        public void ComponentSetDirection(Component component)
        {
            // Only component.CurrentDirection is written, so set it on the object first.
            ActiveProvider.ComponentSetDirection(component.Id, component.CurrentDirection);
        }

        /// <summary>
        /// includeDeleted is forwarded as given together with the id.
        /// </summary>
        public Component ComponentGetDetails(int componentId, bool includeDeleted)
        {
            return ActiveProvider.ComponentGetDetails(componentId, includeDeleted);
        }

        /// <summary>
        /// Passes the whole component to the provider's ComponentUpdateLife.
        /// </summary>
        public void ComponentUpdateLife(Component component)
        {
            ActiveProvider.ComponentUpdateLife(component);
        }

        /// <summary>
        /// Deletes by passing the whole component object. ComponentUndelete takes the same kind of
        /// object.
        /// </summary>
        public void ComponentDelete(Component component)
        {
            ActiveProvider.ComponentDelete(component);
        }

        /// <summary>
        /// Looks a component up by part number and life code strings, both forwarded as given.
        /// </summary>
        public Component ComponentFind(string partnumber, string lifeCode)
        {
            return ActiveProvider.ComponentFind(partnumber, lifeCode);
        }

        public Component ComponentFindSundry(Component sundry, Location inLocation)
        {
            // Only the sundry's PartId and the location's Id are used. No other field of the
            // sundry passed in affects the lookup.
            return ActiveProvider.GetSundry(sundry.PartId, inLocation.Id);
        }

        /// <summary>
        /// Same shape as ComponentFind, but the part number is matched as a manufacturer part
        /// number by the provider's ComponentFindByMfrPartNumber.
        /// </summary>
        public Component ComponentFindByMfrPartNumber(string partnumber, string lifeCode)
        {
            return ActiveProvider.ComponentFindByMfrPartNumber(partnumber, lifeCode);
        }

        /// <summary>
        /// Looks a component up by barcode string alone.
        /// </summary>
        public Component ComponentFindByBarcode(string barcode)
        {
            return ActiveProvider.ComponentFindByBarcode(barcode);
        }

        /// <summary>
        /// Takes the part id directly, unlike ComponentFind, which takes a part number string.
        /// </summary>
        public Component ComponentFindNotDetached(int partId, string lifeCode)
        {
            return ActiveProvider.ComponentFindNotDetached(partId, lifeCode);
        }

        /// <summary>
        /// Reads Id from both the component and its new parent, so neither may be null.
        /// </summary>
        public void ComponentReparentChildren(Component component, Component newParent)
        {
            ActiveProvider.ComponentReparentChildren(component.Id, newParent.Id);
        }
        #endregion

        #region ComponentCheckValue

        /// <summary>
        /// This int overload maps to the provider's CheckValueFind. The overload that follows maps
        /// to ComponentCheckValue by component id and check name.
        /// </summary>
        public CheckValue ComponentCheckValue(int id)
        {
            return ActiveProvider.CheckValueFind(id);
        }

        public CheckValue ComponentCheckValue(Component component, string checkName)
        {
            // Only component.Id is read, and checkName is forwarded as given.
            return ActiveProvider.ComponentCheckValue(component.Id, checkName);
        }

        public Note ComponentGetlastNote(Component component)
        {
            // Only component.Id is sent, and the provider decides which note is the last.
            return ActiveProvider.ComponentGetlastNote(component.Id);
        }

        public string ComponentPreviousLocation(Component component, DateTime? sinceDate)
        {
            // sinceDate may be null and is forwarded unchanged. The result is a string, not a
            // Location object.
            return ActiveProvider.ComponentPreviousLocation(component.Id, sinceDate);
        }

        /// <summary>
        /// This does not update any integrated data table record -
        /// It should be updated before hand if needed. 
        /// </summary>
        public void ComponentDetach(Component component, int detachedDepartmentId)
        {
            ActiveProvider.ComponentDetach(component, detachedDepartmentId);
        }

        #endregion

        #region Component UIIL

        public ComponentList EnumerateComponentsToSynchronize()
        {
            // Takes no argument and returns the provider's list.
            return ActiveProvider.EnumerateComponentsToSynchronize();
        }

        public (ComponentList all, ComponentList failed) EnumerateComponentsUIIL()
        {
            // Returns a named tuple of two lists, all and failed, exactly as the provider produces
            // them.
            return ActiveProvider.EnumerateComponentsUIIL();
        }

        public void ComponentSetUiiled(int componentId, string uiilDescription)
        {
            // Takes a bare id and a description string, both forwarded unchanged.
            ActiveProvider.ComponentSetUiiled(componentId, uiilDescription);
        }

        #endregion

        #region ComponentExtension

        public ComponentList EnumerateComponents(PartClass partclass, int forTeamId = 0, bool excludeNonTeam = false)
        {
            // Passes partclass.Id together with the team filters. A null part class throws here.
            return ActiveProvider.EnumerateComponentsForPartClass(partclass.Id, forTeamId, excludeNonTeam);
        }

        public ComponentList EnumerateComponents(Part.PARTTYPE parttype)
        {
            // This overload filters by part type only and has none of the team filters of the
            // PartClass overload.
            return ActiveProvider.EnumerateComponents(parttype);
        }

        public ComponentList EnumerateComponentsByService(int filter)
        {
            // filter is a plain int forwarded as given.
            return ActiveProvider.EnumerateComponentsByService(filter);
        }

        public ComponentList EnumerateComponentsByLife(int filter)
        {
            // filter is a plain int forwarded as given, as in EnumerateComponentsByService.
            return ActiveProvider.EnumerateComponentsByLife(filter);
        }

        public ComponentList ComponentEnumerateInSessions(ChassisHistoryList sessions)
        {
            // Only the session ids are sent, in list order. A null list throws here.
            var sessionIds = sessions.Select(session => session.Id).ToList();
            return ActiveProvider.ComponentEnumerateInSessions(sessionIds);
        }

        public void ComponentSetNoteToAcknowledge(int componentid, bool toacknowledge)
        {
            // Takes a bare component id and the flag, so no component object is needed.
            ActiveProvider.ComponentSetNoteToAcknowledge(componentid, toacknowledge);
        }
        
        public List<int> GetUpdatedComponents(DateTime sinceDate)
        {
            // Returns a list of component ids rather than component objects.
            return ActiveProvider.GetUpdatedComponents(sinceDate);
        }
        
        public ComponentList ComponentGetAllChildren(Component parentComponent, bool? singleUse, bool? directional)
        {
            // singleUse and directional are nullable and passed through as given, null included.
            return ActiveProvider.ComponentGetAllChildren(parentComponent.Id, singleUse, directional);
        }
        
        public double ComponentDistanceRunAtDate(Component component, DateTime date)
        {
            // Only component.Id is taken from the object, and the date is passed through.
            return ActiveProvider.ComponentDistanceRunAtDate(component.Id, date);
        }
        
        /// <summary>
        /// componentId, margin and delta are forwarded unchanged, and the result is a list of ints.
        /// </summary>
        public List<int> ComponentGetWithLifingIssues(int componentId, int margin, float delta)
        {
            return ActiveProvider.ComponentGetWithLifingIssues(componentId, margin, delta);
        }
        
        public List<ComponentAllocationRecord> ComponentGetAllocations(int id, DateTime sinceDate, DateTime endDate)
        {
            // The id and both dates are forwarded as given. The result is a list of allocation
            // records.
            return ActiveProvider.ComponentGetAllocations(id, sinceDate, endDate);
        }

        public ComponentExtensionList EnumerateComponentExtensions()
        {
            // Returns every component extension, with no filter passed.
            return ActiveProvider.EnumerateComponentExtensions();
        }

        public int ComponentExtensionAdd(ComponentExtension componentExtension)
        {
            // Returns the provider's int for the new extension.
            return ActiveProvider.ComponentExtensionAdd(componentExtension);
        }
        
        public void ComponentExtensionUpdate(ComponentExtension componentExtension)
        {
           ActiveProvider.ComponentExtensionUpdate(componentExtension);
        }
        
        public void ComponentExtensionDelete(ComponentExtension componentExtension)
        {
            // Deletes by passing the whole extension object. ComponentExtensionInUse can be called
            // first.
            ActiveProvider.ComponentExtensionDelete(componentExtension);
        }

        public int ComponentExtensionInUse(ComponentExtension componentExtension)
        {
            // Only componentExtension.Id is sent, and the int returned comes straight from the
            // provider.
            return ActiveProvider.ComponentExtensionInUse(componentExtension.Id);
        }

        public ComponentExtension GetComponentExtension(int id)
        {
            // Lookup by id. The string overload further down looks up by name.
            return ActiveProvider.GetComponentExtension(id);
        }

        public ComponentExtensionValue ComponentExtensionGetValue(ComponentExtension componentExtension, Component forComponent)
        {
            // Ids are read from both the extension and the component, so neither may be null.
            return ActiveProvider.ComponentExtensionGetValue(componentExtension.Id, forComponent.Id);
        }
        
        public ComponentExtension GetComponentExtension(string name)
        {
            // Name overload of GetComponentExtension, forwarded as given.
            return ActiveProvider.GetComponentExtension(name);
        }

        public DataTable EnumerateComponentExtensionValues(int componentId)
        {
            // Returns the extension values of one component as a DataTable.
            return ActiveProvider.EnumerateComponentExtensionValues(componentId);
        }
        
        public int ComponentExtensionValueAdd(ComponentExtensionValue extensionValue)
        {
            // Returns the provider's int for the new extension value.
            return ActiveProvider.ComponentExtensionValueAdd(extensionValue);
        }
        
        public void ComponentExtensionValueUpdate(ComponentExtensionValue extensionValue)
        {
            ActiveProvider.ComponentExtensionValueUpdate(extensionValue);
        }
        
        public void ComponentExtensionValueDelete(ComponentExtensionValue extensionValue)
        {
            ActiveProvider.ComponentExtensionValueDelete(extensionValue);
        }

        public ComponentExtensionValue GetComponentExtensionValue(int id)
        {
            // Lookup of a single extension value by id.
            return ActiveProvider.GetComponentExtensionValue(id);
        }

        public void ComponentExtensionSetValue(int componentId, string valueName, string newValue)
        {
            // Sets a value by component id and value name. The new value is always a string.
            ActiveProvider.ComponentExtensionSetValue(componentId, valueName, newValue);
        }
        #endregion

        #region ComponentHistory

        public ComponentHistoryList ComponentHistoryEnumerateForComponent(int componentId)
        {
            // Lists the history rows for one component id.
            return ActiveProvider.ComponentHistoryEnumerateForComponent(componentId);
        }

        public ComponentHistoryList ComponentHistoryEnumerateForChassisHistory(int chassisHistoryId)
        {
            // Lists the history rows linked to one chassis history id.
            return ActiveProvider.ComponentHistoryEnumerateForChassisHistory(chassisHistoryId);
        }

        public ComponentHistoryList ComponentHistoryEnumerateForPart(int partId)
        {
            // Lists history rows for every component of one part id.
            return ActiveProvider.ComponentHistoryEnumerateForPart(partId);
        }
        public int ComponentHistoryAdd(ComponentHistory componentHistory)
        {
            // Returns the provider's int for the new history row.
            return ActiveProvider.ComponentHistoryAdd(componentHistory);
        }

        public ComponentHistory ComponentHistoryFind(int componentHistoryId)
        {
            return ActiveProvider.ComponentHistoryFind(componentHistoryId);
        }

        public ComponentHistory ComponentHistoryFindSession(int componentId, int chassisHistoryId)
        {
            // Finds the row for the pair of component id and chassis history id.
            return ActiveProvider.ComponentHistoryFindSession(componentId, chassisHistoryId);
        }

        public ComponentHistory ComponentHistoryFindLastSession(int componentId)
        {
            // Takes only the component id. The provider picks which session is the last.
            return ActiveProvider.ComponentHistoryFindLastSession(componentId);
        }

        public void ComponentHistoryDelete(ComponentHistory componentHistory)
        {
            // Deletes by passing the whole history object.
            ActiveProvider.ComponentHistoryDelete(componentHistory);
        }

        #endregion

        #region ComponentStatus

        public ComponentStatusList ComponentStatusEnumerate()
        {
            // Returns every component status, with no filter passed.
            return ActiveProvider.ComponentStatusEnumerate();
        }
        
        public int ComponentStatusAdd(ComponentStatus componentStatus)
        {
            // Returns the provider's int for the new status.
            return ActiveProvider.ComponentStatusAdd(componentStatus);
        }
        
        public void ComponentStatusUpdate(ComponentStatus componentStatus)
        {
            ActiveProvider.ComponentStatusUpdate(componentStatus);
        }
        
        public void ComponentStatusDelete(ComponentStatus componentStatus)
        {
            ActiveProvider.ComponentStatusDelete(componentStatus);
        }
        
        public ComponentStatus ComponentStatusFind(int id)
        {
            // Lookup by id. The string overload that follows looks up by name.
            return ActiveProvider.ComponentStatusFind(id);
        }
        
        public ComponentStatus ComponentStatusFind(string name)
        {
            // Name overload, forwarded as given.
            return ActiveProvider.ComponentStatusFind(name);
        }
        #endregion
        
        #region ServiceSheet

        public ServiceSheetCompletedList ServiceSheetEnumerateCompleted(Part forPart, Component forComponent, CheckName forCheck)
        {
            // Null part and null component become 0. A null check becomes an empty string, because
            // this provider call filters by check name, not by id.
            var partId = forPart == null ? 0 : forPart.ID;
            var componentId = forComponent == null ? 0 : forComponent.Id;
            var checkName = forCheck == null ? "" : forCheck.Name;
            return ActiveProvider.ServiceSheetEnumerateCompleted(partId, componentId, checkName);
        }

        public ServiceSheetList ServiceSheetEnumerate(Part part)
        {
            // A null part becomes 0.
            var partId = part?.ID ?? 0;
            return ActiveProvider.ServiceSheetEnumerate(partId);
        }

        public int ServiceSheetAdd(ServiceSheet item)
        {
            // Returns the provider's int for the new service sheet.
            return ActiveProvider.ServiceSheetAdd(item);
        }

        public void ServiceSheetUpdate(ServiceSheet item)
        {
            ActiveProvider.ServiceSheetUpdate(item);
        }

        public void ServiceSheetDelete(ServiceSheet item)
        {
            ActiveProvider.ServiceSheetDelete(item);
        }

        public ServiceSheet ServiceSheetFind(int id)
        {
            // Lookup by id. ServiceSheetFindByName looks up by name.
            return ActiveProvider.ServiceSheetFind(id);
        }

        public ServiceSheet ServiceSheetFindByName(string name)
        {
            // The name is forwarded as given.
            return ActiveProvider.ServiceSheetFindByName(name);
        }

        public List<string> ServiceSheetCategories(ServiceSheet serviceSheet)
        {
            // Only serviceSheet.Id is sent, so a null sheet throws here.
            return ActiveProvider.ServiceSheetCategories(serviceSheet.Id);
        }

        public List<string> ServiceSheetSubCategories(ServiceSheet serviceSheet, string category)
        {
            // Only serviceSheet.Id is read, and category is forwarded as given.
            return ActiveProvider.ServiceSheetSubCategories(serviceSheet.Id, category);
        }

        public void ServiceSheetAssignForPartAndCheck(ServiceSheet serviceSheet, Part part, CheckName check)
        {
            // The sheet is passed whole, but only ids are taken from the part and the check, so
            // those two must not be null.
            ActiveProvider.ServiceSheetAssignForPartAndCheck(serviceSheet, part.ID, check.Id);
        }

        public ServiceSheetPartList ServiceSheetPartEnumerate(ServiceSheet forServiceSheet, Part forPart, CheckName forCheck)
        {
            // Each null filter becomes 0 before the call.
            var forServiceSheetId = forServiceSheet?.Id ?? 0;
            var forPartId = forPart?.ID ?? 0;
            var forCheckId = forCheck?.Id ?? 0;
            return ActiveProvider.ServiceSheetPartEnumerate(forServiceSheetId, forPartId, forCheckId);
        }

        public int ServiceSheetPartAdd(ServiceSheetPart item)
        {
            // Returns the provider's int for the new sheet part link.
            return ActiveProvider.ServiceSheetPartAdd(item);
        }

        public void ServiceSheetPartDelete(ServiceSheetPart item)
        {
            ActiveProvider.ServiceSheetPartDelete(item);
        }

        public ServiceSheetPart ServiceSheetPartFind(int id)
        {
            return ActiveProvider.ServiceSheetPartFind(id);
        }

        public ServiceSheetQuestionList ServiceSheetQuestionEnumerate(ServiceSheet serviceSheet)
        {
            // Only serviceSheet.Id is sent, so a null sheet throws here.
            return ActiveProvider.ServiceSheetQuestionEnumerate(serviceSheet.Id);
        }

        public int ServiceSheetQuestionAdd(ServiceSheetQuestion item)
        {
            // Returns the provider's int for the new question.
            return ActiveProvider.ServiceSheetQuestionAdd(item);
        }

        public void ServiceSheetQuestionUpdate(ServiceSheetQuestion item)
        {
            ActiveProvider.ServiceSheetQuestionUpdate(item);
        }

        public void ServiceSheetQuestionDelete(ServiceSheetQuestion item)
        {
            // Deletes by passing the whole question object. ServiceSheetQuestionHasAnswers can be
            // checked first.
            ActiveProvider.ServiceSheetQuestionDelete(item);
        }

        public ServiceSheetQuestion ServiceSheetQuestionFind(int id)
        {
            return ActiveProvider.ServiceSheetQuestionFind(id);
        }

        public ServiceSheetCompletedList ServiceSheetCompletedEnumerate(ServiceSheet forSheet)
        {
            // Only forSheet.Id is sent.
            return ActiveProvider.ServiceSheetCompletedEnumerate(forSheet.Id);
        }

        public int ServiceSheetCompletedAdd(ServiceSheetCompleted item)
        {
            // Returns the provider's int for the new completed record.
            return ActiveProvider.ServiceSheetCompletedAdd(item);
        }

        public void ServiceSheetCompletedUpdate(ServiceSheetCompleted item)
        {
            ActiveProvider.ServiceSheetCompletedUpdate(item);
        }

        public void ServiceSheetCompletedDelete(ServiceSheetCompleted item)
        {
            ActiveProvider.ServiceSheetCompletedDelete(item);
        }

        public ServiceSheetCompleted ServiceSheetCompletedFind(int id)
        {
            // Id overload. The ComponentHistory overload that follows looks up by history instead.
            return ActiveProvider.ServiceSheetCompletedFind(id);
        }

        public ServiceSheetCompleted ServiceSheetCompletedFind(ComponentHistory componenthistory)
        {
            // Looks up by ComponentHistory.ID. The provider method name differs from this
            // overload's name.
            return ActiveProvider.ServiceSheetCompletedFindForHistory(componenthistory.ID);
        }

        public ServiceSheetAnswerList ServiceSheetAnswerEnumerate(ComponentHistory componentHistory)
        {
            // Reads answers by the history's ID. The overload below reads them by the completed
            // sheet's Id.
            return ActiveProvider.ServiceSheetAnswerGetForHistory(componentHistory.ID);
        }

        public ServiceSheetAnswerList ServiceSheetAnswerEnumerate(ServiceSheetCompleted serviceSheetCompleted)
        {
            // Only serviceSheetCompleted.Id is sent, so a null argument throws here.
            return ActiveProvider.ServiceSheetAnswerGetForSheet(serviceSheetCompleted.Id);
        }

        public int ServiceSheetAnswerAdd(ServiceSheetAnswer item)
        {
            // Returns the provider's int for the new answer.
            return ActiveProvider.ServiceSheetAnswerAdd(item);
        }

        public void ServiceSheetAnswerUpdate(ServiceSheetAnswer item)
        {
            ActiveProvider.ServiceSheetAnswerUpdate(item);
        }

        public void ServiceSheetAnswerDelete(ServiceSheetAnswer item)
        {
            ActiveProvider.ServiceSheetAnswerDelete(item);
        }

        public ServiceSheetAnswer ServiceSheetAnswerFind(int id)
        {
            // Lookup of a single answer by id.
            return ActiveProvider.ServiceSheetAnswerFind(id);
        }

        public bool ServiceSheetQuestionHasAnswers(ServiceSheetQuestion question)
        {
            // Only question.Id is sent, and the provider's bool is returned unchanged.
            return ActiveProvider.ServiceSheetQuestionHasAnswers(question.Id);
        }
        #endregion

        #region Faults

        public Faults FindFaults(string searchString)
        {
            // searchString is forwarded as given. Any matching rules belong to the provider.
            return ActiveProvider.FindFaults(searchString);
        }

        public Faults EnumerateFaults(EventName eventName, Location chassis, string team, string chassisType, FaultPriority priority, FaultStatus status, FaultArea faultarea, Person createdBy, Person assignedTo, Person responsible, DateTime? afterDate, DateTime? beforeDate, bool showOpen, bool showClosed, bool showClosedChildren, string partNumber)
        {
            // Event and chassis are filtered by Name, not by id, and become empty strings when
            // null. team, chassisType and partNumber are passed through as given, null included.
            var eventName1 = eventName?.Name ?? "";
            var chassis1 = chassis?.Name ?? "";
            // Priority, status, area and creator reduce to their ids, with 0 when the object is
            // null.
            var priority1 = priority?.Id ?? 0;
            var status1 = status?.Id ?? 0;
            var area1 = faultarea?.Id ?? 0;
            var createdBy1 = createdBy?.Id ?? 0;
            // When null, assignedTo and responsible fall back to -1, while createdBy, priority,
            // status and area fall back to 0. These ints are the only filter values the provider
            // receives, so keep each fallback exactly as it is when editing.
            var assignedTo1 = assignedTo?.Id ?? -1;
            var responsible1 = responsible?.Id ?? -1;

            return ActiveProvider.EnumerateFaults(eventName1, chassis1, team, chassisType, priority1, status1, area1,
                createdBy1, assignedTo1, responsible1, afterDate, beforeDate, 
                showOpen, showClosed, showClosedChildren, partNumber);
        }

        public Faults EnumerateFaults(Part forPart)
        {
            // This Part overload maps to the provider's EnumerateFaultsForPart and reads only
            // forPart.ID.
            return ActiveProvider.EnumerateFaultsForPart(forPart.ID);
        }

        public Faults EnumerateFaults(Component forComponent)
        {
            // This Component overload maps to EnumerateFaultsForComponent and reads only
            // forComponent.Id.
            return ActiveProvider.EnumerateFaultsForComponent(forComponent.Id);
        }

        public Faults FaultGetChildren(Fault parentFault)
        {
            // Only parentFault.Id is sent, so a null parent throws here.
            return ActiveProvider.FaultGetChildren(parentFault.Id);
        }

        public int FaultAdd(Fault fault)
        {
            // Returns the provider's int for the new fault.
            return ActiveProvider.FaultAdd(fault);
        }

        public void FaultUpdate(Fault fault)
        {
            ActiveProvider.FaultUpdate(fault);
        }

        public void FaultDelete(Fault fault)
        {
            ActiveProvider.FaultDelete(fault);
        }

        public Fault FaultGetDetails(int id)
        {
            // Lookup of one fault by id.
            return ActiveProvider.FaultGetDetails(id);
        }

        public void FaultClose(int id, bool close, string closeRootcause)
        {
            // Takes a bare fault id. close and closeRootcause are forwarded as given.
            ActiveProvider.FaultClose(id, close, closeRootcause);
        }

        public DataTable FaultStatistics()
        {
            // Each of the statistics methods that follow returns the provider's DataTable
            // unchanged and takes no argument.
            return ActiveProvider.FaultStatistics();
        }

        public DataTable FaultStatisticsByPriority()
        {
            return ActiveProvider.FaultStatisticsByPriority();
        }

        public DataTable FaultStatisticsByStatus()
        {
            return ActiveProvider.FaultStatisticsByStatus();
        }

        public DataTable FaultStatisticsByAssignee()
        {
            return ActiveProvider.FaultStatisticsByAssignee();
        }

        public DataTable FaultStatisticsByContainerAttribute5()
        {
            return ActiveProvider.FaultStatisticsByContainerAttribute5();
        }

        public DataTable FaultStatisticsByContainerAttribute6()
        {
            return ActiveProvider.FaultStatisticsByContainerAttribute6();
        }

        public DataTable FaultStatisticsByPart()
        {
            return ActiveProvider.FaultStatisticsByPart();
        }


        public DataTable FaultsByPart(bool includeClosed)
        {
            // includeClosed is the only filter and is forwarded as given.
            return ActiveProvider.FaultsByPart(includeClosed);
        }

        #endregion

        #region Fault Area

        public int FaultAreaAdd(FaultArea faultArea)
        {
            // Returns the provider's int for the new fault area.
            return ActiveProvider.FaultAreaAdd(faultArea);
        }

        public FaultAreas FaultAreaGetAll()
        {
            // Returns every fault area, with no filter passed.
            return ActiveProvider.FaultAreaGetAll();
        }

        public void FaultAreaUpdate(FaultArea faultArea)
        {
            ActiveProvider.FaultAreaUpdate(faultArea);
        }

        public void FaultAreaDelete(FaultArea faultArea)
        {
            ActiveProvider.FaultAreaDelete(faultArea);
        }

        public FaultArea FaultAreaGet(int id)
        {
            // Lookup of one fault area by id.
            return ActiveProvider.FaultAreaGet(id);
        }

        public bool FaultAreaIsReferenced(int id)
        {
            // Takes a bare id and returns the provider's bool. The facade does not use it to block
            // FaultAreaDelete.
            return ActiveProvider.FaultAreaIsReferenced(id);
        }
        
        public List<string> GetDistinctChassisAttribute5()
        {
            // Returns the distinct strings as the provider lists them.
            // GetDistinctChassisAttribute6 is the same call for the other attribute.
            return ActiveProvider.GetDistinctChassisAttribute5();
        }
        
        public List<string> GetDistinctChassisAttribute6()
        {
            return ActiveProvider.GetDistinctChassisAttribute6();
        }

        #endregion
        
        #region FaultComponent

        public FaultComponents EnumerateFaultComponents(int forFaultId)
        {
            // forFaultId selects the fault whose component links are returned.
            return ActiveProvider.EnumerateFaultComponents(forFaultId);
        }

        public int FaultComponentAdd(FaultComponent item)
        {
            // Returns the provider's int for the new link.
            return ActiveProvider.FaultComponentAdd(item);
        }

        public void FaultComponentDelete(FaultComponent faultComponent)
        {
            // Deletes the link passed in as an object. The overload that follows deletes by ids
            // instead.
            ActiveProvider.FaultComponentDelete(faultComponent);
        }

        public void FaultComponentDelete(Fault fault, Component component)
        {
            // Deletes by the pair of fault id and component id. Both objects must be non-null.
            ActiveProvider.FaultComponentDelete(fault.Id, component.Id);
        }

        public FaultComponent FaultComponentGetDetails(int id)
        {
            // Lookup of one link by id.
            return ActiveProvider.FaultComponentGetDetails(id);
        }

        
        #endregion
        
        #region FaultHistory
        
        public FaultHistoryList EnumerateFaultHistories(int faultId, bool lastOnly = false)
        {
            // lastOnly defaults to false and is forwarded together with the fault id.
            return ActiveProvider.EnumerateFaultHistories(faultId, lastOnly);
        }

        public int FaultHistoryAdd(FaultHistory faultHistory)
        {
            // Returns the provider's int for the new history entry.
            return ActiveProvider.FaultHistoryAdd(faultHistory);
        }

        public void FaultHistoryDelete(FaultHistory item)
        {
            ActiveProvider.FaultHistoryDelete(item);
        }

        
        public FaultHistory FaultHistoryGetDetails(int id)
        {
            // Lookup of one history entry by id.
            return ActiveProvider.FaultHistoryGetDetails(id);
        }

        #endregion
        
        #region FaultPriority

        public FaultPriorityList EnumerateFaultPriorities()
        {
            // Returns every fault priority, with no filter.
            return ActiveProvider.EnumerateFaultPriorities();
        }

        public int FaultPriorityAdd(FaultPriority item)
        {
            // Returns the provider's int for the new priority.
            return ActiveProvider.FaultPriorityAdd(item);
        }

        public void FaultPriorityUpdate(FaultPriority item)
        {
            ActiveProvider.FaultPriorityUpdate(item);
        }

        public void FaultPriorityDelete(FaultPriority item)
        {
            ActiveProvider.FaultPriorityDelete(item);
        }

        public FaultPriority FaultPriorityGetDetails(int id)
        {
            return ActiveProvider.FaultPriorityGetDetails(id);
        }

        public bool FaultPriorityIsReferenced(int id)
        {
            // Takes a bare id and returns the provider's bool unchanged.
            return ActiveProvider.FaultPriorityIsReferenced(id);
        }

        #endregion

        #region FaultStatus

        public FaultStatusList EnumerateFaultStatuses()
        {
            // Returns every fault status, with no filter.
            return ActiveProvider.EnumerateFaultStatuses();
        }

        public int FaultStatusAdd(FaultStatus item)
        {
            // Returns the provider's int for the new status.
            return ActiveProvider.FaultStatusAdd(item);
        }

        public void FaultStatusUpdate(FaultStatus item)
        {
            ActiveProvider.FaultStatusUpdate(item);
        }

        public void FaultStatusDelete(FaultStatus item)
        {
            ActiveProvider.FaultStatusDelete(item);
        }

        public FaultStatus FaultStatusGetDetails(int id)
        {
            return ActiveProvider.FaultStatusGetDetails(id);
        }

        public bool FaultStatusIsReferenced(int id)
        {
            // Takes a bare id and returns the provider's bool unchanged.
            return ActiveProvider.FaultStatusIsReferenced(id);
        }

        #endregion
        
        #region Purchase

        #region CostCentre

        
        public CostCentreList EnumerateCostCentres()
        {
            // Returns every cost centre, with no filter passed.
            return ActiveProvider.EnumerateCostCentres();
        }

        
        public int CostCentreAdd(CostCentre costCentre)
        {
            // Returns the provider's int for the new cost centre.
            return ActiveProvider.CostCentreAdd(costCentre);
        }

        
        public void CostCentreUpdate(CostCentre costCentre)
        {
            ActiveProvider.CostCentreUpdate(costCentre);
        }

        
        public void CostCentreDelete(CostCentre costCentre)
        {
            ActiveProvider.CostCentreDelete(costCentre);
        }

        
        public CostCentre CostCentreGetDetails(int id)
        {
            // Lookup of one cost centre by id.
            return ActiveProvider.CostCentreGetDetails(id);
        }

        #endregion

        #region Country

        public CountryList EnumerateCountries()
        {
            // Returns every country, with no filter.
            return ActiveProvider.EnumerateCountries();
        }

        
        public int CountryAdd(Country country)
        {
            // Returns the provider's int for the new country.
            return ActiveProvider.CountryAdd(country);
        }

        
        public void CountryUpdate(Country country)
        {
            ActiveProvider.CountryUpdate(country);
        }

        
        public void CountryDelete(Country country)
        {
            ActiveProvider.CountryDelete(country);
        }

        
        public Country CountryGetDetails(int id)
        {
            // Lookup by id. The string overload that follows looks up by country text.
            return ActiveProvider.CountryGetDetails(id);
        }

        
        public Country CountryGetDetails(string forCountry)
        {
            // The country string is forwarded as given.
            return ActiveProvider.CountryGetDetails(forCountry);
        }

        
        public bool CountryInUse(int id)
        {
            // Takes a bare id and returns the provider's bool. CountryDelete does not consult it.
            return ActiveProvider.CountryInUse(id);
        }

        #endregion

        #region Manufacturer

        
        public Manufacturers EnumerateManufacturers()
        {
            // Returns every manufacturer, with no filter.
            return ActiveProvider.EnumerateManufacturers();
        }

        
        public int ManufacturerAdd(Manufacturer manufacturer)
        {
            // Returns the provider's int for the new manufacturer.
            return ActiveProvider.ManufacturerAdd(manufacturer);
        }

        
        public void ManufacturerUpdate(Manufacturer manufacturer)
        {
            ActiveProvider.ManufacturerUpdate(manufacturer);
        }

        
        public void ManufacturerDelete(Manufacturer manufacturer)
        {
            ActiveProvider.ManufacturerDelete(manufacturer);
        }

        
        public Manufacturer ManufacturerGetDetails(int id)
        {
            // Lookup by id, named GetDetails. ManufacturerGet that follows looks up by name.
            return ActiveProvider.ManufacturerGetDetails(id);
        }

        public Manufacturer ManufacturerGet(string name)
        {
            // Name lookup, forwarded as given.
            return ActiveProvider.ManufacturerGet(name);
        }

        public int ManufacturerPartsCount(Manufacturer manufacturer)
        {
            // Only manufacturer.Id is sent, and the count comes back as the provider's int.
            return ActiveProvider.ManufacturerPartsCount(manufacturer.Id);
        }

        #endregion

        #region PartRequest

        public PartRequestList EnumeratePartRequest(int departmentId, bool outstanding)
        {
            // departmentId and the outstanding flag are forwarded unchanged.
            return ActiveProvider.EnumeratePartRequest(departmentId, outstanding);
        }

        
        public int PartRequestAdd(PartRequest partRequest)
        {
            // Returns the provider's int for the new request.
            return ActiveProvider.PartRequestAdd(partRequest);
        }

        
        public void PartRequestUpdate(PartRequest partRequest)
        {
            ActiveProvider.PartRequestUpdate(partRequest);
        }

        public void PartRequestDelete(PartRequest partRequest)
        {
            ActiveProvider.PartRequestDelete(partRequest);
        }
        
        public PartRequest GetPartRequest(int id)
        {
            // Lookup of one request by id.
            return ActiveProvider.GetPartRequest(id);
        }
        
        #endregion

        #region PurchaseOrder

        
        public PurchaseOrderList PurchaseOrderEnumerate(int supplierID, int partID, DateTime fromDate, DateTime toDate, PurchaseOrder.STATUS status)
        {
            // All five filters are forwarded as given, the status enum included. The facade does
            // not check the date order.
            return ActiveProvider.PurchaseOrderEnumerate(supplierID, partID, fromDate, toDate, status);
        }

        public PurchaseOrderList PurchaseOrderEnumerate()
        {
            // The parameterless overload calls the provider's parameterless
            // PurchaseOrderEnumerate, so no filter is applied here.
            return ActiveProvider.PurchaseOrderEnumerate();
        }

        
        public int PurchaseOrderAdd(PurchaseOrder item)
        {
            // Returns the provider's int for the new order.
            return ActiveProvider.PurchaseOrderAdd(item);
        }

        
        public void PurchaseOrderUpdate(PurchaseOrder item)
        {
            ActiveProvider.PurchaseOrderUpdate(item);
        }

        
        public PurchaseOrder PurchaseOrderGetDetails(int id)
        {
            // Lookup by id. The string overload that follows looks up by PO number.
            return ActiveProvider.PurchaseOrderGetDetails(id);
        }

        public PurchaseOrder PurchaseOrderGetDetails(string ponumber)
        {
            // The PO number string is forwarded as given.
            return ActiveProvider.PurchaseOrderGetDetails(ponumber);
        }

        public void PurchaseOrderDelete(PurchaseOrder item)
        {
            // Deletes by passing the whole order object.
            ActiveProvider.PurchaseOrderDelete(item);
        }

        public int GetPartOnOrderCount(Part part)
        {
            // Only part.ID is sent, so a null part throws here.
            return ActiveProvider.GetPartOnOrderCount(part.ID);
        }


        #endregion

        #region PurchaseOrderLine

        public PurchaseOrderLineList PurchaseOrderLineEnumerate(int purchaseOrderID)
        {
            // purchaseOrderID selects the order whose lines are listed.
            return ActiveProvider.PurchaseOrderLineEnumerate(purchaseOrderID);
        }

        public PurchaseOrderLineList PurchaseOrderLineEnumerateToSend()
        {
            // Takes no argument. Which lines are due to be sent is decided by the provider.
            return ActiveProvider.PurchaseOrderLineEnumerateToSend();
        }

        public PurchaseOrderLineList PurchaseOrderLineEnumerateToPay()
        {
            // Takes no argument. Which lines are due for payment is decided by the provider.
            return ActiveProvider.PurchaseOrderLineEnumerateToPay();
        }

        public PurchaseOrderLineList PurchaseOrderLineEnumerateExceededContractDate(DateTime afterDate, DateTime beforeDate)
        {
            // The two dates bound the range and are forwarded as given.
            return ActiveProvider.PurchaseOrderLineEnumerateExceededContractDate(afterDate, beforeDate);
        }

        public int PurchaseOrderLineAdd(PurchaseOrderLine item)
        {
            // Returns the provider's int for the new line.
            return ActiveProvider.PurchaseOrderLineAdd(item);
        }
        
        public void PurchaseOrderLineUpdate(PurchaseOrderLine item)
        {
            ActiveProvider.PurchaseOrderLineUpdate(item);
        }

        public PurchaseOrderLine PurchaseOrderLineGetDetails(int id)
        {
            // Lookup of one line by id.
            return ActiveProvider.PurchaseOrderLineGetDetails(id);
        }

        public void PurchaseOrderLineDelete(PurchaseOrderLine item)
        {
            ActiveProvider.PurchaseOrderLineDelete(item);
        }

        #endregion
        
        #region ReceivedComponent

        public ReceivedComponentList ReceivedComponentEnumerate(PurchaseOrder purchaseOrder)
        {
            // Reads purchaseOrder.ID, spelled in capitals on this model, so a null order throws
            // here.
            return ActiveProvider.ReceivedComponentEnumerate(purchaseOrder.ID);
        }

        public ReceivedComponentList ReceivedComponentEnumerateForLine(int polineId)
        {
            // Takes the order line id directly.
            return ActiveProvider.ReceivedComponentEnumerateForLine(polineId);
        }

        public ReceivedComponentList ReceivedComponentEnumerate(DateTime from, DateTime to)
        {
            // Date-range overload. Both dates are forwarded unchanged.
            return ActiveProvider.ReceivedComponentEnumerate(from, to);
        }

        public int ReceivedComponentAdd(ReceivedComponent item)
        {
            // Returns the provider's int for the new record.
            return ActiveProvider.ReceivedComponentAdd(item);
        }

        public ReceivedComponent ReceivedComponentFind(int id)
        {
            return ActiveProvider.ReceivedComponentFind(id);
        }

        public void ReceivedComponentDelete(ReceivedComponent item)
        {
            // Deletes by passing the whole record object.
            ActiveProvider.ReceivedComponentDelete(item);
        }

        #endregion

        #region Supplier

        
        public SupplierList EnumerateSuppliers(int supplierTypeId)
        {
            // supplierTypeId is forwarded as given.
            return ActiveProvider.EnumerateSuppliers(supplierTypeId);
        }

        public int SupplierAdd(Supplier supplier)
        {
            // Returns the provider's int for the new supplier.
            return ActiveProvider.SupplierAdd(supplier);
        }

        
        public void SupplierUpdate(Supplier supplier)
        {
            ActiveProvider.SupplierUpdate(supplier);
        }

        
        public void SupplierDelete(Supplier supplier)
        {
            ActiveProvider.SupplierDelete(supplier);
        }

        
        public Supplier SupplierGet(string name)
        {
            // Name lookup. The int overload that follows looks up by id.
            return ActiveProvider.SupplierGet(name);
        }

        public Supplier SupplierGet(int id)
        {
            // Lookup of one supplier by id.
            return ActiveProvider.SupplierGet(id);
        }

        public int SupplierPartsCount(Supplier supplier)
        {
            // Only supplier.Id is sent, and the provider's count is returned.
            return ActiveProvider.SupplierPartsCount(supplier.Id);
        }

        public int SupplierPurchaseOrderCount(Supplier supplier)
        {
            // Only supplier.Id is sent. This counts purchase orders, where SupplierPartsCount
            // counts parts.
            return ActiveProvider.SupplierPurchaseOrderCount(supplier.Id);
        }

        #endregion

        #region SupplierType

        public bool SupplierTypeInUse(int id)
        {
            // Takes a bare id and returns the provider's bool. SupplierTypeDelete does not consult
            // it.
            return ActiveProvider.SupplierTypeInUse(id);
        }

        public SupplierTypeList EnumerateSupplierType()
        {
            // Returns every supplier type, with no filter.
            return ActiveProvider.EnumerateSupplierType();
        }

        public int SupplierTypeAdd(SupplierType supplierType)
        {
            // Returns the provider's int for the new supplier type.
            return ActiveProvider.SupplierTypeAdd(supplierType);
        }

        public void SupplierTypeUpdate(SupplierType supplierType)
        {
            ActiveProvider.SupplierTypeUpdate(supplierType);
        }

        public void SupplierTypeDelete(SupplierType supplierType)
        {
            ActiveProvider.SupplierTypeDelete(supplierType);
        }

        public SupplierType GetSupplierType(int id)
        {
            // Lookup of one supplier type by id.
            return ActiveProvider.GetSupplierType(id);
        }
        #endregion
        #endregion
        
        #region CheckName

        
        public CheckNameList EnumerateCheckNames()
        {
            // Returns every check name, with no filter.
            return ActiveProvider.EnumerateCheckNames();
        }

        
        public CheckNameList EnumerateChecksForPart(Part forPart)
        {
            // Only forPart.ID is sent, so a null part throws here.
            return ActiveProvider.EnumerateChecksForPart(forPart.ID);
        }

        
        public int CheckNamesAdd(CheckName checkName)
        {
            // Returns the provider's int for the new check.
            return ActiveProvider.CheckNamesAdd(checkName);
        }

        public void CheckNamesUpdate(CheckName checkName)
        {
            ActiveProvider.CheckNamesUpdate(checkName);
        }

        
        public void CheckNamesDelete(CheckName checkName)
        {
            // Deletes by passing the whole check object.
            ActiveProvider.CheckNamesDelete(checkName);
        }

        
        public CheckName CheckGet(int id)
        {
            // The int overload of CheckGet maps to CheckNamesGetDetails, while the string overload
            // that follows maps to GetCheck.
            return ActiveProvider.CheckNamesGetDetails(id);
        }

        public CheckName CheckGet(string name)
        {
            // Name lookup through the provider's GetCheck.
            return ActiveProvider.GetCheck(name);
        }

        public CheckValue CheckNamesGetValue(int id, int componentId)
        {
            // Takes the check id and the component id directly.
            return ActiveProvider.CheckNamesGetValue(id, componentId);
        }

        public void CheckReset(CheckValue checkValues, DateTime dtReset)
        {
            // The whole check value object and the reset date go to the provider together.
            ActiveProvider.CheckReset(checkValues, dtReset);
        }

        public void PartRemoveCheck(Part forPart, CheckName forCheck)
        {
            // Ids are read from both the part and the check, so neither may be null.
            ActiveProvider.PartRemoveCheck(forPart.ID, forCheck.Id);
        }
        #endregion

        #region CheckValue

        
        public CheckValues CheckValuesEnumerateForPart(CheckName check, Part part)
        {
            // Ids are read from both the check and the part, so neither may be null.
            return ActiveProvider.CheckValuesEnumerateForPart(check.Id, part.ID);
        }

        public CheckValues CheckValuesEnumerateForPartClass(CheckName check, PartClass partclass)
        {
            // Reads check.Id and partclass.Id, so both must be non-null.
            return ActiveProvider.CheckValuesEnumerateForPartClass(check.Id, partclass.Id);
        }

        
        public CheckValues CheckValuesEnumerate(int componentId)
        {
            // Takes a bare component id.
            return ActiveProvider.CheckValuesEnumerate(componentId);
        }

        
        public int CheckValuesAdd(CheckValue checkValues)
        {
            // Returns the provider's int for the new check value.
            return ActiveProvider.CheckValuesAdd(checkValues);
        }

        
        public void CheckValuesUpdate(CheckValue checkValues)
        {
            ActiveProvider.CheckValuesUpdate(checkValues);
        }

        
        public CheckValue CheckValuesDetails(int id)
        {
            // Lookup of one check value by id.
            return ActiveProvider.CheckValuesDetails(id);
        }

        
        public void CheckValuesDelete(CheckValue checkValues)
        {
            // Deletes by passing the whole check value object.
            ActiveProvider.CheckValuesDelete(checkValues);
        }

        public void CheckUpdateResetDate(int chassisHistoryId, CheckName check, DateTime newDate, int componentId)
        {
            // Both the check's Id and its Name go to the provider, so both must be set on the
            // CheckName passed in.
            ActiveProvider.CheckUpdateResetDate(chassisHistoryId, check.Id, check.Name, newDate, componentId);
        }

        
        public void CheckRecalculate(CheckName check, Component component)
        {
            // Wheels and wheelsets take the wheel recalculation, and every other part type takes
            // the general one. This is the same test as in CheckDeleteReset, and the two must
            // change together.
            if (component.PartType == Part.PARTTYPE.wheelset || component.PartType == Part.PARTTYPE.wheel)
                ActiveProvider.CheckRecalculateWheel(check.Id, check.Name, component.Id);
            else
                ActiveProvider.CheckRecalculate(check.Id, check.Name, component.Id);
        }

        public void CheckRecalculateWheel(CheckName check, Component component)
        {
            // Always takes the wheel recalculation, whatever the component's part type.
            // CheckRecalculate makes that choice itself.
            ActiveProvider.CheckRecalculateWheel(check.Id, check.Name, component.Id);
        }

        public void CheckDeleteReset(int chassisHistoryId, CheckName check, Component component)
        {
            // The same wheel and wheelset test as in CheckRecalculate. Here it is passed on as a
            // flag instead of choosing between provider methods.
            var isWheel = component.PartType == Part.PARTTYPE.wheelset || component.PartType == Part.PARTTYPE.wheel;
            ActiveProvider.CheckDeleteReset(chassisHistoryId, check.Id, check.Name, component.Id, isWheel);
        }

        public CheckValueLastReset CheckGetLastReset(CheckName check, Component component)
        {
            // Only check.Name is used here, not its Id.
            return ActiveProvider.CheckGetLastReset(check.Name, component.Id);
        }

        #endregion
        
        #region ChassisHistory

        public ChassisHistoryList ChassisHistoryEnumerate(Location chassis, DateTime sinceDate, DateTime beforeDate)
        {
            // A null chassis becomes 0, as in the two overloads that follow.
            var chassisId = chassis == null ? 0 : chassis.Id;
            return ActiveProvider.ChassisHistoryEnumerate(chassisId, sinceDate, beforeDate);
        }

        public ChassisHistoryList ChassisHistoryEnumerate(Location chassis, string eventname)
        {
            // Event-name overload. The chassis id falls back to 0 and eventname is forwarded as
            // given.
            var chassisId = chassis == null ? 0 : chassis.Id;
            return ActiveProvider.ChassisHistoryEnumerate(chassisId, eventname);
        }

        public ChassisHistoryList ChassisHistoryGetLastSession(Location chassis)
        {
            // Same null-to-0 rule. The provider picks the last session for that chassis id.
            var chassisId = chassis == null ? 0 : chassis.Id;
            return ActiveProvider.ChassisHistoryGetLastSession(chassisId);
        }

        public int ChassisHistoryAdd(ChassisHistory chassisHistory)
        {
            // Returns the provider's int for the new chassis history record.
            return ActiveProvider.ChassisHistoryAdd(chassisHistory);
        }

        public int ChassisHistoryUpdate(ChassisHistory chassisHistory)
        {
            // Unlike most updates here, this one returns the provider's int.
            return ActiveProvider.ChassisHistoryUpdate(chassisHistory);
        }

        public ChassisHistory ChassisHistoryFind(int id)
        {
            // Lookup of one record by id.
            return ActiveProvider.ChassisHistoryFind(id);
        }

        public void ChassisHistoryDelete(ChassisHistory chassisHistory)
        {
            // Deletes by passing the whole record object.
            ActiveProvider.ChassisHistoryDelete(chassisHistory);
        }

        public int GetSubSessionIndex(string sessionName, int chassisId, DateTime onDate)
        {
            // sessionName, chassisId and onDate are forwarded unchanged, and the index comes back
            // as the provider's int.
            return ActiveProvider.GetSubSessionIndex(sessionName, chassisId, onDate);
        }

        public void ChassisHistoryUpdateDistance(int chassisHistoryId, float newDistance)
        {
            // Takes a bare record id and a float distance, forwarded as given.
            ActiveProvider.ChassisHistoryUpdateDistance(chassisHistoryId, newDistance);
        }

        public void ChassisHistoryUpdateDurations(int chassisHistoryId, int newDuration1, int newDuration2)
        {
            // Both durations are ints and are forwarded unchanged with the record id.
            ActiveProvider.ChassisHistoryUpdateDurations(chassisHistoryId, newDuration1, newDuration2);
        }

        public List<string> EnumerateChassisHistoryEventNames(DateTime? sinceDate)
        {
            // sinceDate may be null and is forwarded as given. The result is a list of name
            // strings.
            return ActiveProvider.EnumerateChassisHistoryEventNames(sinceDate);
        }

        public ChassisHistoryList EnumerateChassisHistoryForEventName(string eventName)
        {
            // eventName is forwarded as given.
            return ActiveProvider.EnumerateChassisHistoryForEventName(eventName);
        }

        public ChassisHistoryList EnumerateChassisHistoryWithFaults(EventName eventName, Location chassis)
        {
            // The event is matched by Name and the chassis by Id.
            return ActiveProvider.EnumerateChassisHistoryWithFaults(eventName.Name, chassis.Id);
        }

        public ChassisHistoryList GetLastSessionRun(Location chassis)
        {
            // Only chassis.Id is sent, so a null chassis throws here.
            return ActiveProvider.GetLastSessionRun(chassis.Id);
        }

        public ChassisHistoryList EnumerateChassisHistoryToExport(Location chassis)
        {
            // Only chassis.Id is sent.
            return ActiveProvider.EnumerateChassisHistoryToExport(chassis.Id);
        }

        /// <summary>
        /// Get the list of ChassisHistory this component was installed in !
        /// </summary>
        public ChassisHistoryList ChassisHistoryGetForComponent(int componentId)
        {
            return ActiveProvider.ChassisHistoryGetForComponent(componentId);
        }

        #endregion

        #region SessionHistory
        
        public SessionHistory SessionHistoryReport(List<string> partNumbers, int chassisId, string circuit, string session, string driver, DateTime startDate, DateTime endDate)
        {
            // All seven filters are forwarded unchanged, the partNumbers list included.
            return ActiveProvider.SessionHistoryReport(partNumbers, chassisId, circuit, session, driver, startDate, endDate);
        }

        #endregion
        
        #region WheelHistory

        public WheelHistories WheelHistoryEnumerateForEvent(string eventName, string chassisName = "")
        {
            // chassisName defaults to an empty string, which is forwarded as is.
            return ActiveProvider.WheelHistoryEnumerateForEvent(eventName, chassisName);
        }
        
        public WheelHistories WheelHistoryEnumerateForComponent(int componentId)
        {
            // Takes a bare component id.
            return ActiveProvider.WheelHistoryEnumerateForComponent(componentId);
        }

        public WheelHistories WheelHistoryGetWheelsInSet(WheelHistory parentWheelSet)
        {
            // Both the parent's ChassisHistoryId and its own Id are passed, so both must be set on
            // the parent record.
            return ActiveProvider.WheelHistoryGetWheelsInSet(parentWheelSet.ChassisHistoryId, parentWheelSet.Id);
        }

        public WheelHistories WheelHistoryEnumerateForChassisHistory(int chassisHistoryId)
        {
            // Takes a bare chassis history id.
            return ActiveProvider.WheelHistoryEnumerateForChassisHistory(chassisHistoryId);
        }
        
        public WheelHistories WheelHistoryEnumerateForPart(Part part)
        {
            // Only part.ID is sent, so a null part throws here.
            return ActiveProvider.WheelHistoryEnumerateForPart(part.ID);
        }

        public int WheelHistoryAdd(WheelHistory item)
        {
            // Returns the provider's int for the new wheel history row.
            return ActiveProvider.WheelHistoryAdd(item);
        }

        public WheelHistory WheelHistoryFind(int id)
        {
            return ActiveProvider.WheelHistoryFind(id);
        }

        public WheelHistory WheelHistoryFindSession(int componentId, int chassisHistoryId)
        {
            // Finds the row for the pair of component id and chassis history id.
            return ActiveProvider.WheelHistoryFindSession(componentId, chassisHistoryId);
        }

        public WheelHistory WheelHistoryFindLastSession(int componentId)
        {
            // Takes only the component id. The provider picks the last session.
            return ActiveProvider.WheelHistoryFindLastSession(componentId);
        }

        public int WheelHistoryDelete(WheelHistory item)
        {
            // Unlike most deletes here, this one returns the provider's int.
            return ActiveProvider.WheelHistoryDelete(item);
        }
        #endregion

        #region ChassisDetails

        #region ChassisType

        public ChassisTypes EnumerateChassisTypes()
        {
            // Returns every chassis type, with no filter.
            return ActiveProvider.EnumerateChassisTypes();
        }

        public int ChassisTypeAdd(ChassisType chassisType)
        {
            // Returns the provider's int for the new chassis type.
            return ActiveProvider.ChassisTypeAdd(chassisType);
        }

        public void ChassisTypeUpdate(ChassisType chassisType)
        {
            ActiveProvider.ChassisTypeUpdate(chassisType);
        }

        public void ChassisTypeDelete(ChassisType chassisType)
        {
            ActiveProvider.ChassisTypeDelete(chassisType);
        }

        public ChassisType ChassisTypeGetDetails(int id)
        {
            // Lookup of one chassis type by id.
            return ActiveProvider.ChassisTypeGetDetails(id);
        }

        #endregion

        #region ChassisDetail

        public int ChassisDetailsAdd(ChassisDetails chassisDetails)
        {
            // Returns the provider's int for the new record.
            return ActiveProvider.ChassisDetailsAdd(chassisDetails);
        }

        public void ChassisDetailsUpdate(ChassisDetails chassisDetails)
        {
            ActiveProvider.ChassisDetailsUpdate(chassisDetails);
        }

        public void ChassisDetailsDelete(ChassisDetails chassisDetails)
        {
            ActiveProvider.ChassisDetailsDelete(chassisDetails);
        }

        public ChassisDetails ChassisDetailsFind(string name)
        {
            // Looks a record up by name string.
            return ActiveProvider.ChassisDetailsFind(name);
        }

        public ChassisDetails ChassisDetailsGetDetails(int id)
        {
            // Lookup of one record by id.
            return ActiveProvider.ChassisDetailsGetDetails(id);
        }

        public ChassisDetailsList ChassisDetailsGetAll()
        {
            // Returns every chassis details record, with no filter.
            return ActiveProvider.ChassisDetailsGetAll();
        }

        #endregion

        #endregion

        #region Build Template

        public bool BuildTemplateInUse(int id)
        {
            // Takes a bare template id and returns the provider's bool.
            return ActiveProvider.BuildTemplateInUse(id);
        }
        
        /// <param name="ofType">BuildTemplate.TemplateType or 0 for all</param>
        /// <param name="retiredOnly">List active or retired only</param>
        /// <returns>A list of BuildTemplate objects</returns>
        public BuildTemplates EnumerateBuildTemplates(BuildTemplate.TemplateType ofType, bool retiredOnly)
        {
            return ActiveProvider.EnumerateBuildTemplates(ofType, retiredOnly);
        }

        public BuildTemplates EnumerateBuildTemplateForPart(Part part)
        {
            // Only part.ID is sent, so a null part throws here.
            return ActiveProvider.EnumerateBuildTemplateForPart(part.ID);
        }

        public int BuildTemplateAdd(BuildTemplate template)
        {
            // Returns the provider's int for the new template.
            return ActiveProvider.BuildTemplateAdd(template);
        }

        public void BuildTemplateUpdate(BuildTemplate template)
        {
            ActiveProvider.BuildTemplateUpdate(template);
        }

        public void BuildTemplateDelete(BuildTemplate template)
        {
            // BuildTemplateRetire, which follows, is a separate call that also takes the whole
            // template.
            ActiveProvider.BuildTemplateDelete(template);
        }

        public void BuildTemplateRetire(BuildTemplate template)
        {
            // Passes the whole template. This facade does not set any retired flag on it.
            ActiveProvider.BuildTemplateRetire(template);
        }

        public BuildTemplate GetBuildTemplate(int id)
        {
            // Lookup by id. The string overload that follows looks up by name.
            return ActiveProvider.GetBuildTemplate(id);
        }
        
        public BuildTemplate GetBuildTemplate(string name)
        {
            // Name lookup, forwarded as given. GetBuildTemplateForChassis is a separate name
            // lookup.
            return ActiveProvider.GetBuildTemplate(name);
        }
        /// <summary>
        /// This is to support backwards compatibility for old style named record set templates
        /// </summary>
        public BuildTemplate GetBuildTemplateForChassis(string name)
        {
            return ActiveProvider.GetBuildTemplateForChassis(name);
        }
        
        public BuildTemplateParts EnumerateChassisTemplateParts(int templateChassisId, int parentId)
        {
            // Both ids are forwarded unchanged.
            return ActiveProvider.EnumerateChassisTemplateParts(templateChassisId, parentId);
        }
        
        public int ChassisTemplatePartAdd(BuildTemplatePart item)
        {
            // The facade uses ChassisTemplatePart names, while the provider's calls are named
            // TemplatePart. This one returns the provider's int.
            return ActiveProvider.TemplatePartAdd(item);
        }

        public void ChassisTemplatePartRemove(BuildTemplatePart partToRemove)
        {
            // Maps to the provider's TemplatePartRemove and passes the whole part object.
            ActiveProvider.TemplatePartRemove(partToRemove);
        }
        
        public void ChassisTemplatePartUpdate(BuildTemplatePart item)
        {
            // Maps to the provider's TemplatePartUpdate with the whole object.
            ActiveProvider.TemplatePartUpdate(item);
        }

        public BuildTemplatePart GetTemplatePart(int id)
        {
            // Lookup of one template part by id.
            return ActiveProvider.GetTemplatePart(id);
        }
        
        public BuildTemplateParts TemplatePartEnumerateForPart(Part forPart)
        {
            // Only forPart.ID is sent, so a null part throws here.
            return ActiveProvider.TemplatePartEnumerateForPart(forPart.ID);
        }
        
        public BuildTemplateParts TemplatePartEnumerateForPartClass(PartClass forPartClass)
        {
            // Only forPartClass.Id is sent.
            return ActiveProvider.TemplatePartEnumerateForPartClass(forPartClass.Id);
        }
        
        public void ChassisTemplatePartSetComment(BuildTemplatePart ctp) 
        {
            // Only Id and Comment are written. Other unsaved changes on the template part are not
            // stored by this call.
            ActiveProvider.TemplatePartSetComment(ctp.Id, ctp.Comment);
        }
      
        public void ChassisTemplatePartSetOptional(BuildTemplatePart ctp) 
        {
            // Only Id and Optional are written.
            ActiveProvider.TemplatePartSetOptional(ctp.Id, ctp.Optional);
        }

        public bool TemplatePartIsAllocated(int id)
        {
            // Takes a bare template part id and returns the provider's bool.
            return ActiveProvider.TemplatePartIsAllocated(id);
        }

        public BuildTemplateComponents EnumerateTemplateComponents(BuildTemplate template, Location chassis)
        {
            // The template is passed by id but the chassis by Name, so the Location must carry its
            // Name.
            return ActiveProvider.EnumerateTemplateComponents(template.Id, chassis.Name);
        }
        
        public int TemplateComponentAdd(BuildTemplateComponent item)
        {
            // Returns the provider's int for the new template component.
            return ActiveProvider.TemplateComponentAdd(item);
        }
        
        public void TemplateComponentUpdate(BuildTemplateComponent item)
        {
            ActiveProvider.TemplateComponentUpdate(item);
        }
        
        public void ChassisTemplateComponentDelete(BuildTemplateComponent item)
        {
            // Maps to the provider's TemplateComponentDelete with the whole object.
            ActiveProvider.TemplateComponentDelete(item);
        }
        
        public BuildTemplateComponent GetChassisTemplateComponent(int id)
        {
            // The id overload maps to GetTemplateComponent.
            return ActiveProvider.GetTemplateComponent(id);
        }

        public BuildTemplateComponent GetChassisTemplateComponent(Component forComponent)
        {
            // The Component overload maps to GetTemplateComponentForComponent and reads only
            // forComponent.Id.
            return ActiveProvider.GetTemplateComponentForComponent(forComponent.Id);
        }

        public void ChassisTemplateComponentRemoveForComponent(Component component)
        {
            // Only component.Id is sent, so a null component throws here.
            ActiveProvider.TemplateComponentRemoveForComponent(component.Id);
        }

        #endregion
        
        #region Calibration

        public CalibrationList EnumerateCalibrations(int partId)
        {
            // partId is forwarded as given.
            return ActiveProvider.EnumerateCalibrations(partId);
        }
        
        public int CalibrationAdd(Calibration calibration)
        {
            // Returns the provider's int for the new calibration.
            return ActiveProvider.CalibrationAdd(calibration);
        }
        
        public int CalibrationUpdate(Calibration calibration)
        {
            // Unlike most updates here, this one returns the provider's int.
            return ActiveProvider.CalibrationUpdate(calibration);
        }

        public void CalibrationDelete(Calibration calibration)
        {
            ActiveProvider.CalibrationDelete(calibration);
        }

        public void CalibrationDeleteForPart(Calibration calibration, int partId)
        {
            // The calibration object and a separate part id go to the provider together.
            ActiveProvider.CalibrationDeleteForPart(calibration, partId);
        }

        public Calibration CalibrationGetDetails(int id)
        {
            // Lookup of one calibration by id.
            return ActiveProvider.CalibrationGetDetails(id);
        }
        
        public void CalibrationValuesAddMiles(Location chassis, DateTime date, float distance, int factorId, float factorValue)
        {
            // Only chassis.Id is taken from the location. The other values are passed through as
            // given.
            ActiveProvider.CalibrationValuesAddMiles(chassis.Id, date, distance, factorId, factorValue);
        }
        
        public CalibrationValueList EnumerateCalibrationValues(int calibrationId, int componentId, bool returnLastOnly)
        {
            // All three arguments are forwarded unchanged, the returnLastOnly flag included.
            return ActiveProvider.EnumerateCalibrationValues(calibrationId, componentId, returnLastOnly);
        }
        
        public CalibrationValueList EnumerateCalibrationValuesOnChassis(int chassisId)
        {
            // Takes a bare chassis id.
            return ActiveProvider.EnumerateCalibrationValuesOnChassis(chassisId);
        }
        
        public int CalibrationValueAdd(CalibrationValue calibrationValue)
        {
            // Returns the provider's int for the new value.
            return ActiveProvider.CalibrationValueAdd(calibrationValue);
        }
        
        public int CalibrationValueUpdate(CalibrationValue calibrationValue)
        {
            // The update returns the provider's int unchanged.
            return ActiveProvider.CalibrationValueUpdate(calibrationValue);
        }

        public void CalibrationValueDelete(CalibrationValue calibrationValue)
        {
            ActiveProvider.CalibrationValueDelete(calibrationValue);
        }

        public CalibrationValue CalibrationValueGetDetails(int id)
        {
            // Lookup of one calibration value by id.
            return ActiveProvider.CalibrationValueGetDetails(id);
        }
        #endregion
        
        #region Audit

        public Audits EnumerateAudits(DateTime sinceDate, User forUser, bool includeParts, bool includeComponents, bool includeAllocations, bool includeOther)
        {
            // The audit filter uses the user's Login, while the lists of deleted components and
            // parts use Name. A null user gives null in every case.
            var user = forUser?.Login;
            return ActiveProvider.EnumerateAudits(sinceDate, user, includeParts, includeComponents, includeAllocations, includeOther);
        }

        public Audits EnumerateAudits(string partnumber, string lifecode)
        {
            // Lookup by part number and life code strings, both forwarded as given.
            return ActiveProvider.EnumerateAudits(partnumber, lifecode);
        }

        public void PurgeAudits(DateTime beforeDate)
        {
            // beforeDate is forwarded unchanged. The rows removed are chosen by the provider.
            ActiveProvider.PurgeAudits(beforeDate);
        }

        
        public int AuditAdd(Audit item)
        {
            // Returns the provider's int for the new audit row.
            return ActiveProvider.AuditAdd(item);
        }

        public Audit AuditFind(int id)
        {
            // Lookup of one audit row by id.
            return ActiveProvider.AuditFind(id);
        }

        public void AuditDelete(Audit item)
        {
            ActiveProvider.AuditDelete(item);
        }

        public Audit AuditGetLastAllocation()
        {
            // Takes no argument. The provider picks which allocation audit is the last.
            return ActiveProvider.AuditGetLastAllocation();
        }

        #endregion

        #region WebHooks

        public WebHooks WebHookEnumerate()
        {
            // Returns every webhook, with no filter.
            return ActiveProvider.WebHookEnumerate();
        }

        public WebHook WebHookFind(int id)
        {
            // Lookup of one webhook by id.
            return ActiveProvider.WebHookFind(id);
        }

        public int WebHookAdd(WebHook item)
        {
            // Returns the provider's int for the new webhook.
            return ActiveProvider.WebHookAdd(item);
        }

        public void WebHookUpdate(WebHook item)
        {
            ActiveProvider.WebHookUpdate(item);
        }

        public void WebHookDelete(WebHook item)
        {
            ActiveProvider.WebHookDelete(item);
        }

        public WebHookProcessors WebHookProcessorEnumerate()
        {
            // Returns every webhook processor, with no filter.
            return ActiveProvider.WebHookProcessorEnumerate();
        }
        
        public WebHookProcessor WebHookProcessorFind(int id)
        {
            // Lookup by id. The string overload that follows looks up by computer name.
            return ActiveProvider.WebHookProcessorFind(id);
        }
        
        public WebHookProcessor WebHookProcessorFind(string computerName)
        {
            // Looks up a processor by computer name, forwarded as given.
            return ActiveProvider.WebHookProcessorFind(computerName);
        }
        
        public int WebHookProcessorAdd(WebHookProcessor item)
        {
            // Returns the provider's int for the new processor.
            return ActiveProvider.WebHookProcessorAdd(item);
        }
        
        public void WebHookProcessorUpdate(WebHookProcessor item)
        {
            ActiveProvider.WebHookProcessorUpdate(item);
        }
        
        public void WebHookProcessorDelete(WebHookProcessor item)
        {
            ActiveProvider.WebHookProcessorDelete(item);
        }
        
        public int WebHookProcessorDeleteByName(string computerName)
        {
            // Deletes by computer name and returns the provider's int.
            return ActiveProvider.WebHookProcessorDeleteByName(computerName);
        }

        public WebHookEvents WebHookEventEnumerate(bool pendingOnly)
        {
            // pendingOnly is forwarded as given.
            return ActiveProvider.WebHookEventEnumerate(pendingOnly);
        }
        
        public WebHookEvent WebHookEventFind(int id)
        {
            // Lookup of one event by id.
            return ActiveProvider.WebHookEventFind(id);
        }
        
        public int WebHookEventAdd(WebHookEvent item)
        {
            // Returns the provider's int for the new event.
            return ActiveProvider.WebHookEventAdd(item);
        }
        
        public int WebHookEventAddRange(IList<WebHookEvent> items)
        {
            // Any IList of events can be passed, and the int result comes from the provider.
            return ActiveProvider.WebHookEventAddRange(items);
        }
        
        public int WebHookEventCount(WebHookEventStatus status)
        {
            // The status enum value is forwarded, and the count comes back as an int.
            return ActiveProvider.WebHookEventCount(status);
        }
        
        public void WebHookEventUpdate(WebHookEvent item)
        {
            ActiveProvider.WebHookEventUpdate(item);
        }
        
        public void WebHookEventDelete(WebHookEvent item)
        {
            // Deletes by passing the whole event object. WebHookEventPurge deletes in bulk
            // instead.
            ActiveProvider.WebHookEventDelete(item);
        }
        
        /// <summary>
        /// Atomically claim a batch of pending events for a specific processor.
        /// </summary>
        public WebHookEvents WebHookEventClaim(string processorName, int maxEvents, int leaseSeconds, int retryIntervalSeconds)
        {
            return ActiveProvider.WebHookEventClaim(processorName, maxEvents, leaseSeconds, retryIntervalSeconds);
        }
        
        /// <summary>
        /// Mark an in-progress event as completed (clears processing lock).
        /// </summary>
        public WebHookEvent WebHookEventComplete(int id, string processorName)
        {
            return ActiveProvider.WebHookEventComplete(id, processorName);
        }
        
        /// <summary>
        /// Mark an in-progress event as failed. Sets status to Failed if max attempts reached,
        /// otherwise Pending for retry. Clears processing lock either way.
        /// </summary>
        public WebHookEvent WebHookEventFail(int id, string processorName, string error, int maxAttempts)
        {
            return ActiveProvider.WebHookEventFail(id, processorName, error, maxAttempts);
        }
        
        /// <summary>
        /// Release a claimed event back to pending without incrementing the attempt counter.
        /// </summary>
        public WebHookEvent WebHookEventRelease(int id, string processorName)
        {
            return ActiveProvider.WebHookEventRelease(id, processorName);
        }
        
        /// <summary>
        /// Bulk-delete terminal (Completed / Failed) rows whose InsertedDate is older than
        /// the supplied number of days. Returns the number of rows deleted.
        /// </summary>
        public int WebHookEventPurge(int olderThanDays)
        {
            return ActiveProvider.WebHookEventPurge(olderThanDays);
        }

        #endregion

        #region Allocations

        #region Allocation Planning
        public LastEventAllocations GetLastEventAllocations(DateTime beforeDate, int sessionId)
        {
            // beforeDate and sessionId are forwarded unchanged.
            return ActiveProvider.GetLastEventAllocations(beforeDate, sessionId);
        }

        #endregion
        
        #region Allocation Items
        public DataTable EnumerateAllocationItems(BuildTemplate buildTemplate)
        {
            // The whole build template object goes to the provider, not its id.
            return ActiveProvider.EnumerateAllocationItems(buildTemplate);
        }
        
        public int AllocationItemAdd(AllocationItem item, int afterSequence)
        {
            // afterSequence is passed alongside the item. This facade does no reordering.
            return ActiveProvider.AllocationItemAdd(item, afterSequence);
        }

        public void AllocationItemUpdate(AllocationItem item)
        {
            ActiveProvider.AllocationItemUpdate(item);
        }

        public int AllocationItemAddSubHeading(AllocationItem subHeading)
        {
            // A sub heading is added as an AllocationItem through its own provider call, which
            // returns an int.
            return ActiveProvider.AllocationItemAddSubHeading(subHeading);
        }

        public void AllocationItemDelete(AllocationItem item)
        {
            ActiveProvider.AllocationItemDelete(item);
        }

        public AllocationItem AllocationItemGet(int id)
        {
            // Lookup of one allocation item by id.
            return ActiveProvider.AllocationItemGet(id);
        }

        #endregion
        
        #region Allocation Sessions
        public DataTable EnumerateAllocationSessions(AllocationSession.AllocationSessionType type)
        {
            // The session type enum value is the only filter.
            return ActiveProvider.EnumerateAllocationSessions(type);
        }
        
        public int AllocationSessionAdd(AllocationSession item)
        {
            // Returns the provider's int for the new session.
            return ActiveProvider.AllocationSessionAdd(item);
        }

        public void AllocationSessionUpdate(AllocationSession item)
        {
            ActiveProvider.AllocationSessionUpdate(item);
        }

        public void AllocationSessionDelete(AllocationSession item)
        {
            ActiveProvider.AllocationSessionDelete(item);
        }

        public AllocationSession AllocationSessionGet(int id)
        {
            // Lookup of one allocation session by id.
            return ActiveProvider.AllocationSessionGet(id);
        }

        #endregion
        
        #region AllocationStatus

        public DataTable AllocationStatusEnumerate()
        {
            // Takes no argument and returns a DataTable.
            return ActiveProvider.AllocationStatusEnumerate();
        }

        public int AllocationStatusAdd(AllocationStatus item)
        {
            // Returns the provider's int for the new status.
            return ActiveProvider.AllocationStatusAdd(item);
        }

        public void AllocationStatusUpdate(AllocationStatus item)
        {
            ActiveProvider.AllocationStatusUpdate(item);
        }

        public void AllocationStatusDelete(AllocationStatus item)
        {
            ActiveProvider.AllocationStatusDelete(item);
        }
        
        public AllocationStatus AllocationStatusFind(int id)
        {
            // Lookup by id. The string overload that follows looks up by name.
            return ActiveProvider.AllocationStatusFind(id);
        }
        
        public AllocationStatus AllocationStatusFind(string name)
        {
            // Name lookup, forwarded as given.
            return ActiveProvider.AllocationStatusFind(name);
        }

        #endregion

        #region AllocationEventSession
        
        public int AllocationEventSessionAdd(AllocationEventSession allocationEventSession)
        {
            // Returns the provider's int for the new link.
            return ActiveProvider.AllocationEventSessionAdd(allocationEventSession);
        }
        
        public void AllocationEventSessionDelete(AllocationEventSession allocationEventSession)
        {
            ActiveProvider.AllocationEventSessionDelete(allocationEventSession);
        }
        
        public AllocationEventSessions EnumerateAllocationEventSessions(DateTime startDate, DateTime endDate)
        {
            // The date-range overload maps to the provider's AllocationEventSessionGetAll and
            // forwards both dates.
            return ActiveProvider.AllocationEventSessionGetAll(startDate, endDate);
        }
        
        public AllocationEventSessions EnumerateAllocationEventSessions(CalendarEvent forEvent)
        {
            // A null event gives a new empty collection without calling the provider. The
            // date-range overload above has no such guard and always calls it.
            return forEvent == null ? new AllocationEventSessions() : ActiveProvider.AllocationEventSessionGetAll(forEvent.Id);
        }

        #endregion
        
        #region Circuit

        public CircuitList EnumerateCircuits()
        {
            // Returns every circuit, with no filter.
            return ActiveProvider.EnumerateCircuits();
        }

        public int CircuitAdd(Circuit circuit)
        {
            // Returns the provider's int for the new circuit.
            return ActiveProvider.CircuitAdd(circuit);
        }

        public void CircuitUpdate(Circuit circuit)
        {
            ActiveProvider.CircuitUpdate(circuit);
        }

        public void CircuitDelete(Circuit circuit)
        {
            ActiveProvider.CircuitDelete(circuit);
        }

        public Circuit CircuitGetDetails(int id)
        {
            // Lookup by id. The string overload that follows looks up by name.
            return ActiveProvider.CircuitGetDetails(id);
        }
        
        public Circuit CircuitGetDetails(string name)
        {
            // Name lookup, forwarded as given.
            return ActiveProvider.CircuitGetDetails(name);
        }

        public void CircuitResetSequencing()
        {
            // Takes no argument. Any resequencing happens inside the provider.
            ActiveProvider.CircuitResetSequencing();
        }
        #endregion

        #region EventAllocationChassis

        public DataTable EnumerateEventAllocationChassis(BuildTemplate buildTemplate, DateTime startDate, DateTime endDate, Location chassis, bool includeSpares)
        {
            // The template and chassis objects are passed whole, not as ids, together with the
            // date range and the spares flag.
            return ActiveProvider.EnumerateEventAllocationChassis(buildTemplate, startDate, endDate, chassis, includeSpares);
        }

        public DataTable EnumerateEventAllocationChassis(BuildTemplate buildTemplate, CalendarEvent forEvent, Location chassis, bool includeSpares)
        {
            // Event overload. It passes the CalendarEvent object instead of a date range.
            return ActiveProvider.EnumerateEventAllocationChassis(buildTemplate, forEvent, chassis, includeSpares);
        }

        public int EventAllocationChassisAdd(EventAllocationChassis item)
        {
            // Returns the provider's int for the new row.
            return ActiveProvider.EventAllocationChassisAdd(item);
        }

        public void EventAllocationChassisUpdate(EventAllocationChassis item)
        {
            ActiveProvider.EventAllocationChassisUpdate(item);
        }

        public void EventAllocationChassisDelete(EventAllocationChassis item)
        {
            ActiveProvider.EventAllocationChassisDelete(item);
        }

        public EventAllocationChassis EventAllocationChassisGet(int id)
        {
            // Lookup by id. The overload that follows looks up by four ids.
            return ActiveProvider.EventAllocationChassisGet(id);
        }

        public EventAllocationChassis EventAllocationChassisGet(int buildTemplateId, int eventId, int chassisId, int sessionId)
        {
            // Finds the row for the combination of template, event, chassis and session ids.
            return ActiveProvider.EventAllocationChassisGet(buildTemplateId, eventId, chassisId, sessionId);
        }
        #endregion

        #region EventAllocationComponent

        public DataTable EnumerateEventAllocationComponents(BuildTemplate buildTemplate, EventAllocationChassis forAllocationChassis, bool includeOptions)
        {
            // The template and the allocation chassis are passed as objects, together with
            // includeOptions.
            return ActiveProvider.EnumerateEventAllocationComponents(buildTemplate, forAllocationChassis, includeOptions);
        }
        
        public DataTable EnumerateEventAllocationComponents(BuildTemplate buildTemplate, LocationList forChassis, CalendarEventList forEvents, AllocationStatuses forStatuses)
        {
            // This overload calls the provider's allocation status report query, not the
            // per-chassis enumeration used above.
            return ActiveProvider.GetAllocationStatusReportData(buildTemplate, forChassis, forEvents, forStatuses);
        }

        public DataTable GetFutureAllocations(int buildTemplateId, int partClassId, int partId, DateTime toDate, int sequence, int selectedCheckId)
        {
            // All six ids and the date are forwarded unchanged. The result is a DataTable, unlike
            // the overload further down.
            return ActiveProvider.GetFutureAllocations(buildTemplateId, partClassId, partId, toDate, sequence, selectedCheckId);
        }

        public int EventAllocationComponentAdd(EventAllocationComponent item)
        {
            // Returns the provider's int for the new row.
            return ActiveProvider.EventAllocationComponentAdd(item);
        }

        public void EventAllocationComponentUpdate(EventAllocationComponent item)
        {
            ActiveProvider.EventAllocationComponentUpdate(item);
        }

        public void EventAllocationComponentDelete(EventAllocationComponent item)
        {
            // The overload that follows deletes by id instead of by object.
            ActiveProvider.EventAllocationComponentDelete(item);
        }

        public void EventAllocationComponentDelete(int id)
        {
            // Deletes by bare id.
            ActiveProvider.EventAllocationComponentDelete(id);
        }

        public EventAllocationComponent EventAllocationComponentGet(int id)
        {
            // Lookup by id. The overload further down looks up by four ids.
            return ActiveProvider.EventAllocationComponentGet(id);
        }

        public float EventAllocationForecastDistance(int buildTemplateId, Component forComponent, DateTime beforeDate)
        {
            // The component is passed whole, and the result is a float.
            return ActiveProvider.EventAllocationForecastDistance(buildTemplateId, forComponent, beforeDate);
        }
        
        public EventAllocationComponent EventAllocationComponentGet(int buildTemplateId, int calendarEventId, int allocationSessionId, int componentId)
        {
            // Finds the row for the combination of template, event, session and component ids.
            return ActiveProvider.EventAllocationComponentGet(buildTemplateId, calendarEventId, allocationSessionId, componentId);
        }

        public EventAllocationComponents GetAllocationsForEvent(BuildTemplate buildTemplate, CalendarEvent calendarEvent)
        {
            // Both the template and the event are passed as whole objects.
            return ActiveProvider.GetAllocationsForEvent(buildTemplate, calendarEvent);
        }
        
        public EventAllocationComponents GetFutureAllocations(int buildTemplateId, int chassisId, int componentId, int eventId, int sessionId)
        {
            // This overload returns a typed collection, while the six-argument overload above
            // returns a DataTable.
            return ActiveProvider.GetFutureAllocations(buildTemplateId, chassisId, componentId, eventId, sessionId);
        }

        public (EventAllocationComponents allocationComponents, EventAllocationChassisList allocationChassis) 
            GetAllAllocationsToClone(int buildTemplateId, int raceFormulaId)
        {
            // Returns a named tuple of component and chassis allocations, exactly as the provider
            // builds it.
            return ActiveProvider.GetAllAllocationsToClone(buildTemplateId, raceFormulaId);
        }

        #endregion
        
        #endregion

        /// <summary>
        ///  Easier for external Winforms to call than using an enum directly
        ///  UseWebAPI == 1, UseDatabaseAPI === 0
        /// </summary>
        public bool UseWebAPI => CALDARIODataConnection.Instance.IsUsingWebAPI;

        /// <summary>
        /// Simply returns the direct database provider or Web Api Provider depending on the
        /// value of UseWebAPI. This allows single method calls - without needing the if logic!
        /// </summary>
        private ILifeCheckDataProvider ActiveProvider => UseWebAPI ? _web : _db;
        
        /// <summary>
        /// self explanatory - this needs to be part of the public interface!
        /// </summary>
        /// <param name="isNewTransaction"></param>
        public void DatabaseBeginTransaction(out bool isNewTransaction)
        {
            // The web API path opens no transaction here, yet it reports isNewTransaction as true.
            // A caller that commits or rolls back only when it owns a new transaction will
            // therefore still make those calls, and on this path they do nothing. Nothing in this
            // facade groups web API calls made between begin and commit, so each of them takes
            // effect as it is made.
            if (UseWebAPI)
            {
                isNewTransaction = true;
                return;
            }

            // On the database path the out value comes from _db, which alone decides whether a new
            // transaction was opened.
            _db.DatabaseBeginTransaction(out isNewTransaction);
        }

        /// <summary>
        /// self explanatory - this needs to be part of the public interface!
        /// </summary>
        public void DatabaseCommitTransaction()
        {
            // Does nothing on the web API path, to match the begin above, which opened nothing.
            // The mode is read again here, so if it changed after DatabaseBeginTransaction, the
            // commit goes to a different path than the begin did.
            if (!UseWebAPI)
                _db.DatabaseCommitTransaction();
        }

        /// <summary>
        /// self explanatory - this needs to be part of the public interface!
        /// </summary>
        public void DatabaseRollbackTransaction()
        {
            // Also does nothing on the web API path. A rollback there leaves in place every change
            // already sent to the web API since the matching begin.
            if (!UseWebAPI)
                _db.DatabaseRollbackTransaction();
        }
        
        /// <summary>
        /// Self explanatory - this needs to be part of the public interface!
        /// </summary>
        public int ValidateDatabaseConnection()
        {
            // 0 means the connection is usable and any other value means it is not. -1 is both the
            // starting value and the failure code on the web API path.
            var result = -1;
            var dbMajor = 0;
            var dbMinior = 0;

            if (UseWebAPI)
            {
                try
                { 
                    // On the web API path, reading the version without an exception is taken as
                    // proof that the connection works. The version numbers read are thrown away.
                    // Any exception, of whatever type, becomes -1, and LastError is left as it
                    // was.
                    _web.ReadDatabaseVersion(ref dbMajor, ref dbMinior);
                    result = 0;
                }
                catch (Exception)
                {
                    result = -1;
                }
                
                return result;
            }

            // A separate DatabaseDataAccess is built for this check instead of using _db, so
            // LastError is taken from that instance. It is copied to this facade only when the
            // result is non-zero, so an earlier LastError stays in place after a successful check.
            var databaseDataAccess = new Database.DatabaseDataAccess();
            // The check runs on the new instance, and its int result is what this method returns.
            result = databaseDataAccess.ValidateDatabaseConnection();
            if (result != 0)
                LastError = databaseDataAccess.LastError;
            
            return result;
        }

        /// <summary>
        /// self explanatory - used by UpgradeTool only !
        /// </summary>
        public int CreateDatabase()
        {
            // Always goes to the database provider, even when UseWebAPI is set.
            return _db.CreateDatabase();
        }

        /// <summary>
        /// self explanatory - used by UpgradeTool only !
        /// </summary>
        public bool ConfirmWriteAccess()
        {
            // Returns true on the web API path without checking anything. Only the database path
            // tests write access, and the || keeps _db from being called in web mode.
            return UseWebAPI || _db.ConfirmWriteAccess();
        }

        /// <summary>
        ///  This is used by Upgrade only - normally upgrades the normal users database
        /// </summary>
        /// <returns>An error string or empty if all okay</returns>
        public string DatabaseUpgrade()
        {
            // The web API upgrade takes neither the version number nor the script folder built
            // below. Those are used only on the database path.
            if (UseWebAPI)
                return _web.DatabaseUpgrade();
            
            // Builds the target schema version by writing MinorVersion as two digits after
            // MajorVersion and parsing the text. For example, 5 and 92 give "592", which is 592,
            // and 5 and 7 give "507", which is 507. A minor number above 99 takes three digits and
            // breaks the ordering: 5 and 100 give 5100, which sorts above 6 and 0, which give 600.
            var currentVersion = int.Parse($"{MajorVersion}{MinorVersion:00}");
            // Scripts are read from a "Database Scripts" folder under the application folder. The
            // database provider gets this path together with the target version.
            var databaseVersionFolder = Path.Combine(_applicationFolder, "Database Scripts");
            
            return _db.DatabaseUpgrade(databaseVersionFolder, currentVersion);
        }

        /// <summary>
        /// Only Upgrade uses this !
        /// </summary>
        public bool ValidateUpgradePermissions()
        {
            // Both providers name this call DatabaseValidateUpgradePermissions, and either bool is
            // returned unchanged.
            if (UseWebAPI)
                return _web.DatabaseValidateUpgradePermissions();

            return _db.DatabaseValidateUpgradePermissions();
        }

        /// <summary>
        /// Only for Files Folder - winforms UI needs to know if it should display the office
        /// document viewer.
        /// </summary>
        /// <param name="type">Component or FaultArea etc ... </param>
        /// <param name="parentId">The database ID of that type e.g. Mileage = 2, ParentId = 12345 meaning files are linked to Mileage ID 12345</param>
        public bool HasAttachments(int type, int parentId)
        {
            // type and parentId are forwarded unchanged on both paths.
            if (!UseWebAPI)
                return _db.HasAttachments(type, parentId);

            return _web.HasAttachments(type, parentId);
        }

        /// <summary>
        /// Because it had to move for Class library support and .NET core !
        /// Number passed is arbitary !
        /// </summary>
        public void Upgrade_574_Beta2()
        {
            // not used ...
        }
        
        public  DataTable ExecuteQuery(string query)
        {
            if (!UseWebAPI)
                return _db.ExecuteQuery(query);
            
            // The web API path returns a new empty DataTable without running the query. An empty
            // result therefore looks the same as web mode, so check UseWebAPI first when the
            // difference matters.
            return new DataTable();
        }
        
        public DataTable ForecastingPartDistances(Part selectedPart)
        {
            // A null part becomes 0 on both paths.
            var partId = selectedPart?.ID ?? 0;

            if (!UseWebAPI) 
                return _db.ForecastingPartDistances(partId);

            return _web.ForecastingPartDistances(partId);
        }

        #region Locations - used to be Chassis records

        /// <summary>
        /// All three flags go to whichever provider is chosen. excludeHolding defaults to false.
        /// </summary>
        public LocationList EnumerateLocations(bool chassisOnly, bool sharedOnly, bool excludeHolding = false)
        {
            if (!UseWebAPI)
                return _db.EnumerateLocations(chassisOnly, sharedOnly, excludeHolding);

            return _web.EnumerateLocations(chassisOnly, sharedOnly, excludeHolding);
        }

        public int LocationAdd(Location location)
        {
            if (!UseWebAPI)
                return _db.LocationAdd(location);

            // On both paths the new id comes back as an int.
            return _web.Add(location);
        }

        /// <summary>
        /// The web path uses the generic Update, the database path its own LocationUpdate.
        /// </summary>
        public void LocationUpdate(Location location)
        {
            if (UseWebAPI)
            {
                _web.Update(location);
                return;
            }

            _db.LocationUpdate(location);
        }

        /// <summary>
        /// The web path uses the generic Delete, the database path its own LocationDelete.
        /// </summary>
        public void LocationDelete(Location location)
        {
            if (UseWebAPI)
            {
                _web.Delete(location);
                return;
            }

            _db.LocationDelete(location);
        }

        public void LocationSetTeam(Location location)
        {
            if (UseWebAPI)
            {
                // Only Id and TeamId are sent, so set TeamId on the location first. Both paths
                // take the same two values.
                _web.LocationSetTeam(location.Id, location.TeamId);
                return;
            }

            _db.LocationSetTeam(location.Id, location.TeamId);
        }

        public void LocationLock(Location location, bool set)
        {
            if (UseWebAPI)
            {
                // The lock state comes from set, not from the location object.
                _web.LocationLock(location.Id, set);
                return;
            }

            _db.LocationLock(location.Id, set);
        }

        public void ChassisRetire(Location location, bool set)
        {
            if (UseWebAPI)
            {
                // The retire state comes from set. Only location.Id is read.
                _web.ChassisRetire(location.Id, set);
                return;
            }

            _db.ChassisRetire(location.Id, set);
        }

        /// <summary>
        /// Only location.Id is read, so a null location throws here on either path.
        /// </summary>
        public int LocationComponentCount(Location location)
        {
            if (!UseWebAPI)
                return _db.LocationComponentCount(location.Id);

            return _web.LocationComponentCount(location.Id);
        }

        public Location LocationGetDetails(int locationId)
        {
            if (!UseWebAPI)
                return _db.LocationGetDetails(locationId);
            
            // The web lookup uses the generic Get<Location> keyed by id.
            return _web.Get<Location>(locationId);
        }

        public void LocationMakeShared(Location location)
        {
            if (UseWebAPI)
            {
                // Only the id is sent. Both providers name this call LocationShare.
                _web.LocationShare(location.Id);
                return;
            }

            _db.LocationShare(location.Id);
        }
        #endregion

        #region Chassis
 
        /// <summary>
        /// This is used to detach Chassis only!
        /// </summary>
        public void ChassisDetach(Location location, int detachDepartmentId)
        {
            // Chassis are not allowed to be detached through the Web API
            if (!UseWebAPI)
                _db.ChassisDetach(location, detachDepartmentId);
        }

        #endregion
        
        #region Wheel 
        /// <summary>
        /// This is used by Cascade and Retrieve !
        /// The method is specialised as it involves resetting lots of stuff such as Checks, Wheel Distances,
        /// ChassisHistory and ComponentHistory and so on...
        /// </summary>
        public void ComponentAddMiles(Component component, float distance, int cycles, int starts, float factorValue, int duration_minutes)
        {
            if (UseWebAPI)
            {
                // Only the component's Id is sent along with the figures, and the same argument
                // list goes to both paths.
                _web.ComponentAddMiles(component.Id, distance, cycles, starts, factorValue, duration_minutes);
                return;
            }
            _db.ComponentAddMiles(component.Id, distance, cycles, starts, factorValue, duration_minutes);
        }

        /// <summary>
        /// Only component.Id is sent on both paths, and the result is a ChassisHistory record.
        /// </summary>
        public ChassisHistory ComponentGetLastDirectionChange(Component component)
        {
            if (!UseWebAPI)
                return _db.ComponentGetLastDirectionChange(component.Id);
            return _web.ComponentGetLastDirectionChange(component.Id);
        }

        #endregion

        #region rewritten transaction method to support web api
        // Record a single session - could be one line or maybe 16 lines for cascades or retrievals !

        public void RecordSession(ChassisHistory chassisHistory, CheckNameList checks, Dictionary<int, float> factors)
        {
            // The session is written through the active provider before any webhook is considered.
            // If that call throws, the exception leaves this method and no webhook fires, so
            // webhooks only ever see sessions that were written.
            if (UseWebAPI)
                _web.RecordSession(chassisHistory, checks, factors);
            else
                _db.RecordSession(chassisHistory, checks, factors);
            
            // Fire WebHooks after session is successfully recorded
            if (WebHookTrigger.HasWebHooks(Models.WebHookActionType.Run))
            {
                // Webhooks are raised here in the facade, after either provider has run, so the
                // same events fire in both modes. An exception from the trigger reaches the caller
                // even though the session has already been recorded. A caller cannot read such an
                // exception as a failed recording.
                WebHookTrigger.SessionRecorded(chassisHistory, factors);
            }
        }
        
        public void WheelSetRemoveSession(WheelHistory wheelHistory, CheckNameList checks)
        {
            if (UseWebAPI)
            {
                // The checks list is not sent on the web API path. Only the database path receives
                // it.
                _web.WheelSetRemoveSession(wheelHistory);
                return;
            }

            _db.WheelSetRemoveSession(wheelHistory, checks);
        }

        public void WheelSetAddSession(WheelHistory wheelHistory, CheckNameList checks)
        {
            if (UseWebAPI)
            {
                // As in WheelSetRemoveSession, the checks list reaches only the database path.
                _web.WheelSetAddSession(wheelHistory);
                return;
            }

            _db.WheelSetAddSession(wheelHistory, checks);
        }

        public void ChassisSetAccident(Location chassis, List<SubSection> subSections)
        {
            // The ids are joined with commas and no spaces. Subsections 3, 7 and 12 give "3,7,12",
            // an empty list gives an empty string, and a null list throws here before either
            // provider is called. Both paths receive this string, not the list.
            var subsectionIds = string.Join(",", subSections.Select(subsection => subsection.ID).ToList());

            if (UseWebAPI)
            {
                _web.ChassisSetAccident(chassis, subsectionIds);
                return;
            }

            _db.ChassisSetAccident(chassis, subsectionIds);
        }
        #endregion
        
        #region General Database statistics for System Tab

        /// <summary>
        /// Sets majorVersion and minorVersion
        /// </summary>
        public override void ReadDatabaseVersion(ref int majorVersion, ref int minorVersion)
        {
            // Overrides the base-class version read so that it follows the active mode. Both paths
            // write their results through the ref arguments.
            if (UseWebAPI)
            {
                 _web.ReadDatabaseVersion(ref majorVersion, ref minorVersion);
                 return;
            }
            
            _db.ReadDatabaseVersion(ref majorVersion, ref minorVersion);
        }

        /// <summary>
        /// Get usage statistics from the database (users and parts).
        /// </summary>
        /// <returns></returns>
        public DataTable GetUsageStatistics()
        {
            // Both paths return the provider's DataTable unchanged.
            if (!UseWebAPI)
                return _db.GetUsageStatistics();
            return _web.GetUsageStatistics();
        }

        public OverviewStatistics OverviewStatistics()
        {
            // The database provider names this call GetOverviewStatistics, while the web side uses
            // OverviewStatistics.
            if (!UseWebAPI)
                return _db.GetOverviewStatistics();
            return _web.OverviewStatistics();
        }

        public DataTable OverviewComponentStatusCounts()
        {
            // Both paths return a DataTable from a method of the same name.
            if (!UseWebAPI)
                return _db.OverviewComponentStatusCounts();
            return _web.OverviewComponentStatusCounts();
        }

        public DataTable OverviewGetMostCommonParts(int number)
        {
            // number is forwarded as given to both paths.
            if (!UseWebAPI)
                return _db.OverviewGetMostCommonParts(number);
            return _web.OverviewGetMostCommonParts(number);
        }

        public DataTable OverviewComponentLife(int partId)
        {
            // partId is forwarded as given to both paths.
            if (!UseWebAPI)
                return _db.OverviewComponentLife(partId);
            return _web.OverviewComponentLife(partId);
        }
        
        public DataTable ServicingReport(CheckName forCheck, Part forPart, DateTime fromDate, DateTime toDate, Team team)
        {
            // forCheck and forPart are read directly and must be non-null, and a null team becomes
            // 0. The provider takes the team before the dates, which is the reverse of this
            // method's order, so keep the argument order when editing either call.
            if (!UseWebAPI)
                return _db.ServicingReport(forCheck.Name, forPart.ID, team?.Id ?? 0, fromDate, toDate);
            
            return _web.ServicingReport(forCheck.Name, forPart.ID, team?.Id ?? 0, fromDate, toDate);
        }
        #endregion

        /// <summary>
        /// THIS METHOD IS WEB API ACCESS DISABLED !
        /// </summary>
        public BuildTemplates EnumerateAllocationBuildTemplates()
        {
            // Returns null, not an empty collection, on the web API path. Callers must test for
            // null before enumerating.
            return UseWebAPI ? null : _db.EnumerateAllocationBuildTemplates();
        }

        /// <summary>
        /// WEB API access disabled for this method!
        /// </summary>
        public void AllocationItemFixFor583(int selectedAllocationTemplateId)
        {
            // Returns without doing anything on the web API path, and nothing tells the caller
            // that the fix did not run.
            if (UseWebAPI)
                return;

            _db.AllocationItemFixFor583(selectedAllocationTemplateId); 
        }

        #region Core Count

        public void OpticalFibreCoresAdd(int componentId, int corecount)
        {
            // Unlike the silent web API returns elsewhere in this class, the optical fibre core
            // methods throw NotSupportedException in web mode. Callers must check UseWebAPI first
            // or catch the exception.
            if(UseWebAPI)
                throw new NotSupportedException();
            _db.OpticalFibreCoresAdd(componentId, corecount);
        }

        /// <summary>
        /// Throws in web mode like the other core methods, before opticalFibreCore is touched.
        /// </summary>
        public void OpticalFibreCoreUpdate(OpticalFibreCore opticalFibreCore)
        {
            if(UseWebAPI)
                throw new NotSupportedException();
            _db.OpticalFibreCoreUpdate(opticalFibreCore);
        }

        public OpticalFibreCores OpticalFibreCoreGetAll(int componentId)
        {
            // Throws on the web API path instead of returning an empty list.
            if(UseWebAPI)
                throw new NotSupportedException();
            return _db.OpticalFibreCoreGetAll(componentId);
        }

        /// <summary>
        /// The facade's name uses Cores, plural, while the database call is OpticalFibreCoreClone.
        /// </summary>
        public void OpticalFibreCoresClone(int fromComponentId, int toComponentId)
        {
            if(UseWebAPI)
                throw new NotSupportedException();
            _db.OpticalFibreCoreClone(fromComponentId, toComponentId);
        }
        #endregion

        #region Failed Component
        /// <summary>
        /// The web path uses the generic Add, the database path its own FailedComponentAdd. Both
        /// return an int.
        /// </summary>
        public int FailedComponentAdd(FailedComponent failedComponent)
        {
            if (!UseWebAPI)
                return _db.FailedComponentAdd(failedComponent);
            
            return _web.Add(failedComponent);
        }

        /// <summary>
        /// The web API path restores by sending the record as a plain update, while the database
        /// path calls a dedicated restore method.
        /// </summary>
        public void RestoreFailedComponent(FailedComponent failedComponent)
        {
            if (UseWebAPI)
            {
                _web.Update(failedComponent);
                return;
            }           
            _db.RestoreFailedComponent(failedComponent);
        }

        /// <summary>
        /// The web path uses the generic Get&lt;FailedComponent&gt; keyed by id.
        /// </summary>
        public FailedComponent FailedComponentGet(int id)
        {
            if(!UseWebAPI)
                return _db.FailedComponentGet(id);
            return _web.Get<FailedComponent>(id);
        }

        public FailedComponents EnumerateFailedComponents(int componentId, int? statusId, bool activeOnly)
        {
            if (!UseWebAPI)
                return _db.EnumerateFailedComponents(componentId, statusId, activeOnly);
            // The web side has its own named call here instead of the generic Get.
            return _web.GetFailedComponents(componentId, statusId, activeOnly);        
        }

        /// <summary>
        /// statusId may be null and is forwarded unchanged on both paths. The web side uses
        /// GetFailedParts.
        /// </summary>
        public FailedComponents EnumerateFailedParts(int partId, int? statusId)
        {
            if(!UseWebAPI)
                return _db.EnumerateFailedParts(partId, statusId);
            return _web.GetFailedParts(partId, statusId);
        }
        #endregion
        #region Parts
        
        public PartList EnumerateParts(bool retiredOnly, int locationId, Team forTeam, bool excludeNonCarParts, FindEventArgs.FINDBY findBy, string searchText, Part.PARTTYPE? oftype, int partClassId, int maxRows, bool excludeZero)
        {

            // A null team becomes 0. locationId and the other filters are passed through as given.
            var teamId = forTeam == null ? 0 : forTeam.Id;
            return ActiveProvider.EnumerateParts(retiredOnly, locationId, teamId, excludeNonCarParts, findBy, searchText, oftype, partClassId, maxRows, excludeZero);
        }

        public PartList EnumerateObsoleteParts(Team forTeam)
        {
            // A null team becomes 0, as in EnumerateParts.
            var teamId = forTeam == null ? 0 : forTeam.Id;
            return ActiveProvider.EnumerateObsoleteParts(teamId);
        }
        
        public PartList EnumeratePartsToSynchronize()
        {
            // Takes no argument and returns the provider's list.
            return ActiveProvider.EnumeratePartsToSynchronize();
        }

        public PartList EnumeratePartsOnChassisTemplate(BuildTemplate template)
        {
            // Only template.Id is sent, so a null template throws here.
            return ActiveProvider.EnumeratePartsOnChassisTemplate(template.Id);
        }

        public int PartAdd(Part part)
        {
            // Returns the provider's int for the new part.
            return ActiveProvider.PartAdd(part);
        }

        public void PartUpdate(Part part)
        {
            ActiveProvider.PartUpdate(part);
        }

        public void PartDelete(Part part)
        {
            // Deletes by passing the whole part object. PartUndelete takes the same kind of
            // object.
            ActiveProvider.PartDelete(part);
        }

        public void PartRetire(Part part, bool retire)
        {
            // The retire flag comes from the argument, not from the part, and only part.ID is
            // read.
            ActiveProvider.PartRetire(part.ID, retire);
        }

        public void PartExpires(Part part, bool expires)
        {
            // The expires flag comes from the argument, and only part.ID is read.
            ActiveProvider.PartExpires(part.ID, expires);
        }

        public void PartSetLifed(Part part)
        {
            // Only the Lifed flag is written. Other unsaved changes on the part are not stored.
            ActiveProvider.PartSetLifed(part.ID, part.Lifed);
        }

        public void PartSetDirectional(Part part)
        {
            // Only the Directional flag is written.
            ActiveProvider.PartSetDirectional(part.ID, part.Directional);
        }

        public Part PartGetDetails(int id)
        {
            // Lookup by id. The string overload further down looks up by part number.
            return ActiveProvider.PartGetDetails(id);
        }
        
        public bool PartIsChassisTemplateParent(int partId)
        {
            // Takes a bare part id and returns the provider's bool.
            return ActiveProvider.PartIsChassisTemplateParent(partId);
        }
        
        public bool PartIsParent(Part part)
        {
            // Only part.ID is sent, and the provider's bool is returned.
            return ActiveProvider.PartIsParent(part.ID);
        }

        public Part PartGetDetails(string partNumber)
        {
            // Part number lookup, forwarded as given.
            return ActiveProvider.PartGetDetails(partNumber);
        }

        public Part PartFindByMfrPartNumber(string mfrpartNumber)
        {
            // Looks up by manufacturer part number string.
            return ActiveProvider.PartFindByMfrPartNumber(mfrpartNumber);
        }

        public void PartImage(Part part, string image)
        {
            // The image is passed separately, and only part.ID is read from the object.
            ActiveProvider.PartImage(part.ID, image);
        }

        public void PartIcon(Part part)
        {
            // Only the Icon is written.
            ActiveProvider.PartIcon(part.ID, part.Icon);
        }

        public void PartCatalog(int partId, string catalogName, int catalogPage)
        {
            // Takes the part id directly along with the catalogue name and page.
            ActiveProvider.PartCatalog(partId, catalogName, catalogPage);
        }

        public Component PartFindComponentByLifeCode(Part part, string lifecode)
        {
            // Only part.ID is read, and lifecode is forwarded as given.
            return ActiveProvider.PartFindComponentByLifeCode(part.ID, lifecode);
        }

        public bool PartHasBeenUpissued(int partId, string lifeCode)
        {
            // Takes the part id and life code directly and returns the provider's bool.
            return ActiveProvider.PartHasBeenUpissued(partId, lifeCode);
        }

        public ComponentList PartGetAllComponents(Part part)
        {
            // Only part.ID is sent, so a null part throws here.
            return ActiveProvider.PartGetAllComponents(part.ID);
        }

        public void PartDeleteAll()
        {
            // Takes no argument, and the facade asks for no confirmation before passing it on.
            ActiveProvider.PartDeleteAll();
        }

        public PartList EnumerateDeletedParts(DateTime sinceDate, User byUser)
        {
            // Filters by the user's Name, as ComponentEnumerateDeleted does. A null user passes
            // null.
            return ActiveProvider.PartGetDeleted(sinceDate, byUser?.Name);
        }

        public void PartUndelete(Part part)
        {
            // Passes the whole part object back to the provider to undelete it.
            ActiveProvider.PartUndelete(part);
        }
        #endregion

        #region PartClass

        public PartClassList EnumeratePartClasses()
        {
            // Returns every part class, with no filter.
            return ActiveProvider.EnumeratePartClasses();
        }

        public int PartClassAdd(PartClass partclass)
        {
            // Returns the provider's int for the new part class.
            return ActiveProvider.PartClassAdd(partclass);
        }

        public int PartClassUpdate(PartClass partclass)
        {
            // Unlike most updates here, this one returns the provider's int.
            return ActiveProvider.PartClassUpdate(partclass);
        }

        public void PartClassDelete(PartClass partclass)
        {
            ActiveProvider.PartClassDelete(partclass);
        }

        public PartClass PartClassGet(int id)
        {
            // The int overload of PartClassGet maps to PartClassGetDetails, and the string
            // overload that follows does the same by name.
            return ActiveProvider.PartClassGetDetails(id);
        }

        public PartClass PartClassGet(string name)
        {
            // Name lookup, forwarded as given.
            return ActiveProvider.PartClassGetDetails(name);
        }

        public void PartClassDeleteAll()
        {
            // Takes no argument, and the facade asks for no confirmation.
            ActiveProvider.PartClassDeleteAll();
        }

        public PartList PartClassGetParts(PartClass partclass)
        {
            // Only partclass.Id is sent, so a null part class throws here.
            return ActiveProvider.PartClassGetParts(partclass.Id);
        }

        /// <summary>
        /// The same provider call as EnumerateComponents(PartClass) with that method's defaults:
        /// team id 0 and excludeNonTeam false.
        /// </summary>
        public ComponentList PartClassGetComponents(PartClass partclass)
        {
            return ActiveProvider.EnumerateComponentsForPartClass(partclass.Id, 0, false);
        }
        #endregion

        #region PartCalibration
        public PartCalibrations EnumeratePartCalibrations()
        {
            // Returns every part calibration, with no filter.
            return ActiveProvider.EnumeratePartCalibrations();
        }

        /// <summary>
        /// These PartCalibration methods are named only Add, Update and Delete, so the argument
        /// type is what selects them.
        /// </summary>
        public int Add(PartCalibration item)
        {
            return ActiveProvider.PartCalibrationAdd(item);
        }


        public void Update(PartCalibration item)
        {
            // Maps to the provider's PartCalibrationUpdate.
            ActiveProvider.PartCalibrationUpdate(item);
        }


        public void Delete(PartCalibration item)
        {
            // Maps to the provider's PartCalibrationDelete.
            ActiveProvider.PartCalibrationDelete(item);
        }

        public PartCalibration PartCalibrationFind(int id)
        {
            // Lookup by id. The overload that follows looks up by calibration id and part id.
            return ActiveProvider.PartCalibrationFind(id);
        }
        
        public PartCalibration PartCalibrationFind(int calibrationId, int partId)
        {
            // Finds the link for the pair of calibration id and part id.
            return ActiveProvider.PartCalibrationFind(calibrationId, partId);
        }

        #endregion
        
        #region PartCategory
        
        public int PartCategoryAdd(PartCategory partCategory)
        {
            // Returns the provider's int for the new category.
            return ActiveProvider.PartCategoryAdd(partCategory);
        }
        
        public void PartCategoryUpdate(PartCategory partCategory)
        {
            ActiveProvider.PartCategoryUpdate(partCategory);
        }
        
        public void PartCategoryDelete(PartCategory partCategory)
        {
            ActiveProvider.PartCategoryDelete(partCategory);
        }

        public PartCategory PartCategoryGet(int id)
        {
            // Lookup of one category by id.
            return ActiveProvider.PartCategoryGet(id);
        }

        public PartCategories PartCategoryEnum()
        {
            // Returns every part category, with no filter.
            return ActiveProvider.PartCategoryEnum();
        }

        #endregion
    }
}
