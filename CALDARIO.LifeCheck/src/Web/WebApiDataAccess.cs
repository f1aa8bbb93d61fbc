namespace CALDARIO.LifeCheck.Web
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Net.Http;
    using System.Text;
    using System.Linq;
    using System.Web;
    using CALDARIO;
    using CALDARIO.LifeCheck.Interfaces;

    /// <summary>
    /// Serves every provider interface over HTTP through ExecuteRequest. Members with no route
    /// either throw NotImplementedException or return an empty or default value without any
    /// request. Callers must know which kind they are calling when this provider is active.
    /// </summary>
    public class WebApiDataAccess
        :
        IAllocationsDataProvider
        ,IDepartmentDataProvider
        ,IPartDataProvider
        ,IUserAndPersonnelDataProvider
        ,IComponentDataProvider
        ,IPurchasingDataProvider
        ,IBuildTemplateDataProvider
        ,IWebHookDataProvider
        ,IWebHookProcessorDataProvider
        ,IWebHookEventDataProvider
        ,ILifeCheckDataProvider
        ,IAuditDataProvider
        ,ICalibrationDataProvider
        ,ICheckDataProvider
        ,ICircuitDataProvider
        ,IHistoryDataProvider
        ,IChassisDetailsDataProvider
        ,IDriverDataProvider
        ,IDocumentDataProvider
        ,IEventDataProvider
        ,IEventAllocationChassisDataProvider
        ,IEventAllocationComponentDataProvider
        ,IEventNameDataProvider
        ,IFactorDataProvider
        ,IFaultsDataProvider
        ,INoteDataProvider
        ,INotificationDataProvider
        ,IRaceFormulaDataProvider
        ,ISectionDataProvider
        ,ISecurityDataProvider
        ,IServiceSheetDataProvider
        ,ISessionDataProvider
        ,ISettingDataProvider
        ,ISpecificationDataProvider
        ,ITeamDataProvider
        ,IUiilDataProvider
        ,IUpissueDataProvider
    {
        /// <summary>
        /// This value is placed between the base URL and every route, e.g.
        /// {WebApiUrl}591/Part/GetAll. The base URL is joined with no separator added, so it must
        /// end with one. Changing the value moves every call to a different route set at once.
        /// </summary>
        public static readonly string APIVersion = "591";

        public string LastError { get; set; }

        /// <summary>
        /// Holds only what all requests share: the timeout and the token header. The method, URL
        /// and body of each call go on a separate HttpRequestMessage built in ExecuteRequest, so
        /// nothing that belongs to one request is ever stored on the client.
        /// </summary>
        private static HttpClient httpClient;

        public void AllocationItemFixFor583(int buildTemplateId)
        {
            // Allocation, event-allocation, UIIL and security members of this class throw
            // NotImplementedException. Any caller reaching them through this provider must expect
            // that exception.
            throw new NotImplementedException("AllocationItemFixFor583 is not supported by the Web API.");
        }

        public DataTable EnumerateAllocationItems(BuildTemplate buildTemplate)
        {
            // Listing calls return an empty table instead of throwing, so a caller that only
            // displays rows shows none.
            return new DataTable();
        }

        /// <summary>
        /// The allocation members that throw do so before any route is built, so callers get
        /// NotImplementedException, not the HttpRequestException that every real request reports,
        /// and the server never sees the call.
        /// </summary>
        public int AllocationItemAdd(
            AllocationItem item, 
            int afterSequence)
        {
            throw new NotImplementedException("AllocationItemAdd is not supported by the Web API.");
        }

        public void AllocationItemUpdate(
            AllocationItem item)
        {
            throw new NotImplementedException("AllocationItemUpdate is not supported by the Web API.");
        }

        public int AllocationItemAddSubHeading(AllocationItem subHeading)
        {
            throw new NotImplementedException("AllocationItemAddSubHeading is not supported by the Web API.");
        }

        public void AllocationItemDelete(
            AllocationItem item)
        {
            throw new NotImplementedException("AllocationItemDelete is not supported by the Web API.");
        }

        public AllocationItem AllocationItemGet(
            int id)
        {
            throw new NotImplementedException("AllocationItemGet is not supported by the Web API.");
        }

        public DataTable EnumerateAllocationSessions(AllocationSession.AllocationSessionType type)
        {
            // Returns an empty table for every type without any request, for the same reason as
            // EnumerateAllocationItems.
            return new DataTable();
        }

        public int AllocationSessionAdd(AllocationSession item)
        {
            throw new NotImplementedException("AllocationSessionAdd is not supported by the Web API.");
        }

        public void AllocationSessionUpdate(
            AllocationSession item)
        {
            throw new NotImplementedException("AllocationSessionUpdate is not supported by the Web API.");
        }

        public void AllocationSessionDelete(
            AllocationSession item)
        {
            throw new NotImplementedException("AllocationSessionDelete is not supported by the Web API.");
        }

        public AllocationSession AllocationSessionGet(
            int id)
        {
            throw new NotImplementedException("AllocationSessionGet is not supported by the Web API.");
        }

        public LastEventAllocations GetLastEventAllocations(
            DateTime beforeDate, 
            int sessionid)
        {
            throw new NotImplementedException("GetLastEventAllocations is not supported by the Web API.");
        }

        /// <summary>
        /// Unlike the two allocation listing methods above, which return an empty table, this one
        /// throws, so a screen that lists allocation statuses must catch NotImplementedException
        /// rather than expect zero rows.
        /// </summary>
        public DataTable AllocationStatusEnumerate()
        {
            throw new NotImplementedException("AllocationStatusEnumerate is not supported by the Web API.");
        }
        
        public int AllocationStatusAdd(
            AllocationStatus item)
        {
            throw new NotImplementedException("AllocationStatusAdd is not supported by the Web API.");
        }

        public void AllocationStatusUpdate(
            AllocationStatus item)
        {
            throw new NotImplementedException("AllocationStatusUpdate is not supported by the Web API.");
        }

        public void AllocationStatusDelete(
            AllocationStatus item)
        {
            throw new NotImplementedException("AllocationStatusDelete is not supported by the Web API.");
        }

        public AllocationStatus AllocationStatusFind(
            int id)
        {
            throw new NotImplementedException("AllocationStatusFind by Id is not supported by the Web API.");
        }

        public AllocationStatus AllocationStatusFind(
            string name)
        {
            throw new NotImplementedException("AllocationStatusFind by name is not supported by the Web API.");
        }

        /// <summary>
        /// Only this overload, keyed by event id, contacts the server; the overload of the same
        /// name that takes a date range throws. With an event id of 12 the call becomes
        /// AllocationEventSession/GetAllForEvent?id=12, and an empty reply returns null rather than
        /// an empty collection.
        /// </summary>
        public AllocationEventSessions AllocationEventSessionGetAll(int eventId)
        {
            // The event id is sent as a query value, not as a path segment.
            string request = $"AllocationEventSession/GetAllForEvent?id={eventId}";
            return ExecuteRequest<AllocationEventSessions>(HttpMethod.Get, request);
        }

        public AllocationEventSessions GetAll<T>(DateTime startdate, DateTime endDate)
        {
            // Both bounds are sent in dashed year-month-day form, with no time part.
            string request = $"AllocationEventSession/GetAll?sd={startdate:yyyy-MM-dd}&ed={endDate:yyyy-MM-dd}";
            return ExecuteRequest<AllocationEventSessions>(HttpMethod.Get, request);
        }

        public int AllocationEventSessionAdd(AllocationEventSession allocationEventSession)
        {
            throw new NotImplementedException("AllocationEventSessionAdd is not supported by the Web API.");
        }

        public void AllocationEventSessionDelete(AllocationEventSession allocationEventSession)
        {
            throw new NotImplementedException("AllocationEventSessionDelete is not supported by the Web API.");
        }

        public AllocationEventSession AllocationEventSessionGet(int id)
        {
            throw new NotImplementedException("AllocationEventSessionGet is not supported by the Web API.");
        }

        public AllocationEventSessions AllocationEventSessionGetAll(DateTime startDate, DateTime endDate)
        {
            throw new NotImplementedException("AllocationEventSessionGetAll is not supported by the Web API.");
        }

        /// <summary>
        /// Only department.Id is read, so a null department throws NullReferenceException before
        /// anything is sent. The request is a PUT with no body, because ExecuteRequest attaches
        /// content only when data is given.
        /// </summary>
        public void SetLoggedIn(Department department)
        {
            string request = $"Department/SetLoggedIn/{department.Id}";
            // The int reply is read and dropped, since the interface method is void; an empty
            // reply passes as 0 without complaint.
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        /// <summary>
        /// One bodyless PUT covers the whole reset; no user or department list is fetched or
        /// changed on the client, so any effect is entirely the server's.
        /// </summary>
        public void ResetAllPasswords()
        {
            string request = $"Department/ResetPasswords";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        public bool DepartmentHasComponents(int departmentId)
        {
            string request = $"Department/HasComponents/{departmentId}";
            // The reply is taken as text and parsed here, so both a bare true and a quoted "true"
            // count as true. Anything that is not a bool literal, including an empty reply, gives
            // false rather than an exception.
            return bool.TryParse(ExecuteRequest<string>(HttpMethod.Get, request), out bool result) && result;
        }

        public Departments EnumerateDepartments(int teamId)
        {
            // teamId is appended as a path segment even when it is 0, e.g. Department/GetAll/0.
            return GetAll<Departments>(teamId);
        }

        /// <summary>
        /// Goes through Add, so the department is posted to Department/Add. The id handed back is
        /// the number the server replies with, or 0 when the reply is empty.
        /// </summary>
        public int DepartmentAdd(Department department)
        {
            return Add(department);
        }

        /// <summary>
        /// PUT to Department/Update through Update. Update returns the server's int, but this void
        /// member drops it, so a caller cannot see that value here.
        /// </summary>
        public void DepartmentUpdate(Department department)
        {
            Update(department);
        }

        /// <summary>
        /// Every property except Id keeps its constructor value, and the whole object is serialized
        /// into the DELETE body. The server therefore receives a full Department document in which
        /// only Id is meaningful.
        /// </summary>
        public void DepartmentDelete(int departmentId)
        {
            Delete(new Department() { Id = departmentId });
        }

        /// <summary>
        /// GET Department/Get/{id}. When the server replies with nothing or with JSON null, the
        /// result is null rather than an exception, so callers must check for null.
        /// </summary>
        public Department DepartmentGetDetails(int id)
        {
            return Get<Department>(id);
        }

        /// <summary>
        /// Goes through the int Get overload with -1, so the request is exactly Department/Get/-1;
        /// which department that id selects is decided entirely by the server.
        /// </summary>
        public Department GetHoldingDepartment()
        {
            return Get<Department>(-1);
        }

        public bool DepartmentDetach(Department department, bool detach)
        {
            // Always returns false without contacting the server.
            return false;
        }

        /// <summary>
        /// The owner enum is cast to its number before going into the query. For example, an owner
        /// whose value is 2 and an ownerId of 15 give Document/GetAll?owner=2&amp;id=15.
        /// </summary>
        public DocumentList DocumentEnumerate(Document.OWNER owner, int ownerId)
        {
            string request = $"Document/GetAll?owner={(int)owner}&id={ownerId}";
            return ExecuteRequest<DocumentList>(HttpMethod.Get, request);
        }

        public int DocumentAdd(Document document)
        {
            return Add(document);
        }

        public void DocumentUpdate(Document document)
        {
            Update(document);
        }

        public Document DocumentFind(int id)
        {
            return Get<Document>(id);
        }

        public void DocumentDelete(Document document)
        {
            Delete(document);
        }

        public void DocumentUpdateReferences(string oldFolder, string newFolder)
        {
            string request = "Document/UpdateReferences?oldfolder=" + oldFolder + "&newfolder=" + newFolder;
            // The reply is read as a DocumentList and then thrown away, so the call succeeds on an
            // empty reply and fails only when the reply cannot be turned into that type.
            ExecuteRequest<DocumentList>(HttpMethod.Put, request);
        }

        public DriverList EnumerateDrivers(bool includeRetired)
        {
            // The bool becomes a path segment of True or False, e.g. Driver/GetAll/True.
            return GetAll<DriverList>(includeRetired);
        }

        public int DriverAdd(Driver driver)
        {
            return Add(driver);
        }

        public void DriverUpdate(Driver driver)
        {
            Update(driver);
        }

        public void DriverDelete(Driver driver)
        {
            Delete(driver);
        }

        public Driver DriverGetDetails(int id)
        {
            return Get<Driver>(id);
        }

        public CalendarEventList EnumerateCalendarEvents(DateTime startDate, DateTime? endDate, bool raceSessionsOnly, bool allocationEventsOnly, int raceFormulaId)
        {
            // A missing end date becomes two years from today. For example, any range with no end
            // covers up to today plus two years.
            if (endDate == null)
            {
                // DateTime.Today carries no time of day, so the computed end is midnight of that
                // day; only the year-month-day part is sent in the query anyway.
                endDate = DateTime.Today.AddYears(2);
            }

            // The bool flags are sent as True or False, which is how bool.ToString writes them.
            string request = $"CalendarEvent/GetAll?since={startDate:yyyy-MM-dd}&before={endDate:yyyy-MM-dd}&ro={raceSessionsOnly}&ao={allocationEventsOnly}";
            return ExecuteRequest<CalendarEventList>(HttpMethod.Get, request);
        }

        public int CalendarEventAdd(CalendarEvent item)
        {
            return Add(item);
        }

        public void CalendarEventUpdate(CalendarEvent item)
        {
            Update(item);
        }

        public CalendarEvent CalendarEventFind(int id)
        {
            return Get<CalendarEvent>(id);
        }

        public void CalendarEventDelete(CalendarEvent item)
        {
            Delete(item);
        }

        /// <summary>
        /// GetLast and GetNext below share one shape and differ only in the action name.
        /// allocationOnly goes out as True or False and the race formula id as a plain number, e.g.
        /// alloconly=True&amp;rf=3, and an empty reply returns null.
        /// </summary>
        public CalendarEvent CalendarEventGetLast(
            bool allocationOnly,
            int raceFormulaId)
        {
            string request = $"CalendarEvent/GetLast?alloconly={allocationOnly}&rf={raceFormulaId}";
            return ExecuteRequest<CalendarEvent>(HttpMethod.Get, request);
        }

        public CalendarEvent CalendarEventGetNext(
            bool allocationOnly,
            int raceFormulaId)
        {
            string request = $"CalendarEvent/GetNext?alloconly={allocationOnly}&rf={raceFormulaId}";
            return ExecuteRequest<CalendarEvent>(HttpMethod.Get, request);
        }

        /// <summary>
        /// EventNames loses its trailing s in GetAll, so the request is EventName/GetAll with no
        /// path segment, because no argument is passed.
        /// </summary>
        public EventNames EnumerateEventNames()
        {
            return GetAll<EventNames>();
        }

        public int EventNameAdd(EventName item)
        {
            return Add(item);
        }

        public void EventNameUpdate(EventName item)
        {
            Update(item);
        }

        public void EventNameDelete(EventName item)
        {
            Delete(item);
        }

        public EventName EventNameGetDetails(int id)
        {
            return Get<EventName>(id);
        }

        /// <summary>
        /// The name overload escapes the name into the query through Get&lt;T&gt;(string). For
        /// example, a name of Spa Test gives EventName/Get?name=Spa%20Test, and a null name gives
        /// EventName/Get?name= with an empty value.
        /// </summary>
        public EventName EventNameGetDetails(string name)
        {
            return Get<EventName>(name);
        }

        public string EventNameReferenced(EventName eventName)
        {
            string request = $"EventName/IsReferenced/{eventName}";
            return ExecuteRequest<string>(HttpMethod.Get, request);
        }

        /// <summary>
        /// FactorNames ends in s, so GetAll requests FactorName/GetAll. The FactorNames members
        /// return the server's int from Update and Delete, unlike most entity members here.
        /// </summary>
        public FactorNames EnumerateFactorNames()
        {
            return GetAll<FactorNames>();
        }

        public int FactorNamesAdd(FactorName factorName)
        {
            return Add(factorName);
        }

        /// <summary>
        /// Update's int is passed back to the caller here instead of being dropped. It is whatever
        /// the server replies, and 0 when the reply is empty, so 0 does not by itself tell a caller
        /// why nothing was returned.
        /// </summary>
        public int FactorNamesUpdate(FactorName factorName)
        {
            return Update(factorName);
        }

        public int FactorNamesDelete(FactorName factorName)
        {
            return Delete(factorName);
        }

        public FactorName FactorNamesGetDetails(int id)
        {
            return Get<FactorName>(id);
        }

        /// <summary>
        /// FactorValueList loses its List suffix, and the circuit id becomes a path segment, e.g.
        /// circuit 3 gives FactorValue/GetAll/3. A circuitId of 0 is still sent as /0.
        /// </summary>
        public FactorValueList EnumerateFactorValues(int circuitId)
        {
            return GetAll<FactorValueList>(circuitId);
        }

        public int FactorValuesAdd(FactorValue factorValue)
        {
            return Add(factorValue);
        }

        public int FactorValuesUpdate(FactorValue factorValue)
        {
            return Update(factorValue);
        }

        public int FactorValuesDelete(FactorValue factorValue)
        {
            return Delete(factorValue);
        }

        public FactorValue FactorValuesGetDetails(int id)
        {
            return Get<FactorValue>(id);
        }

        /// <summary>
        /// The owner is cast to its number, and both ids are sent even when they are 0; nothing is
        /// left out of the query. For example, owner 1, ownerId 40 and categoryId 0 give
        /// owner=1&amp;ownerid=40&amp;categoryid=0.
        /// </summary>
        public NoteList NoteEnumerate(Note.OWNER owner, int ownerId, int categoryId)
        {
            string request = $"Note/GetAll?owner={(int)owner}&ownerid={ownerId}&categoryid={categoryId}";
            return ExecuteRequest<NoteList>(HttpMethod.Get, request);
        }

        public int NoteAdd(Note note, bool acknowledge, bool addToChildren)
        {
            // The two flags ride in the query string while the note itself is the body.
            string request = $"Note/Add?notify={acknowledge}&addchildren={addToChildren}";
            // Unlike the generic Add, the route is fixed as Note/Add with extra query flags. The
            // note body is JSON text that ExecuteRequest serializes a second time, so it arrives
            // as a JSON string literal like every other pre-serialized body.
            return ExecuteRequest<int>(HttpMethod.Post, request, JsonConvert.SerializeObject(note));
        }

        public int NoteUpdate(Note note)
        {
            return Update(note);
        }

        public Note NoteFind(int id)
        {
            return Get<Note>(id);
        }

        public Note NoteGet(int componentId, Note.OWNER owner, DateTime date, int userId)
        {
            string request = $"Note/Get?componentid={componentId}&owner={(int)owner}&date={date}&userid={userId}";
            return ExecuteRequest<Note>(HttpMethod.Get, request);
        }

        public int NoteDelete(Note note)
        {
            return Delete(note);
        }

        /// <summary>
        /// NoteCategorys ends in s, so GetAll drops only that letter and requests
        /// NoteCategory/GetAll.
        /// </summary>
        public NoteCategorys EnumerateNoteCategorys()
        {
            return GetAll<NoteCategorys>();
        }

        public int NoteCategoryAdd(NoteCategory item)
        {
            return Add(item);
        }

        public void NoteCategoryUpdate(NoteCategory item)
        {
            Update(item);
        }

        public void NoteCategoryDelete(NoteCategory item)
        {
            Delete(item);
        }

        public NoteCategory NoteCategoryGetDetails(int id)
        {
            return Get<NoteCategory>(id);
        }

        /// <summary>
        /// Name lookup: NoteCategory/Get?name= followed by the escaped name. An unknown name comes
        /// back as null when the server sends nothing.
        /// </summary>
        public NoteCategory NoteCategoryGetDetails(string name)
        {
            return Get<NoteCategory>(name);
        }

        /// <summary>
        /// The reply has to be a bare JSON boolean. A quoted "true" would make the conversion
        /// throw, which is why DepartmentHasComponents reads text instead, while an empty reply
        /// gives false here.
        /// </summary>
        public bool NoteCategoryIsReferenced(int id)
        {
            string request = $"NoteCategory/IsReferenced/{id}";
            return ExecuteRequest<bool>(HttpMethod.Get, request);
        }

        public Notifications EnumerateNotifications()
        {
            return GetAll<Notifications>();
        }

        public int NotificationAdd(Notification item)
        {
            return Add(item);
        }

        public void NotificationUpdate(Notification item)
        {
            Update(item);
        }

        public void NotificationDelete(Notification item)
        {
            Delete(item);
        }

        public Notification NotificationGetDetails(int id)
        {
            return Get<Notification>(id);
        }

        /// <summary>
        /// The notification type is cast to its number and appended as a path segment, so a type
        /// whose value is 4 requests Notification/GetOfType/4.
        /// </summary>
        public Notification NotificationGetOfType(Notification.NotificationType type)
        {
            string request = $"Notification/GetOfType/{(int)type}";
            return ExecuteRequest<Notification>(HttpMethod.Get, request);
        }

        public PartList EnumerateParts(
            bool retiredOnly, 
            int locationId, 
            int teamId, 
            bool excludeNonCarParts, 
            FindEventArgs.FINDBY findBy,
            string searchText,
            Part.PARTTYPE? oftype,
            int partClassId,
            int maxRows,
            bool excludeZero)
        {
            // Only searchText is escaped. A null oftype is sent as -1 and any other type as its
            // number, and every bool goes out as True or False. For example, retiredOnly false,
            // findBy 0, a null type and maxRows 50 give retired=False, findby=0, parttype=-1 and
            // maxrows=50, and a null searchText still goes out as an empty searchtext= value.
            string request = 
                "Part/GetAll" +
                $"?retired={retiredOnly}" +
                $"&locationid={locationId}" +
                $"&teamid={teamId}" +
                $"&excludenoncar={excludeNonCarParts}" +
                $"&findby={(int)findBy}" +
                $"&searchtext={Encode(searchText)}" +
                $"&parttype={(oftype == null ? -1 : (int)oftype.Value)}" +
                $"&partclassid={partClassId}" +
                $"&maxrows={maxRows}" +
                $"&excludezero={excludeZero}";
            
            return ExecuteRequest<PartList>(HttpMethod.Get, request);
        }

        /// <summary>
        /// A parameterless GET; which parts count as needing synchronization is decided entirely by
        /// the server.
        /// </summary>
        public PartList EnumeratePartsToSynchronize()
        {
            string request = $"Part/GetToSynchronize";
            return ExecuteRequest<PartList>(HttpMethod.Get, request);
        }

        /// <summary>
        /// The template id is a path segment, e.g. Part/GetOnTemplate/8; 0 is sent as is and is not
        /// treated as missing.
        /// </summary>
        public PartList EnumeratePartsOnChassisTemplate(int templateId)
        {
            string request = $"Part/GetOnTemplate/{templateId}";
            return ExecuteRequest<PartList>(HttpMethod.Get, request);
        }

        /// <summary>
        /// teamId goes in the query rather than the path, even though it is the only value, so the
        /// request is Part/GetObsolete?teamid=2 for team 2.
        /// </summary>
        public PartList EnumerateObsoleteParts(int teamId)
        {
            string request =
                $"Part/GetObsolete" +
                $"?teamid={teamId}";

            return ExecuteRequest<PartList>(HttpMethod.Get, request);
        }

        public PartList PartGetDeleted(DateTime sinceDate, string byUser)
        {
            // The date uses the compact eight-digit form with no separators, unlike the dashed
            // form used by most other calls here.
            string request = $"Part/GetDeleted?since={sinceDate:yyyyMMdd}&by={byUser}";
            return ExecuteRequest<PartList>(HttpMethod.Get, request);
        }

        /// <summary>
        /// Retire, Expires, Lifed and Directional share one shape: a bodyless PUT with the part id
        /// and the flag in the query, e.g. Part/Retire?id=12&amp;value=True. Each reply is read as
        /// an int and dropped.
        /// </summary>
        public void PartRetire(int partId, bool value)
        {
            string request = $"Part/Retire?id={partId}&value={value}";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        public void PartExpires(int partId, bool value)
        {
            string request = $"Part/Expires?id={partId}&value={value}";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        public void PartSetLifed(int partId, bool value)
        {
            string request = $"Part/Lifed?id={partId}&value={value}";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        public void PartSetDirectional(int partId, bool value)
        {
            string request = $"Part/Directional?id={partId}&value={value}";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        /// <summary>
        /// The reply must be a JSON boolean; an empty reply gives false, so an empty reply and a
        /// real false cannot be told apart by the caller.
        /// </summary>
        public bool PartIsChassisTemplateParent(int partId)
        {
            string request = $"Part/IsChassisTemplateParent/{partId}";
            return ExecuteRequest<bool>(HttpMethod.Get, request);
        }

        public bool PartIsParent(int partId)
        {
            string request = $"Part/IsParent/{partId}";
            return ExecuteRequest<bool>(HttpMethod.Get, request);
        }

        /// <summary>
        /// The manufacturer part number goes out as the name value and passes through Encode, so a
        /// null number becomes an empty name= value instead of throwing.
        /// </summary>
        public Part PartFindByMfrPartNumber(string mfrpartNumber)
        {
            string request = "Part/GetByManufacturer?" + $"name={Encode(mfrpartNumber)}";
            return ExecuteRequest<Part>(HttpMethod.Get, request);
        }

        /// <summary>
        /// The image name is escaped through Encode, so characters such as &amp; or spaces cannot
        /// break the query, and a null name is sent as an empty value.
        /// </summary>
        public void PartImage(int partId, string imageName)
        {
            string request = $"Part/Image?id={partId}&value={Encode(imageName)}";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        public void PartIcon(int partId, string iconName)
        {
            string request = $"Part/Icon?id={partId}&value={Encode(iconName)}";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        public void PartCatalog(int partId, string catalogName, int catalogPage)
        {
            string request = $"Part/Catalog?id={partId}&name={catalogName}&page={catalogPage}";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        /// <summary>
        /// lifecode goes through Encode, so a null life code is sent empty. When no component
        /// matches and the server replies with nothing or null, the method returns null.
        /// </summary>
        public Component PartFindComponentByLifeCode(int partId, string lifecode)
        {
            string request = $"Part/GetComponentWithLifeCode?partid={partId}&lifecode={Encode(lifecode)}";
            return ExecuteRequest<Component>(HttpMethod.Get, request);
        }

        public bool PartHasBeenUpissued(int partId, string lifecode)
        {
            string request = $"Part/Upissued?partid={partId}&lifecode={Encode(lifecode)}";
            return ExecuteRequest<bool>(HttpMethod.Get, request);
        }

        public ComponentList PartGetAllComponents(int partId)
        {
            string request = $"Part/GetAllComponents/{partId}";
            return ExecuteRequest<ComponentList>(HttpMethod.Get, request);
        }

        /// <summary>
        /// A DELETE with no body and no id; the route alone says what is removed, and the int reply
        /// is dropped.
        /// </summary>
        public void PartDeleteAll()
        {
            string request = $"Part/DeleteAll";
            ExecuteRequest<int>(HttpMethod.Delete, request);
        }

        /// <summary>
        /// Undelete sends the whole part as JSON text in a PUT to a fixed route rather than going
        /// through Update, which would target Part/Update.
        /// </summary>
        public void PartUndelete(Part part)
        {
            string request = $"Part/Undelete";
            ExecuteRequest<int>(HttpMethod.Put, request, JsonConvert.SerializeObject(part));
        }

        public int PartAdd(Part part)
        {
            return Add(part);
        }

        public void PartUpdate(Part part)
        {
            Update(part);
        }

        public void PartDelete(Part part)
        {
            Delete(part);
        }

        public Part PartGetDetails(int id)
        {
            return Get<Part>(id);
        }

        /// <summary>
        /// Uses the string Get overload, so the part number travels as the name value:
        /// Part/Get?name= followed by the escaped number.
        /// </summary>
        public Part PartGetDetails(string partNumber)
        {
            return Get<Part>(partNumber);
        }
        
        public void PartIcon(int partId, byte[] icon)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// PartClassList loses its List suffix, giving PartClass/GetAll with no argument.
        /// </summary>
        public PartClassList EnumeratePartClasses()
        {
            return GetAll<PartClassList>();
        }

        public int PartClassAdd(PartClass partClass)
        {
            return Add(partClass);
        }

        /// <summary>
        /// Returns Update's int to the caller, i.e. the server's reply, or 0 when the reply is
        /// empty.
        /// </summary>
        public int PartClassUpdate(PartClass partClass)
        {
            return Update(partClass);
        }

        public void PartClassDelete(PartClass partClass)
        {
            Delete(partClass);
        }

        public PartClass PartClassGetDetails(int id)
        {
            return Get<PartClass>(id);
        }

        public PartClass PartClassGetDetails(string name)
        {
            return Get<PartClass>(name);
        }

        public void PartClassDeleteAll()
        {
            string request = $"PartClass/DeleteAll";
            ExecuteRequest<int>(HttpMethod.Delete, request);
        }

        public PartList PartClassGetParts(int partClassId)
        {
            string request = $"PartClass/GetParts/{partClassId}";
            return ExecuteRequest<PartList>(HttpMethod.Get, request);
        }

        public ComponentList PartClassGetComponents(int partClassId)
        {
            string request = $"PartClass/GetComponents/{partClassId}";
            return ExecuteRequest<ComponentList>(HttpMethod.Get, request);
        }

        /// <summary>
        /// This two-key lookup goes to PartCalibration/Get with both ids in the query, while the
        /// one-argument PartCalibrationFind below uses the path form PartCalibration/Get/{id} built
        /// by Get&lt;T&gt;.
        /// </summary>
        public PartCalibration PartCalibrationFind(int calibrationId, int partId)
        {
            string request = $"PartCalibration/Get?calibrationid={calibrationId}&partid={partId}";
            return ExecuteRequest<PartCalibration>(HttpMethod.Get, request);
        }

        /// <summary>
        /// PartCalibrations loses its trailing s, so GetAll requests PartCalibration/GetAll.
        /// </summary>
        public PartCalibrations EnumeratePartCalibrations()
        {
            return GetAll<PartCalibrations>();
        }

        public int PartCalibrationAdd(PartCalibration item)
        {
            return Add(item);
        }

        public void PartCalibrationUpdate(PartCalibration item)
        {
            Update(item);
        }

        public void PartCalibrationDelete(PartCalibration item)
        {
            Delete(item);
        }

        public PartCalibration PartCalibrationFind(int id)
        {
            return Get<PartCalibration>(id);
        }

        public int PartCategoryAdd(PartCategory partCategory)
        {
            return Add(partCategory);
        }

        public void PartCategoryUpdate(PartCategory partCategory)
        {
            Update(partCategory);
        }

        public void PartCategoryDelete(PartCategory partCategory)
        {
            Delete(partCategory);
        }

        public PartCategory PartCategoryGet(int id)
        {
            return Get<PartCategory>(id);
        }

        /// <summary>
        /// Relies on the hand mapping for PartCategories in GetAll; renaming that collection type
        /// would skip the mapping and change the route the request is sent to.
        /// </summary>
        public PartCategories PartCategoryEnum()
        {
            return GetAll<PartCategories>();
        }

        public int RaceFormulaAdd(RaceFormula raceFormula)
        {
            return Add(raceFormula);
        }

        public void RaceFormulaUpdate(RaceFormula raceFormula)
        {
            Update(raceFormula);
        }

        public void RaceFormulaDelete(RaceFormula raceFormula)
        {
            Delete(raceFormula);
        }

        public RaceFormula RaceFormulaGet(int id)
        {
            return Get<RaceFormula>(id);
        }

        /// <summary>
        /// RaceFormulas loses its trailing s, so the request is RaceFormula/GetAll.
        /// </summary>
        public RaceFormulas RaceFormulaGetAll()
        {
            return GetAll<RaceFormulas>();
        }

        public SectionList EnumerateSections()
        {
            return GetAll<SectionList>();
        }

        public int SectionAdd(Section section)
        {
            return Add(section);
        }

        public void SectionUpdate(Section section)
        {
            Update(section);
        }

        /// <summary>
        /// Returns the int from the DELETE reply rather than dropping it; an empty reply gives 0.
        /// </summary>
        public int SectionDelete(Section section)
        {
            return Delete(section);
        }

        public Section SectionGetDetails(int id)
        {
            return Get<Section>(id);
        }

        /// <summary>
        /// The section id becomes the path segment, e.g. section 4 gives SubSection/GetAll/4, and
        /// SubSectionList loses its List suffix. A sectionId of 0 is still sent.
        /// </summary>
        public SubSectionList EnumerateSubSections(int sectionId)
        {
            return GetAll<SubSectionList>(sectionId);
        }

        public int SubSectionAdd(SubSection subsection)
        {
            return Add(subsection);
        }

        public void SubSectionUpdate(SubSection subsection)
        {
            Update(subsection);
        }

        public void SubSectionDelete(SubSection subsection)
        {
            Delete(subsection);
        }

        public SubSection SubSectionGetDetails(int id)
        {
            return Get<SubSection>(id);
        }

        /// <summary>
        /// The count is whatever int the server sends back. An empty reply also reads as 0, which
        /// looks the same to a caller as a subsection with no parts.
        /// </summary>
        public int SubSectionPartsCount(int subsectionId)
        {
            string request = $"SubSection/PartCount/{subsectionId}";
            return ExecuteRequest<int>(HttpMethod.Get, request);
        }

        /// <summary>
        /// Returns an id, not a SubSection object. An empty reply gives 0, so a caller cannot tell
        /// an empty reply from a real id of 0.
        /// </summary>
        public int GetFirstSubSection()
        {
            return ExecuteRequest<int>(HttpMethod.Get, $"SubSection/GetFirst");
        }

        public SubSection SubSectionFind(string sectionName, string subsectionName)
        {
            string request = $"SubSection/Get?sectionname={sectionName}&subsectionname={subsectionName}";
            return ExecuteRequest<SubSection>(HttpMethod.Get, request);
        }

        public int SecurityAnswerAdd(SecurityAnswer item)
        {
            throw new NotImplementedException();
        }

        public void SecurityAnswerUpdate(SecurityAnswer item)
        {
            throw new NotImplementedException();
        }

        public void SecurityAnswerDelete(SecurityAnswer item)
        {
            throw new NotImplementedException();
        }

        public void SecurityAnswerDelete(SecurityQuestion question)
        {
            throw new NotImplementedException();
        }

        public SecurityAnswer SecurityAnswerGet(int id)
        {
            throw new NotImplementedException();
        }

        public bool SecurityAnswerIsCorrect(int userId, int questionId, string answer)
        {
            throw new NotImplementedException();
        }

        public SecurityQuestions SecurityQuestionsGetAll()
        {
            throw new NotImplementedException();
        }

        public SecurityQuestions SecurityQuestionsGetSelected(TeamUser teamUser)
        {
            throw new NotImplementedException();
        }

        public int SecurityQuestionAdd(SecurityQuestion question)
        {
            throw new NotImplementedException();
        }

        public void SecurityQuestionUpdate(SecurityQuestion question)
        {
            throw new NotImplementedException();
        }

        public void SecurityQuestionDelete(SecurityQuestion question)
        {
            throw new NotImplementedException();
        }

        public void SecurityQuestionDelete(TeamUser teamUser)
        {
            throw new NotImplementedException();
        }

        public SecurityQuestion SecurityQuestionGet(int id)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// SessionList loses its List suffix, so the request is Session/GetAll.
        /// </summary>
        public SessionList EnumerateSessions()
        {
            return GetAll<SessionList>();
        }

        public int SessionAdd(Session session)
        {
            return Add(session);
        }

        public int SessionUpdate(Session session)
        {
            return Update(session);
        }

        public int SessionDelete(Session session)
        {
            return Delete(session);
        }

        public Session SessionGetDetails(int id)
        {
            return Get<Session>(id);
        }

        public void SessionResetSequencing()
        {
            string request = $"Session/ResetSequencing";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        public DataTable EnumerateSettings()
        {
            // An empty or null reply becomes a new empty table, so callers can enumerate the rows
            // without a null check.
            return ExecuteRequest<DataTable>(HttpMethod.Get, "Setting/GetAll") ?? new DataTable();
        }

        public void SetSetting(int setting, string value)
        {
            // HttpUtility.UrlEncode returns null for null, so a null value is sent as an empty
            // value= parameter.
            var encodedValue = HttpUtility.UrlEncode(value);
            string request = $"Setting/Set?key={setting}&value={encodedValue}";
            // data: 0 makes ExecuteRequest attach the body 0. With data left as null, the PUT
            // would carry no body.
            ExecuteRequest<int>(HttpMethod.Put, request, data: 0);
        }

        public int GetSetting(int setting, out string value)
        {
            // value is null when the reply is empty or null. The return value is always 0,
            // whatever the reply holds.
            value = ExecuteRequest<string>(HttpMethod.Put, $"Setting/Get/{setting}");

            return 0;
        }

        /// <summary>
        /// SpecificationNamesList drops only List, so the trailing s stays and the route is
        /// SpecificationNames/GetAll.
        /// </summary>
        public SpecificationNamesList EnumerateSpecificationNames()
        {
            return GetAll<SpecificationNamesList>();
        }

        public int SpecificationNamesAdd(SpecificationNames specificationName)
        {
            return Add(specificationName);
        }

        public void SpecificationNamesUpdate(SpecificationNames specificationName)
        {
            Update(specificationName);
        }

        public void SpecificationNamesDelete(SpecificationNames specificationName)
        {
            Delete(specificationName);
        }

        /// <summary>
        /// Bodyless PUT with the specification id as the path segment, e.g.
        /// Specification/ClearAllValues/6; the int reply is dropped.
        /// </summary>
        public void SpecificationClearAllValues(int specificationId)
        {
            string request = $"Specification/ClearAllValues/{specificationId}";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        public SpecificationNames SpecificationNamesGetDetails(int id)
        {
            return Get<SpecificationNames>(id);
        }

        /// <summary>
        /// SpecificationValuesList drops only List, so with id 6 the route is
        /// SpecificationValues/GetAll/6.
        /// </summary>
        public SpecificationValuesList EnumerateSpecificationValues(int specificationId)
        {
            return GetAll<SpecificationValuesList>(specificationId);
        }

        public int SpecificationValuesAdd(SpecificationValues specificationValue)
        {
            return Add(specificationValue);
        }

        public int SpecificationValuesUpdate(SpecificationValues specificationValue)
        {
            return Update(specificationValue);
        }

        public int SpecificationValuesDelete(SpecificationValues specificationValue)
        {
            return Delete(specificationValue);
        }

        public SpecificationValues SpecificationValuesGetDetails(int id)
        {
            return Get<SpecificationValues>(id);
        }

        public Teams EnumerateTeams()
        {
            // Team and team-user members make no request. They return empty collections, null or
            // 0, and the void ones do nothing. A caller cannot tell a missing user from an
            // unsupported call.
            return new Teams();
        }

        public int TeamAdd(Team team)
        {
            // Returns 0 as the new id without sending anything.
            return 0;
        }

        /// <summary>
        /// Unlike the other team members, which quietly return defaults or do nothing, this one
        /// throws NotImplementedException, so renaming a team through this provider is reported as
        /// unsupported.
        /// </summary>
        public void TeamUpdate(Team team, string oldName)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The body is empty: deleting a team through this provider sends nothing and raises no
        /// exception.
        /// </summary>
        public void TeamDelete(Team team)
        {
        }

        /// <summary>
        /// Always null with no request, so every lookup by id looks to the caller like a team that
        /// does not exist; the name overload below behaves the same.
        /// </summary>
        public Team TeamGetDetails(int id)
        {
            return null;
        }

        public Team TeamGetDetails(string name)
        {
            return null;
        }

        /// <summary>
        /// Always false without asking the server, so no team ever appears referenced through this
        /// provider.
        /// </summary>
        public bool TeamIsReferenced(int teamId)
        {
            return false;
        }

        public TeamUsers EnumerateTeamUsers(int teamId, bool active, bool inactive)
        {
            return new TeamUsers();
        }

        public int TeamUserAdd(TeamUser teamUser)
        {
            return 0;
        }

        public void TeamUserUpdate(TeamUser teamUser)
        {
        }

        public void TeamUserDelete(TeamUser teamUser)
        {
        }

        public TeamUser TeamUserGet(int id)
        {
            return null;
        }

        public TeamUser TeamUserGet(string username)
        {
            return null;
        }

        public void TeamUserInviteAccept(TeamUser teamUser, string password, List<SecurityAnswer> securityAnswers)
        {
        }

        public void TeamUserInitialiseForgottenPassword(TeamUser teamUser)
        {
        }

        public void TeamUserSetPassword(TeamUser teamUser, string password)
        {
        }

        /// <summary>
        /// Returns null for every logon and password without contacting the server or reading
        /// either argument, so no login can succeed through this member.
        /// </summary>
        public TeamUser TeamUserValidateLogin(string logon, string password)
        {
            return null;
        }

        public void TeamUserInviteSent(TeamUser teamUser)
        {
        }

        /// <summary>
        /// Returns 0 for every id and token without a request; the token is never examined. The
        /// invite-token check below does the same.
        /// </summary>
        public int IsValidForgottenPasswordToken(int teamUserId, string token)
        {
            return 0;
        }

        public int IsValidTeamUserInviteToken(int teamUserId, string token)
        {
            return 0;
        }

        public void TeamUserInitialise2FA(TeamUser teamUser)
        {
        }

        public void TeamUserUpdate2FA(TeamUser teamUser)
        {
        }

        public void TeamUserAnswerSecurityQuestion(TeamUser teamUser, SecurityAnswer securityAnswer)
        {
        }

        public int UiilSubmissionAdd(UiilSubmission uiilSubmission)
        {
            throw new NotImplementedException();
        }

        public void UiilSubmissionUpdate(UiilSubmission uiilSubmission)
        {
            throw new NotImplementedException();
        }

        public UiilSubmission UiilSubmissionGet(int id)
        {
            throw new NotImplementedException();
        }

        public UiilSubmissions UiilSubmissionGetAll(DateTime sinceDate, string ofType)
        {
            throw new NotImplementedException();
        }

        public void UiilSubmissionDelete(UiilSubmission uiilSubmission)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Upissues can only be added and read through this provider; no update or delete member
        /// for them is declared in this class.
        /// </summary>
        public int UpissueAdd(Upissue upissue)
        {
            return Add(upissue);
        }

        public Upissue UpissueGet(int id)
        {
            return Get<Upissue>(id);
        }

        /// <summary>
        /// Upissues loses its trailing s and the original part id becomes the path segment, e.g.
        /// Upissue/GetAll/31.
        /// </summary>
        public Upissues UpissueGetAll(int originalPartId)
        {
            return GetAll<Upissues>(originalPartId);
        }

        public DistributionListMembers DistributionListMembersEnum(int distributionListId)
        {
            // The list id is sent as a query value, not as a path segment.
            string request = $"DistributionList/Members?id={distributionListId}"; 
            return ExecuteRequest<DistributionListMembers>(HttpMethod.Get, request);
        }

        public int DistributionListAdd(DistributionList distributionList)
        {
            return Add(distributionList);
        }

        public void DistributionListDelete(DistributionList distributionList)
        {
            Delete(distributionList);
        }

        public DistributionList DistributionListGet(int id)
        {
            return Get<DistributionList>(id);
        }

        /// <summary>
        /// Name lookup: DistributionList/Get?name= followed by the escaped name; an unknown name
        /// gives null on an empty reply.
        /// </summary>
        public DistributionList DistributionListGet(string name)
        {
            return Get<DistributionList>(name);
        }

        /// <summary>
        /// DistributionLists loses its trailing s, so the route is DistributionList/GetAll.
        /// </summary>
        public DistributionLists DistributionListGetAll()
        {
            return GetAll<DistributionLists>();
        }

        public int DistributionListMemberAdd(DistributionListMember distributionListMember)
        {
            return Add(distributionListMember);
        }

        public void DistributionListMemberDelete(DistributionListMember distributionListMember)
        {
            Delete(distributionListMember);
        }

        public DistributionListMember DistributionListMemberGet(int id)
        {
            return Get<DistributionListMember>(id);
        }

        public void DistributionListUpdate(DistributionList distributionList)
        {
            Update(distributionList);
        }

        /// <summary>
        /// Groups loses its trailing s, giving Group/GetAll with no segment.
        /// </summary>
        public Groups GroupEnumerate()
        {
            return GetAll<Groups>();
        }

        public int GroupAdd(Group item)
        {
            return Add(item);
        }

        public void GroupUpdate(Group item)
        {
            Update(item);
        }

        public void GroupDelete(Group item)
        {
            Delete(item);
        }

        public Group GroupGetDetails(int id)
        {
            return Get<Group>(id);
        }

        public int GroupPersonnelAdd(GroupPersonnel item)
        {
            return Add(item);
        }

        public void GroupPersonnelDelete(GroupPersonnel item)
        {
            Delete(item);
        }

        /// <summary>
        /// Lookup goes to the GroupPerson controller, while GroupPersonnelAdd and
        /// GroupPersonnelDelete go through Add and Delete and so reach GroupPersonnel/Add and
        /// GroupPersonnel/Delete, since ControllerName maps only Person.
        /// </summary>
        public GroupPersonnel GroupPersonnelFind(int groupId, int personnel_id)
        {
            string request = $"GroupPerson/Get?groupid={groupId}&personid={personnel_id}";
            return ExecuteRequest<GroupPersonnel>(HttpMethod.Get, request);
        }

        /// <summary>
        /// Personnel ends in neither List nor s, so GetAll uses the name as it stands:
        /// Personnel/GetAll/{groupId}, e.g. Personnel/GetAll/3.
        /// </summary>
        public Personnel EnumeratePersonnel(int groupId)
        {
            return GetAll<Personnel>(groupId);
        }

        /// <summary>
        /// Through ControllerName the Person type maps to Personnel, so Add posts to Personnel/Add,
        /// and the update, delete and get members below likewise use Personnel routes.
        /// </summary>
        public int PersonAdd(Person person)
        {
            return Add(person);
        }

        public void PersonUpdate(Person person)
        {
            Update(person);
        }

        public void PersonDelete(Person person)
        {
            Delete(person);
        }

        public Person PersonGetDetails(int id)
        {
            return Get<Person>(id);
        }

        /// <summary>
        /// Name lookup becomes Personnel/Get?name= followed by the escaped name, because the string
        /// Get also goes through ControllerName.
        /// </summary>
        public Person PersonGetDetails(string name)
        {
            return Get<Person>(name);
        }

        public Groups PersonGetGroups(int personId)
        {
            string request = $"Personnel/GetGroups/{personId}";
            return ExecuteRequest<Groups>(HttpMethod.Get, request);
        }

        /// <summary>
        /// Both ids ride in the query of a GET. The reply must be a JSON boolean, and an empty
        /// reply gives false.
        /// </summary>
        public bool PersonIsInGroup(int personId, int groupId)
        {
            string request = $"Personnel/IsInGroup?personid={personId}&groupid={groupId}";
            return ExecuteRequest<bool>(HttpMethod.Get, request);
        }

        public bool PersonIsInSameGroup(int person1Id, int person2Id)
        {
            string request = $"Personnel/IsInSameGroup?person1id={person1Id}&person2id={person2Id}";
            return ExecuteRequest<bool>(HttpMethod.Get, request);
        }

        public void UserSetPassword(User user, string password)
        {
            // The password is escaped so characters such as & or + survive the query string
            // unchanged.
            string request = $"User/SetPassword?userid={user.Id}&password={Encode(password)}";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        /// <summary>
        /// Same shape as the Department overload of SetLoggedIn, but on the User controller: a
        /// bodyless PUT to User/SetLoggedIn/{id}, with only user.Id read.
        /// </summary>
        public void SetLoggedIn(User user)
        {
            string request = $"User/SetLoggedIn/{user.Id}";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        public void ResetAllPasswordExpirations()
        {
            string request = $"User/ResetAllPasswordExpirations";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        public bool UserCheckPassword(User user, string password, bool isEncrypted = false)
        {
            // Same escaping as UserSetPassword. encrypted tells the server which form of password
            // is being sent.
            string request = $"User/CheckPassword?userid={user.Id}&password={Encode(password)}&encrypted={isEncrypted}";
            return ExecuteRequest<bool>(HttpMethod.Get, request);
        }

        /// <summary>
        /// Users loses its trailing s, so the route is User/GetAll/{departmentId}; 0 is still sent
        /// as /0.
        /// </summary>
        public Users EnumerateUsers(int departmentId)
        {
            return GetAll<Users>(departmentId);
        }

        public Users EnumerateUsersRetired()
        {
            throw new NotImplementedException();
        }

        public Users EnumerateLoginUsers()
        {
            throw new NotImplementedException();
        }

        public int UserAdd(User item)
        {
            return Add(item);
        }

        /// <summary>
        /// The login is sent as the name value on User/Get, e.g. User/Get?name=jsmith for the login
        /// jsmith.
        /// </summary>
        public User UserGetDetails(string login)
        {
            return Get<User>(login);
        }

        public User UserGetDetails(int id)
        {
            return Get<User>(id);
        }

        public void UserUpdate(User user)
        {
            Update(user);
        }

        public void UserDelete(User user)
        {
            Delete(user);
        }

        public UserPermissions UserPermissionGetAll(int userId, UserPermission.UserPermissionType permissionType)
        {
            // permissionType is interpolated without a cast, so the enum member's name is sent,
            // not its number.
            string request = $"userpermission/getall?userId={userId}&permissionType={permissionType}";
            return ExecuteRequest<UserPermissions>(HttpMethod.Get, request);
        }

        public int UserPermissionAdd(UserPermission item)
        {
            return Add(item);
        }

        public void UserPermissionDelete(UserPermission item)
        {
            Delete(item);
        }

        /// <summary>
        /// Both the id and the deleted flag go in the query, e.g.
        /// Component/Get?id=9&amp;deleted=False; an empty reply gives null.
        /// </summary>
        public Component ComponentGetDetails(int componentid, bool deleted)
        {
            string request = $"Component/Get?id={componentid}&deleted={deleted}";
            return ExecuteRequest<Component>(HttpMethod.Get, request);
        }

        public ComponentList GetComponents(
            int partId,
            int parentComponentId,
            int locationId,
            string issueNumber,
            string batchNumber,
            int teamId,
            bool excludeNonTeam,
            bool excludeChassis,
            int holdingAreaLocationId)
        {
            // issueNumber and batchNumber must not be null, because Uri.EscapeDataString throws
            // ArgumentNullException on null, unlike Encode.
            string request = $"Component/GetAll" +
                $"?partid={partId}" +
                $"&parentid={parentComponentId}" +
                $"&locationid={locationId}" +
                $"&issue={Uri.EscapeDataString(issueNumber)}" +
                $"&batch={Uri.EscapeDataString(batchNumber)}" +
                $"&teamid={teamId}" +
                $"&excludenonteam={excludeNonTeam}" +
                $"&excludechassis={excludeChassis}" +
                $"&holdingid={holdingAreaLocationId}";

            return ExecuteRequest<ComponentList>(HttpMethod.Get, request);
        }

        public ComponentList GetDescendantComponents(IList<int> rootComponentIds)
        {
            // A null or empty id list returns an empty list without a request.
            if (rootComponentIds == null || rootComponentIds.Count == 0)
            {
                return new ComponentList();
            }

            // The ids travel in a POST body, so a long list never lengthens the URL. The array is
            // serialized twice, as described in ExecuteRequest.
            return ExecuteRequest<ComponentList>(HttpMethod.Post, "Component/GetDescendants", JsonConvert.SerializeObject(rootComponentIds));
        }

        public ComponentList GetPartComponents(
            int partId,
            int partclassId,
            bool parentPathRequired,
            List<int> holdingAreaIds)
        {
            // holdingAreaIds is joined with pipes, e.g. [2,5] gives holdingids=2|5, and an empty
            // list sends holdingids= with nothing after it. The route is the same Component/GetAll
            // as GetComponents, but with a different set of query names.
            string request = $"Component/GetAll" +
                $"?partid={partId}" +
                $"&partclassid={partclassId}" +
                $"&includeparentpath={parentPathRequired}" +
                $"&holdingids={string.Join("|", holdingAreaIds)}";

            return ExecuteRequest<ComponentList>(HttpMethod.Get, request);
        }

        public DataTable GetComponentsExtended(
            int partId,
            int parentComponentId,
            int locationId,
            bool excludeChassis,
            List<string> displayColumns)
        {
            // Column names are joined with a pipe, e.g. ["Serial","Status"] gives Serial|Status. A
            // name holding a pipe would split into two columns, and a null list throws in
            // string.Join.
            string request = $"Component/GetAllExtended" +
                $"?partid={partId}" +
                $"&parentid={parentComponentId}" +
                $"&locationid={locationId}" +
                $"&excludechassis={excludeChassis}" +
                $"&displayColumns={string.Join("|", displayColumns)}";

            var componentAttributes = ExecuteRequest<List<ComponentAttribute>>(HttpMethod.Get, request);

            // The result has one row per attribute, in long form. A component with two fields
            // gives two rows that share its ComponentId, e.g. (7, Serial, A1) and (7, Status, OK).
            var dataTable = new DataTable();
            dataTable.Columns.Add("ComponentId", typeof(int));
            dataTable.Columns.Add("Field", typeof(string));
            dataTable.Columns.Add("Value", typeof(string));

            foreach (var attribute in componentAttributes)
            {
                dataTable.Rows.Add(attribute.ComponentId, attribute.Field, attribute.Value);
            }

            return dataTable;
        }

        public (DateTime firstUsed, string location) ComponentGetFirstUsed(Component component)
        {
            string request = $"Component/GetFirstUsed?id={component.Id}";
            var firstUsed = ExecuteRequest<FirstUsed>(HttpMethod.Get, request);
            // Only the date and name of the first use are returned. Any other field in the reply
            // is dropped.
            return (firstUsed.OnDate, firstUsed.OnName);
        }

        /// <summary>
        /// Takes the same four filters, with the same query names, as
        /// GetAllExtensionValuesForComponents below; only the action and the reply type differ.
        /// </summary>
        public CheckValues GetAllCheckValuesForComponents(
            int partId, 
            int parentComponentId, 
            int locationId, 
            bool excludeChassis)
        {
            string request = $"Component/GetCheckValuesForComponents" +
                $"?partid={partId}" +
                $"&parentid={parentComponentId}" +
                $"&locationid={locationId}" +
                $"&excludechassis={excludeChassis}";

            return ExecuteRequest<CheckValues>(HttpMethod.Get, request);
        }

        /// <summary>
        /// An empty reply returns null rather than an empty table, so callers must check for null,
        /// unlike EnumerateSettings, which substitutes a new table.
        /// </summary>
        public DataTable GetAllExtensionValuesForComponents(
            int partId, 
            int parentComponentId, 
            int locationId, 
            bool excludeChassis)
        {
            string request = $"Component/GetExtensionValuesForComponents" +
                $"?partid={partId}" +
                $"&parentid={parentComponentId}" +
                $"&locationid={locationId}" +
                $"&excludechassis={excludeChassis}";

            return ExecuteRequest<DataTable>(HttpMethod.Get, request);
        }

        /// <summary>
        /// The reply must be a JSON object whose property names are component ids; Json.NET reads
        /// those names as int keys. Because DateParseHandling.None keeps the dates as text while
        /// parsing, they are turned into DateTime only during ToObject.
        /// </summary>
        public Dictionary<int, DateTime> GetUiilComponentsFirstUsedDate()
        {
            string request = $"Component/GetUiilFirstUsedDate";
            return ExecuteRequest<Dictionary<int, DateTime>>(HttpMethod.Get, request);
        }

        public ComponentList FindComponents(
            string searchText, 
            string lifeCode, 
            bool includeHolding, 
            ComponentList.MatchOn matchOn)
        {
            string request = $"Component/Find" +
                $"?searchstr={Uri.EscapeDataString(searchText)}" +
                $"&lifecode={lifeCode}" +
                $"&includeholding={includeHolding}" +
                $"&matchon={(int)matchOn}";

            return ExecuteRequest<ComponentList>(HttpMethod.Get, request);
        }

        public (ComponentList, ComponentExtensionValues, CheckValues, DataTable) EnumerateComponentsForLife(
            List<int> locationIds,
            bool includeHoldingAll,
            int teamId,
            bool includeNotTeamOwned,
            string partclasses,
            List<int> forPartIds,
            string forPartNumber,
            int hasCheckId,
            int status,
            int expirydays,
            int historyMonths,
            DateTime changedSinceDate,
            List<string> columns,
            string check1,
            string check2)
        {
            // A null location list is sent as an empty locations value. forPartIds and columns
            // have no such guard, and a null in either throws in string.Join.
            var locationString = locationIds == null ? string.Empty : string.Join("|", locationIds);
            // Lists are sent pipe-separated, e.g. part ids [3,7] become parts=3|7. forPartNumber,
            // partclasses and the check names are added without encoding.
            string request = $"Component/EnumerateForLife?locations={locationString}&includeholding={includeHoldingAll}" +
                $"&teamid={teamId}&includenonteam={includeNotTeamOwned}" +
                $"&partclasses={partclasses}" +
                $"&parts={string.Join("|", forPartIds)}" +
                "&partnumber=" + forPartNumber + $"&checkid={hasCheckId} " +
                $"&status={status}&expirydays={expirydays}&historymonths={historyMonths}&changedsincedate={changedSinceDate:yyyy-MM-dd}" +
                $"&columns={string.Join("|", columns)}" +
                $"&check1={check1}&check2={check2}";

            var tables = ExecuteRequest<ExtensionTables>(HttpMethod.Get, request);

            // The tuple keeps the reply's order: components, extension values, check values, then
            // the extra table.
            return (tables.Components, tables.ComponentExtensionValues, tables.CheckValues, tables.EXTable);
        }

        public ComponentList EnumerateComponentsDetached(int departmentId)
        {
            throw new NotImplementedException("Enumerating detached components is not supported by the Web API.");
        }

        /// <summary>
        /// Location id as a path segment, e.g. Component/Count/5; the count is read as an int and
        /// an empty reply gives 0.
        /// </summary>
        public int ComponentCount(int locationId)
        {
            string request = $"Component/Count/{locationId}";

            return ExecuteRequest<int>(HttpMethod.Get, request);
        }

        /// <summary>
        /// subSectionIds is joined with pipes, e.g. [10,11] gives subsections=10|11; an empty list
        /// sends subsections= with no ids.
        /// </summary>
        public ComponentList EnumerateComponentsOnChassis(int locationId, List<int> subSectionIds)
        {
            string request = $"Component/GetOnChassis" +
                $"?locationid={locationId}" +
                $"&subsections={string.Join("|", subSectionIds)}";

            return ExecuteRequest<ComponentList>(HttpMethod.Get, request);
        }

        public ComponentList EnumerateCalibrationComponentsOnChassis(int locationId)
        {
            string request = $"Component/GetCalibrationOnChassis/{locationId}";
            return ExecuteRequest<ComponentList>(HttpMethod.Get, request);
        }

        public ComponentList EnumerateComponentsAvailable(int partid)
        {
            string request = $"Component/GetAvailable/{partid}";
            return ExecuteRequest<ComponentList>(HttpMethod.Get, request);
        }

        /// <summary>
        /// Looks up by chassis history id, not by location, so the value passed in is the id of one
        /// history record.
        /// </summary>
        public ComponentList EnumerateComponentsOnChassisAndSession(int chassisHistoryId)
        {
            string request = $"Component/GetByChassisHistory/{chassisHistoryId}";
            return ExecuteRequest<ComponentList>(HttpMethod.Get, request);
        }

        /// <summary>
        /// Both bounds go in dashed year-month-day form, with their time parts dropped. An empty
        /// reply returns null, as with the other DataTable calls except EnumerateSettings.
        /// </summary>
        public DataTable ComponentEnumerateSessionsToAdd(int locationId, int componentId, DateTime sinceDate, DateTime beforeDate)
        {
            string request = $"Component/EnumerateSessionsToAdd?locationid={locationId}&componentid={componentId}" +
                $"&since={sinceDate:yyyy-MM-dd}&before={beforeDate:yyyy-MM-dd}";
            
            return ExecuteRequest<DataTable>(HttpMethod.Get, request);
        }

        public DataTable ComponentEnumerateSessionsToRemove(int componentId, DateTime sinceDate, DateTime beforeDate)
        {
            string request = $"Component/EnumerateSessionsToRemove?componentid={componentId}" +
                $"&since={sinceDate:yyyy-MM-dd}&before={beforeDate:yyyy-MM-dd}";

            return ExecuteRequest<DataTable>(HttpMethod.Get, request);
        }

        public int ComponentAdd(Component component)
        {
            return Add(component);
        }

        public void ComponentUpdate(Component component)
        {
            Update(component);
        }

        public ComponentList EnumerateComponentsDeleted(int partId, DateTime sinceDate, string byUser)
        {
            // Compact eight-digit date, the same form as PartGetDeleted.
            string request = $"Component/GetDeleted?partid={partId}&since={sinceDate:yyyyMMdd}&by={byUser}";
            return ExecuteRequest<ComponentList>(HttpMethod.Get, request);
        }

        public FailedComponents GetFailedComponents(int componentId, int? statusId, bool activeOnly)
        {
            // The path already starts a query with active=, so the optional status is added with
            // &.
            string request = $"components/{componentId}/failed?active={activeOnly}";
            if (statusId != null)
            {
                request += $"&statusid={statusId.Value}";
            }

            return ExecuteRequest<FailedComponents>(HttpMethod.Get, request);
        }

        public FailedComponents GetFailedParts(int partId, int? statusId)
        {
            string request = $"parts/{partId}/failed";
            if (statusId != null)
            {
                // This path has no query yet, so the optional status starts one with ?. Example:
                // parts/12/failed?statusid=3.
                request += $"?statusid={statusId.Value}";
            }

            return ExecuteRequest<FailedComponents>(HttpMethod.Get, request);
        }
        
        /// <summary>
        /// The destination location and parent ride in the query while the component travels in the
        /// PUT body as JSON text, which ExecuteRequest serializes a second time into a string
        /// literal.
        /// </summary>
        public void ComponentMove(Component component, int toLocationId, int toParentComponentId)
        {
            string request = $"Component/Move?locationid={toLocationId}&parentid={toParentComponentId}";

            ExecuteRequest<int>(HttpMethod.Put, request, JsonConvert.SerializeObject(component));
        }

        public void ComponentResetLastUsed(int componentId)
        {
            string request = $"Component/ResetLastUsed/{componentId}";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        /// <summary>
        /// UpdateFull, Undelete and UpdateLife each PUT the whole component to their own fixed
        /// routes rather than calling Update, which would send it to Component/Update.
        /// </summary>
        public void ComponentUpdateFull(Component component)
        {
            string request = $"Component/UpdateFull";
            ExecuteRequest<int>(HttpMethod.Put, request, JsonConvert.SerializeObject(component));
        }

        public void ComponentUndelete(Component component)
        {
            string request = $"Component/Undelete";
            ExecuteRequest<int>(HttpMethod.Put, request, JsonConvert.SerializeObject(component));
        }

        /// <summary>
        /// lifeCode goes straight into Uri.EscapeDataString, so a null life code throws
        /// ArgumentNullException while the request string is built, before anything is sent.
        /// </summary>
        public void ComponentUpdateLifeCode(
            int componentId, 
            string lifeCode)
        {
            string request = $"Component/UpdateLifecode?componentid={componentId}&lifecode={Uri.EscapeDataString(lifeCode)}";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        public void ComponentUpdateAccident(
            int componentId, 
            bool accident)
        {
            string request = $"Component/UpdateAccident?componentid={componentId}&value={accident}";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        public void ComponentUpdateStarts(
            int componentId, 
            int starts)
        {
            string request = $"Component/UpdateStarts?componentid={componentId}&value={starts}";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        public void ComponentUpdateStatus(
            int componentId, 
            int status, 
            string note, 
            bool all)
        {
            string request = $"Component/UpdateStatus?componentid={componentId}&status={status}&note={note}&all={all}";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        /// <summary>
        /// Both dates go out in dashed year-month-day form, so any time of day on informed or
        /// scrapped is dropped before the server sees it.
        /// </summary>
        public void ComponentUpdateTD017(
            int componentId, 
            DateTime informed, 
            DateTime scrapped)
        {
            string request = $"Component/UpdateTD017?componentid={componentId}&informed={informed:yyyy-MM-dd}&scrapped={scrapped:yyyy-MM-dd}";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        /// <summary>
        /// This overload and the one below share the Component/SetTeam action; this one sends a
        /// component id with an all flag, the other a location id, so they differ only in which
        /// query values are present.
        /// </summary>
        public void ComponentSetTeam(
            int componentId, 
            int teamId,
            bool updateAll)
        {
            string request = $"Component/SetTeam?componentid={componentId}&teamid={teamId}&all={updateAll}";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        public void ComponentSetTeam(int locationId, int teamId)
        {
            string request = $"Component/SetTeam?locationid={locationId}&teamid={teamId}";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        public void ComponentSetDirection(
            int componentId, 
            Component.Direction currentDirection)
        {
            // The direction is sent as its enum member name.
            string request = $"Component/SetDirectional?componentid={componentId}&direction={currentDirection}";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        public void ComponentUpdateLife(Component component)
        {
            string request = $"Component/UpdateLife";
            ExecuteRequest<int>(HttpMethod.Put, request, JsonConvert.SerializeObject(component));
        }

        public void ComponentDelete(Component component)
        {
            Delete(component);
        }

        /// <summary>
        /// Both part number and life code go through Uri.EscapeDataString directly, so neither may
        /// be null. GetByManufacturer further down has the same rule.
        /// </summary>
        public Component ComponentFind(string partnumber, string lifeCode)
        {
            string request = $"Component/GetComponentWithLifeCode?partno={Uri.EscapeDataString(partnumber)}&lifecode={Uri.EscapeDataString(lifeCode)}";
            return ExecuteRequest<Component>(HttpMethod.Get, request);
        }

        public Component GetSundry(int partId, int locationId)
        {
            string request = $"Component/GetSundry?partid={partId}&locationid={locationId}";
            return ExecuteRequest<Component>(HttpMethod.Get, request);
        }

        public Component ComponentFindByMfrPartNumber(string partnumber, string lifeCode)
        {
            string request = $"Component/GetByManufacturer?partno={Uri.EscapeDataString(partnumber)}&lifecode={Uri.EscapeDataString(lifeCode)}";
            return ExecuteRequest<Component>(HttpMethod.Get, request);
        }
        
        /// <summary>
        /// A null barcode makes Uri.EscapeDataString throw ArgumentNullException before the request
        /// is built.
        /// </summary>
        public Component ComponentFindByBarcode(
            string barcode)
        {
            string request = $"Component/GetByBarcode?barcode={Uri.EscapeDataString(barcode)}";
            return ExecuteRequest<Component>(HttpMethod.Get, request);
        }

        public Component ComponentFindNotDetached(int partId, string lifeCode)
        {
            throw new NotImplementedException("Finding non-detached components is not supported by the Web API.");
        }

        /// <summary>
        /// The reply is read as a Component and thrown away; the move of the children happens only
        /// on the server.
        /// </summary>
        public void ComponentReparentChildren(
            int componentId, 
            int parentIdToSet)
        {
            string request = $"Component/Reparent?componentid={componentId}&parentid={parentIdToSet}";
            ExecuteRequest<Component>(HttpMethod.Put, request);
        }

        /// <summary>
        /// Written out by hand, but it is the same CheckValue/Get/{id} route that
        /// Get&lt;CheckValue&gt; builds for CheckValuesDetails.
        /// </summary>
        public CheckValue CheckValueFind(int id)
        {
            string request = $"CheckValue/Get/{id}";
            return ExecuteRequest<CheckValue>(HttpMethod.Get, request);
        }
        
        public CheckValue ComponentCheckValue(int componentId, string checkName)
        {
            string request = $"CheckValue/Get?componentid={componentId}&checkname={checkName}";
            return ExecuteRequest<CheckValue>(HttpMethod.Get, request);
        }

        public Note ComponentGetlastNote(int componentId)
        {
            string request = $"Component/LastNote/{componentId}";
            return ExecuteRequest<Note>(HttpMethod.Get, request);
        }

        public string ComponentPreviousLocation(int componentId, DateTime? sinceDate)
        {
            // A null start date is replaced by a fixed early date, so the server always receives a
            // since value.
            sinceDate ??= new DateTime(2010, 1, 1);
            string request = $"Component/PreviousLocation?componentid={componentId}&since={sinceDate:yyyy-MM-dd}";
            return ExecuteRequest<string>(HttpMethod.Get, request);
        }

        public void ComponentDetach(Component component, int detachedDepartmentId)
        {
            throw new NotImplementedException("Detaching components is not supported by the Web API.");
        }

        public ComponentList EnumerateComponentsToSynchronize()
        {
            string request = $"Component/ToSynchronize";
            return ExecuteRequest<ComponentList>(HttpMethod.Get, request);
        }

        /// <summary>
        /// chassisToInclude is joined with pipes and year is sent as a plain number, e.g.
        /// chassisonly=True&amp;include=4|6&amp;year=3.
        /// </summary>
        public ComponentList EnumerateComponentsUIIL(
            bool chassisOnly,
            List<int> chassisToInclude,
            int year)
        {
            string request = $"Component/UIIL?chassisonly={chassisOnly}&include={string.Join("|", chassisToInclude)}&year={year}";
            return ExecuteRequest<ComponentList>(HttpMethod.Get, request);
        }

        public (ComponentList, ComponentList) EnumerateComponentsUIIL()
        {
            throw new NotImplementedException("The combined UIIL enumeration is not supported by the Web API.");
        }
        
        public void ComponentSetUiiled(
            int componentId, 
            string uiilDescription)
        {
            throw new NotImplementedException("Setting the UIIL description is not supported by the Web API.");
        }

        /// <summary>
        /// The flag is the path segment itself, so the route is Component/MarkAddedToUIIL/True or
        /// /False.
        /// </summary>
        public void ComponentsMarkAddedToUIIL(bool all)
        {
            string request = $"Component/MarkAddedToUIIL/{all}";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }
        
        /// <summary>
        /// The defaults of 0 and false are still sent, so the server always receives teamid and
        /// excludenonteam, e.g.
        /// PartClass/GetComponents?partclassid=7&amp;teamid=0&amp;excludenonteam=False.
        /// </summary>
        public ComponentList EnumerateComponentsForPartClass(
            int partclassId, 
            int forTeamId = 0, 
            bool excludeNonTeam = false)
        {
            string request = $"PartClass/GetComponents?partclassid={partclassId}&teamid={forTeamId}&excludenonteam={excludeNonTeam}";
            return ExecuteRequest<ComponentList>(HttpMethod.Get, request);
        }

        /// <summary>
        /// The part type is cast to its number for the path, so a type whose value is 1 requests
        /// Component/GetByType/1.
        /// </summary>
        public ComponentList EnumerateComponents(Part.PARTTYPE parttype)
        {
            string request = $"Component/GetByType/{(int)parttype}";
            return ExecuteRequest<ComponentList>(HttpMethod.Get, request);
        }

        public ComponentList EnumerateComponentsByService(int servicelevel)
        {
            string request = $"Component/GetByService/{servicelevel}";
            return ExecuteRequest<ComponentList>(HttpMethod.Get, request);
        }

        public ComponentList EnumerateComponentsByLife(int lifelevel)
        {
            string request = $"Component/GetByLife/{lifelevel}";
            return ExecuteRequest<ComponentList>(HttpMethod.Get, request);
        }

        public ComponentList ComponentEnumerateInSessions(List<int> sessionIds)
        {
            // Ids are joined with a pipe, e.g. [1,2] gives 1|2. A null list throws in string.Join.
            var paramFormed = string.Join("|", sessionIds);
            var request = $"Component/GetInSessions?sessions={paramFormed}";
            return ExecuteRequest<ComponentList>(HttpMethod.Get, request);
        }

        public void ComponentSetNoteToAcknowledge(
            int componentid, 
            bool toacknowledge)
        {
            string request = $"Component/SetNoteToAcknowledge?componentid={componentid}&set={toacknowledge}";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        /// <summary>
        /// The split and int.Parse run after ExecuteRequest has returned, so a piece that is not a
        /// number throws FormatException directly to the caller rather than an
        /// HttpRequestException.
        /// </summary>
        public List<int> GetUpdatedComponents(DateTime sinceDate)
        {
            string request = $"Component/GetUpdated?since={sinceDate:yyyy-MM-dd}";
            // The reply is a pipe-separated id list, e.g. "4|9|12" gives [4, 9, 12]; an empty reply
            // gives an empty list.
            return (ExecuteRequest<string>(HttpMethod.Get, request) ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
        }

        public DateTime? ComponentGetFirstUseDate(int componentId, Part.PARTTYPE parttype)
        {
            string request = $"Component/GetFirstUsed?componentid={componentId}&parttype={(int)parttype}";
            var value = ExecuteRequest<string>(HttpMethod.Get, request);
            // Null is returned both for an empty reply and for text that DateTime.TryParse, under
            // the current culture, cannot read.
            if (string.IsNullOrEmpty(value) || !DateTime.TryParse(value, out DateTime result))
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// A null singleUse or directional interpolates as empty text, so the server gets an empty
        /// value, e.g. singleuse=&amp;directional=True when only directional is given.
        /// </summary>
        public ComponentList ComponentGetAllChildren(
            int ofComponentId, 
            bool? singleUse, 
            bool? directional)
        {
            string request = $"Component/GetAllChildren?componentid={ofComponentId}&singleuse={singleUse}&directional={directional}";
            return ExecuteRequest<ComponentList>(HttpMethod.Get, request);
        }

        /// <summary>
        /// The distance is read as a double; an empty reply gives 0, the same as a component that
        /// has run no distance.
        /// </summary>
        public double ComponentDistanceRunAtDate(int componentid, DateTime date)
        {
            string request = $"Component/DistanceRunAtDate?componentid={componentid}&date={date:yyyy-MM-dd}";

            return ExecuteRequest<double>(HttpMethod.Get, request);
        }

        public void ComponentAddMiles(
            int componentId,
            float distance,
            int cycles,
            int starts,
            float factorValue,
            int duration_minutes)
        {
            string request = $"Component/AddMiles?componentid={componentId}&distance={distance}&cycles={cycles}&starts={starts}" +
                $"&factorvalue={factorValue}&duration={duration_minutes}";

            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        public List<int> ComponentGetWithLifingIssues(int componentId, int margin, float delta)
        {
            string request = $"Component/GetWithLifingIssues?componentid={componentId}&margin={margin}&delta={delta}";
            return ExecuteRequest<List<int>>(HttpMethod.Get, request);
        }

        /// <summary>
        /// Both dates go out in dashed form. The reply must be a JSON array of records, and an
        /// empty reply returns null rather than an empty list.
        /// </summary>
        public List<ComponentAllocationRecord> ComponentGetAllocations(
            int componentId, 
            DateTime sinceDate, 
            DateTime endDate)
        {
            string request = $"Component/GetAllocations?componentid={componentId}&since={sinceDate:yyyy-MM-dd}&end={endDate:yyyy-MM-dd}";
            return ExecuteRequest<List<ComponentAllocationRecord>>(HttpMethod.Get, request);
        }

        public ChassisHistory ComponentGetLastDirectionChange(int componentId)
        {
            string request = $"Component/GetLastDirectionChange?componentid={componentId}";
            return ExecuteRequest<ChassisHistory>(HttpMethod.Get, request);
        }

        /// <summary>
        /// ComponentExtensionList loses its List suffix, so the route is ComponentExtension/GetAll.
        /// </summary>
        public ComponentExtensionList EnumerateComponentExtensions()
        {
            return GetAll<ComponentExtensionList>();
        }

        public int ComponentExtensionAdd(ComponentExtension componentExtension)
        {
            return Add(componentExtension);
        }

        public void ComponentExtensionUpdate(ComponentExtension componentExtension)
        {
            Update(componentExtension);
        }

        public void ComponentExtensionDelete(ComponentExtension componentExtension)
        {
            Delete(componentExtension);
        }

        /// <summary>
        /// Returns the server's count of uses; an empty reply gives 0, which a caller would read as
        /// not in use.
        /// </summary>
        public int ComponentExtensionInUse(int id)
        {
            string request = $"ComponentExtension/InUse/{id}";
            return ExecuteRequest<int>(HttpMethod.Get, request);
        }

        public ComponentExtensionValue ComponentExtensionGetValue(int componentExtensionId, int componentId)
        {
            string request = $"ComponentExtension/GetValue?id={componentExtensionId}&componentid={componentId}";
            return ExecuteRequest<ComponentExtensionValue>(HttpMethod.Get, request);
        }

        public ComponentExtension GetComponentExtension(int id)
        {
            return Get<ComponentExtension>(id);
        }

        public ComponentExtension GetComponentExtension(string name)
        {
            return Get<ComponentExtension>(name);
        }

        public void ComponentExtensionSetValue(
            int componentId, 
            string valueName, 
            string newValue)
        {
            string request = $"ComponentExtension/SetValue?componentid={componentId}&valuename={valueName}&newvalue={newValue}";
            ExecuteRequest<int>(HttpMethod.Get, request);
        }

        public DataTable EnumerateComponentExtensionValues(int componentId)
        {
            // The route comes from the DataTable type name through GetAll's naming rule, with the
            // component id as a path segment.
            return GetAll<DataTable>(componentId);
        }

        public int ComponentExtensionValueAdd(ComponentExtensionValue extensionValue)
        {
            return Add(extensionValue);
        }

        public void ComponentExtensionValueUpdate(ComponentExtensionValue extensionValue)
        {
            Update(extensionValue);
        }

        public void ComponentExtensionValueDelete(ComponentExtensionValue extensionValue)
        {
            Delete(extensionValue);
        }

        public ComponentExtensionValue GetComponentExtensionValue(int id)
        {
            return Get<ComponentExtensionValue>(id);
        }

        /// <summary>
        /// The three history enumerations here differ only in the action name and in which id fills
        /// the path segment.
        /// </summary>
        public ComponentHistoryList ComponentHistoryEnumerateForComponent(int componentId)
        {
            string request = $"ComponentHistory/GetAllForComponent/{componentId}";
            return ExecuteRequest<ComponentHistoryList>(HttpMethod.Get, request);
        }

        public ComponentHistoryList ComponentHistoryEnumerateForChassisHistory(int chassisHistoryId)
        {
            string request = $"ComponentHistory/GetAllForChassisHistory/{chassisHistoryId}";
            return ExecuteRequest<ComponentHistoryList>(HttpMethod.Get, request);
        }

        public ComponentHistoryList ComponentHistoryEnumerateForPart(int partId)
        {
            string request = $"ComponentHistory/GetAllForPart/{partId}";
            return ExecuteRequest<ComponentHistoryList>(HttpMethod.Get, request);
        }

        public int ComponentHistoryAdd(ComponentHistory componentHistory)
        {
            return Add(componentHistory);
        }

        public ComponentHistory ComponentHistoryFind(int componentHistoryId)
        {
            return Get<ComponentHistory>(componentHistoryId);
        }

        /// <summary>
        /// Both ids go in the query rather than the path; an empty reply gives null when the
        /// component has no history for that session.
        /// </summary>
        public ComponentHistory ComponentHistoryFindSession(int componentId, int chassisHistoryId)
        {
            string request = $"ComponentHistory/GetSession?componentid={componentId}&chassishistoryid={chassisHistoryId}";
            return ExecuteRequest<ComponentHistory>(HttpMethod.Get, request);
        }

        public ComponentHistory ComponentHistoryFindLastSession(int componentId)
        {
            string request = $"ComponentHistory/GetLastSession/{componentId}";
            return ExecuteRequest<ComponentHistory>(HttpMethod.Get, request);
        }

        public void ComponentHistoryDelete(ComponentHistory componentHistory)
        {
            Delete(componentHistory);
        }

        /// <summary>
        /// ComponentStatusList loses its List suffix, giving ComponentStatus/GetAll.
        /// </summary>
        public ComponentStatusList ComponentStatusEnumerate()
        {
            return GetAll<ComponentStatusList>();
        }

        public int ComponentStatusAdd(ComponentStatus componentStatus)
        {
            return Add(componentStatus);
        }

        public void ComponentStatusUpdate(ComponentStatus componentStatus)
        {
            Update(componentStatus);
        }

        public void ComponentStatusDelete(ComponentStatus componentStatus)
        {
            Delete(componentStatus);
        }

        public ComponentStatus ComponentStatusFind(int id)
        {
            return Get<ComponentStatus>(id);
        }

        /// <summary>
        /// Name lookup: ComponentStatus/Get?name= followed by the escaped name.
        /// </summary>
        public ComponentStatus ComponentStatusFind(string name)
        {
            return Get<ComponentStatus>(name);
        }

        /// <summary>
        /// ServiceSheetList loses its List suffix and the part id becomes the path segment, e.g.
        /// ServiceSheet/GetAll/14.
        /// </summary>
        public ServiceSheetList ServiceSheetEnumerate(int partId)
        {
            return GetAll<ServiceSheetList>(partId);
        }

        public int ServiceSheetAdd(ServiceSheet item)
        {
            return Add(item);
        }

        public void ServiceSheetUpdate(ServiceSheet item)
        {
            Update(item);
        }

        public void ServiceSheetDelete(ServiceSheet item)
        {
            Delete(item);
        }

        public ServiceSheet ServiceSheetFind(int id)
        {
            return Get<ServiceSheet>(id);
        }

        /// <summary>
        /// Name lookup goes through the string Get, so the request is ServiceSheet/Get?name=
        /// followed by the escaped name.
        /// </summary>
        public ServiceSheet ServiceSheetFindByName(string name)
        {
            return Get<ServiceSheet>(name);
        }

        public ServiceSheetCompletedList ServiceSheetEnumerateCompleted(int partId, int componentId, string checkName)
        {
            string request = $"ServiceSheet/GetAllCompleted?partid={partId}&componentid={componentId}&check={checkName}";
            return ExecuteRequest<ServiceSheetCompletedList>(HttpMethod.Get, request);
        }

        /// <summary>
        /// The reply must be a JSON array of strings; an empty reply returns null, not an empty
        /// list.
        /// </summary>
        public List<string> ServiceSheetCategories(int serviceSheetId)
        {
            string request = $"ServiceSheet/Categories/{serviceSheetId}";
            return ExecuteRequest<List<string>>(HttpMethod.Get, request);
        }

        public List<string> ServiceSheetSubCategories(int serviceSheetId, string category)
        {
            string request = $"ServiceSheet/SubCategories?sheetid={serviceSheetId}&category={category}";
            return ExecuteRequest<List<string>>(HttpMethod.Get, request);
        }

        /// <summary>
        /// The sheet goes in the PUT body as JSON text while the part and check ids ride in the
        /// query.
        /// </summary>
        public void ServiceSheetAssignForPartAndCheck(
            ServiceSheet serviceSheet,
            int partId,
            int checkId)
        {
            string request = $"ServiceSheet/AssignForPartAndCheck?partid={partId}&checkid={checkId}";
            ExecuteRequest<int>(HttpMethod.Put, request, JsonConvert.SerializeObject(serviceSheet));
        }

        public int ServiceSheetPartAdd(ServiceSheetPart item)
        {
            return Add(item);
        }

        public void ServiceSheetPartDelete(ServiceSheetPart item)
        {
            Delete(item);
        }

        public ServiceSheetPart ServiceSheetPartFind(int id)
        {
            return Get<ServiceSheetPart>(id);
        }

        /// <summary>
        /// All three ids are sent even when they are 0, e.g. sheetid=3&amp;partid=0&amp;checkid=0.
        /// </summary>
        public ServiceSheetPartList ServiceSheetPartEnumerate(int serviceSheetid, int partId, int checkId)
        {
            string request = $"ServiceSheetPart/GetAll?sheetid={serviceSheetid}&partid={partId}&checkid={checkId}";
            return ExecuteRequest<ServiceSheetPartList>(HttpMethod.Get, request);
        }

        /// <summary>
        /// ServiceSheetQuestionList loses its List suffix, so the route is
        /// ServiceSheetQuestion/GetAll/{sheetId}.
        /// </summary>
        public ServiceSheetQuestionList ServiceSheetQuestionEnumerate(int serviceSheetId)
        {
            return GetAll<ServiceSheetQuestionList>(serviceSheetId);
        }

        public int ServiceSheetQuestionAdd(ServiceSheetQuestion item)
        {
            return Add(item);
        }

        public void ServiceSheetQuestionUpdate(ServiceSheetQuestion item)
        {
            Update(item);
        }

        public void ServiceSheetQuestionDelete(ServiceSheetQuestion item)
        {
            Delete(item);
        }

        public ServiceSheetQuestion ServiceSheetQuestionFind(int id)
        {
            return Get<ServiceSheetQuestion>(id);
        }

        /// <summary>
        /// ServiceSheetCompletedList loses its List suffix, giving
        /// ServiceSheetCompleted/GetAll/{sheetId}.
        /// </summary>
        public ServiceSheetCompletedList ServiceSheetCompletedEnumerate(int serviceSheetId)
        {
            return GetAll<ServiceSheetCompletedList>(serviceSheetId);
        }

        public int ServiceSheetCompletedAdd(ServiceSheetCompleted item)
        {
            return Add(item);
        }

        public void ServiceSheetCompletedUpdate(ServiceSheetCompleted item)
        {
            Update(item);
        }

        public void ServiceSheetCompletedDelete(ServiceSheetCompleted item)
        {
            Delete(item);
        }

        public ServiceSheetCompleted ServiceSheetCompletedFind(int id)
        {
            return Get<ServiceSheetCompleted>(id);
        }

        public ServiceSheetCompleted ServiceSheetCompletedFindForHistory(int componenthistoryId)
        {
            string request = $"ServiceSheetCompleted/GetForHistory/{componenthistoryId}";
            return ExecuteRequest<ServiceSheetCompleted>(HttpMethod.Get, request);
        }

        public ServiceSheetAnswerList ServiceSheetAnswerGetForHistory(int componentHistoryId)
        {
            string request = $"ServiceSheetAnswer/GetForHistory/{componentHistoryId}";
            return ExecuteRequest<ServiceSheetAnswerList>(HttpMethod.Get, request);
        }

        public ServiceSheetAnswerList ServiceSheetAnswerGetForSheet(int sheetId)
        {
            string request = $"ServiceSheetAnswer/GetForSheet/{sheetId}";
            return ExecuteRequest<ServiceSheetAnswerList>(HttpMethod.Get, request);
        }

        public bool ServiceSheetQuestionHasAnswers(int questionId)
        {
            string request = $"ServiceSheetAnswer/QuestionHasAnswer/{questionId}";
            return ExecuteRequest<bool>(HttpMethod.Get, request);
        }

        public int ServiceSheetAnswerAdd(ServiceSheetAnswer item)
        {
            return Add(item);
        }

        public void ServiceSheetAnswerUpdate(ServiceSheetAnswer item)
        {
            Update(item);
        }

        public void ServiceSheetAnswerDelete(ServiceSheetAnswer item)
        {
            Delete(item);
        }

        public ServiceSheetAnswer ServiceSheetAnswerFind(int id)
        {
            return Get<ServiceSheetAnswer>(id);
        }

        public int FaultAdd(Fault fault)
        {
            return Add(fault);
        }

        public void FaultUpdate(Fault fault)
        {
            Update(fault);
        }

        public void FaultDelete(Fault fault)
        {
            Delete(fault);
        }

        public Fault FaultGetDetails(int id)
        {
            return Get<Fault>(id);
        }

        /// <summary>
        /// A null search string makes Uri.EscapeDataString throw ArgumentNullException before any
        /// request; pass an empty string to search with no text.
        /// </summary>
        public Faults FindFaults(string searchString)
        {
            string request = $"Fault/Search?searchstring={Uri.EscapeDataString(searchString)}";
            return ExecuteRequest<Faults>(HttpMethod.Get, request);
        }

        public Faults EnumerateFaults(
            string eventname, 
            string chassisname, 
            string team, 
            string chassisType,
            int priorityId, 
            int statusId, 
            int areaId, 
            int createdByPersonId, 
            int assignedToPersonId, 
            int responsiblePersonId,
            DateTime? afterDate, 
            DateTime? beforeDate, 
            bool showOpen, 
            bool showClosed, 
            bool showClosedChildren,
            string partNumber)
        {
            // Missing bounds fall back to fixed dates, so the server always gets both since and
            // before.
            string sd = !afterDate.HasValue ? "2020-01-01" : afterDate.Value.ToString("yyyy-MM-dd");
            string bd = !beforeDate.HasValue ? "2030-01-01" : beforeDate.Value.ToString("yyyy-MM-dd");

            // The string filters go through Uri.EscapeDataString directly, so none of them may be
            // null. Use an empty string for "any".
            string request = $"Fault/GetAll" +
                $"?eventname={Uri.EscapeDataString(eventname)}" +
                $"&location={Uri.EscapeDataString(chassisname)}" +
                $"&team={Uri.EscapeDataString(team)}" +
                $"&chassistype={Uri.EscapeDataString(chassisType)}" +
                $"&priorityid={priorityId}" +
                $"&statusid={statusId}" +
                $"&areaid={areaId}" +
                $"&createdbyid={createdByPersonId}&assignedtoid={assignedToPersonId}&responsibleid={responsiblePersonId}" +
                $"&since={sd}&before={bd}" +
                $"&showopen={showOpen}&showclosed={showClosed}&showclosedchildren={showClosedChildren}" +
                $"&partnumber={Uri.EscapeDataString(partNumber)}";

            return ExecuteRequest<Faults>(HttpMethod.Get, request);
        }

        public Faults EnumerateFaultsForPart(int partId)
        {
            string request = $"Fault/GetAllForPart/{partId}";
            return ExecuteRequest<Faults>(HttpMethod.Get, request);
        }

        public Faults EnumerateFaultsForComponent(int componentId)
        {
            string request = $"Fault/GetAllForComponent/{componentId}";
            return ExecuteRequest<Faults>(HttpMethod.Get, request);
        }

        public Faults FaultGetChildren(int parentFaultId)
        {
            string request = $"Fault/GetChildren/{parentFaultId}";
            return ExecuteRequest<Faults>(HttpMethod.Get, request);
        }

        public void FaultClose(
            int id, 
            bool close, 
            string closeRootcause)
        {
            string request = $"Fault/Close?id={id}&set={close}&reason={closeRootcause}";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        public DataTable FaultStatistics()
        {
            string request = $"Fault/Statistics/0";
            // The FaultStatistics methods differ only in the number at the end of the path.
            return ExecuteRequest<DataTable>(HttpMethod.Get, request);
        }

        public DataTable FaultStatisticsByPriority()
        {
            string request = $"Fault/Statistics/1";
            return ExecuteRequest<DataTable>(HttpMethod.Get, request);
        }

        public DataTable FaultStatisticsByStatus()
        {
            string request = $"Fault/Statistics/2";
            return ExecuteRequest<DataTable>(HttpMethod.Get, request);
        }

        public DataTable FaultStatisticsByAssignee()
        {
            string request = $"Fault/Statistics/3";
            return ExecuteRequest<DataTable>(HttpMethod.Get, request);
        }

        public DataTable FaultStatisticsByContainerAttribute5()
        {
            string request = $"Fault/Statistics/4";
            return ExecuteRequest<DataTable>(HttpMethod.Get, request);
        }

        public DataTable FaultStatisticsByContainerAttribute6()
        {
            string request = $"Fault/Statistics/5";
            return ExecuteRequest<DataTable>(HttpMethod.Get, request);
        }

        public DataTable FaultStatisticsByPart()
        {
            string request = $"Fault/Statistics/6";
            return ExecuteRequest<DataTable>(HttpMethod.Get, request);
        }

        /// <summary>
        /// includeClosed is the path segment itself, so the route is Fault/ByPart/True or
        /// Fault/ByPart/False.
        /// </summary>
        public DataTable FaultsByPart(bool includeClosed)
        {
            string request = $"Fault/ByPart/{includeClosed}";
            return ExecuteRequest<DataTable>(HttpMethod.Get, request);
        }

        public List<string> GetDistinctChassisAttribute5()
        {
            string request = $"Fault/ByAttribute5";
            return ExecuteRequest<List<string>>(HttpMethod.Get, request);
        }

        public List<string> GetDistinctChassisAttribute6()
        {
            string request = $"Fault/ByAttribute6";
            return ExecuteRequest<List<string>>(HttpMethod.Get, request);
        }

        /// <summary>
        /// FaultComponents loses its trailing s, so the route is FaultComponent/GetAll/{faultId}.
        /// </summary>
        public FaultComponents EnumerateFaultComponents(int faultId)
        {
            return GetAll<FaultComponents>(faultId);
        }

        public int FaultComponentAdd(FaultComponent item)
        {
            return Add(item);
        }

        public void FaultComponentDelete(FaultComponent faultComponent)
        {
            Delete(faultComponent);
        }

        public FaultComponent FaultComponentGetDetails(int id)
        {
            return Get<FaultComponent>(id);
        }

        /// <summary>
        /// Deletes by the two ids in the query of a bodyless DELETE, unlike the overload above,
        /// which sends the whole FaultComponent in the body to FaultComponent/Delete.
        /// </summary>
        public void FaultComponentDelete(int faultId, int componentId)
        {
            string request = $"FaultComponent/DeleteById?faultid={faultId}&componentid={componentId}";
            ExecuteRequest<int>(HttpMethod.Delete, request);
        }

        public int FaultHistoryAdd(FaultHistory faultHistory)
        {
            return Add(faultHistory);
        }

        public void FaultHistoryDelete(FaultHistory item)
        {
            Delete(item);
        }

        public FaultHistory FaultHistoryGetDetails(int id)
        {
            return Get<FaultHistory>(id);
        }

        /// <summary>
        /// lastOnly defaults to false and is always sent, e.g.
        /// FaultHistory/GetAll?faultid=8&amp;lastonly=False.
        /// </summary>
        public FaultHistoryList EnumerateFaultHistories(int faultId, bool lastOnly = false)
        {
            string request = $"FaultHistory/GetAll?faultid={faultId}&lastonly={lastOnly}";
            return ExecuteRequest<FaultHistoryList>(HttpMethod.Get, request);
        }

        /// <summary>
        /// FaultPriorityList loses its List suffix, so the route is FaultPriority/GetAll.
        /// </summary>
        public FaultPriorityList EnumerateFaultPriorities()
        {
            return GetAll<FaultPriorityList>();
        }

        public int FaultPriorityAdd(FaultPriority item)
        {
            return Add(item);
        }

        public void FaultPriorityUpdate(FaultPriority item)
        {
            Update(item);
        }

        public void FaultPriorityDelete(FaultPriority item)
        {
            Delete(item);
        }

        public FaultPriority FaultPriorityGetDetails(int id)
        {
            return Get<FaultPriority>(id);
        }

        public bool FaultPriorityIsReferenced(int id)
        {
            string request = $"FaultPriority/IsReferenced/{id}";

            return ExecuteRequest<bool>(HttpMethod.Get, request);
        }

        public bool FaultStatusIsReferenced(int id)
        {
            string request = $"FaultStatus/IsReferenced/{id}";

            return ExecuteRequest<bool>(HttpMethod.Get, request);
        }

        /// <summary>
        /// FaultStatusList loses its List suffix, giving FaultStatus/GetAll.
        /// </summary>
        public FaultStatusList EnumerateFaultStatuses()
        {
            return GetAll<FaultStatusList>();
        }

        public int FaultStatusAdd(FaultStatus item)
        {
            return Add(item);
        }

        public void FaultStatusUpdate(FaultStatus item)
        {
            Update(item);
        }

        public void FaultStatusDelete(FaultStatus item)
        {
            Delete(item);
        }

        public FaultStatus FaultStatusGetDetails(int id)
        {
            return Get<FaultStatus>(id);
        }

        public int FaultAreaAdd(FaultArea faultArea)
        {
            return Add(faultArea);
        }

        /// <summary>
        /// FaultAreas loses its trailing s, so the route is FaultArea/GetAll.
        /// </summary>
        public FaultAreas FaultAreaGetAll()
        {
            return GetAll<FaultAreas>();
        }

        public void FaultAreaUpdate(FaultArea faultArea)
        {
            Update(faultArea);
        }

        public void FaultAreaDelete(FaultArea faultArea)
        {
            Delete(faultArea);
        }

        public FaultArea FaultAreaGet(int id)
        {
            return Get<FaultArea>(id);
        }

        public bool FaultAreaIsReferenced(int id)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// CostCentreList loses its List suffix, giving CostCentre/GetAll.
        /// </summary>
        public CostCentreList EnumerateCostCentres()
        {
            return GetAll<CostCentreList>();
        }

        public int CostCentreAdd(CostCentre costCentre)
        {
            return Add(costCentre);
        }

        public void CostCentreUpdate(CostCentre costCentre)
        {
            Update(costCentre);
        }

        public void CostCentreDelete(CostCentre costCentre)
        {
            Delete(costCentre);
        }

        public CostCentre CostCentreGetDetails(int id)
        {
            return Get<CostCentre>(id);
        }

        /// <summary>
        /// CountryList loses its List suffix, so the route is Country/GetAll.
        /// </summary>
        public CountryList EnumerateCountries()
        {
            return GetAll<CountryList>();
        }

        public int CountryAdd(Country country)
        {
            return Add(country);
        }

        public void CountryUpdate(Country rate)
        {
            Update(rate);
        }

        public void CountryDelete(Country rate)
        {
            Delete(rate);
        }

        public Country CountryGetDetails(int id)
        {
            return Get<Country>(id);
        }

        /// <summary>
        /// Name lookup: Country/Get?name= followed by the escaped country name.
        /// </summary>
        public Country CountryGetDetails(string forCountry)
        {
            return Get<Country>(forCountry);
        }

        public bool CountryInUse(int id)
        {
            string request = $"Country/InUse/{id}";
            return ExecuteRequest<bool>(HttpMethod.Get, request);
        }

        /// <summary>
        /// Manufacturers loses its trailing s, giving Manufacturer/GetAll.
        /// </summary>
        public Manufacturers EnumerateManufacturers()
        {
            return GetAll<Manufacturers>();
        }

        public int ManufacturerAdd(Manufacturer manufacturer)
        {
            return Add(manufacturer);
        }

        public void ManufacturerUpdate(Manufacturer manufacturer)
        {
            Update(manufacturer);
        }

        public void ManufacturerDelete(Manufacturer manufacturer)
        {
            Delete(manufacturer);
        }

        public Manufacturer ManufacturerGetDetails(int id)
        {
            return Get<Manufacturer>(id);
        }

        public Manufacturer ManufacturerGet(string name)
        {
            return Get<Manufacturer>(name);
        }

        public int ManufacturerPartsCount(int manufacturerId)
        {
            string request = $"Manufacturer/PartCount/{manufacturerId}";
            return ExecuteRequest<int>(HttpMethod.Get, request);
        }

        public int PartRequestAdd(PartRequest partRequest)
        {
            return Add(partRequest);
        }

        public void PartRequestUpdate(PartRequest partRequest)
        {
            Update(partRequest);
        }

        public void PartRequestDelete(PartRequest partRequest)
        {
            Delete(partRequest);
        }

        public PartRequest GetPartRequest(int id)
        {
            return Get<PartRequest>(id);
        }

        /// <summary>
        /// outstanding goes out as True or False next to the department id, e.g.
        /// departmentid=2&amp;outstanding=True.
        /// </summary>
        public PartRequestList EnumeratePartRequest(int departmentId, bool outstanding)
        {
            string request = $"PartRequest/GetAll?departmentid={departmentId}&outstanding={outstanding}";
            return ExecuteRequest<PartRequestList>(HttpMethod.Get, request);
        }

        /// <summary>
        /// PurchaseOrderList loses its List suffix, giving PurchaseOrder/GetAll with no query; the
        /// filtered overload further down uses the same route with query values.
        /// </summary>
        public PurchaseOrderList PurchaseOrderEnumerate()
        {
            return GetAll<PurchaseOrderList>();
        }

        public int PurchaseOrderAdd(PurchaseOrder item)
        {
            return Add(item);
        }

        public void PurchaseOrderUpdate(PurchaseOrder item)
        {
            Update(item);
        }

        public PurchaseOrder PurchaseOrderGetDetails(int id)
        {
            return Get<PurchaseOrder>(id);
        }

        /// <summary>
        /// The order number travels as the name value through the string Get, so the request is
        /// PurchaseOrder/Get?name= followed by the escaped number.
        /// </summary>
        public PurchaseOrder PurchaseOrderGetDetails(string ponumber)
        {
            return Get<PurchaseOrder>(ponumber);
        }

        public void PurchaseOrderDelete(PurchaseOrder item)
        {
            Delete(item);
        }

        public PurchaseOrderList PurchaseOrderEnumerate(
            int supplierID, 
            int partID, 
            DateTime fromDate, 
            DateTime toDate, 
            PurchaseOrder.STATUS status)
        {
            // status goes out as the enum member name, unlike the (int) casts used for other enums
            // in this class.
            string request = $"PurchaseOrder/GetAll?supplierid={supplierID}&partid={partID}&since={fromDate:yyyy-MM-dd}&before={toDate:yyyy-MM-dd}&status={status}";
            return ExecuteRequest<PurchaseOrderList>(HttpMethod.Get, request);
        }

        public int GetPartOnOrderCount(int partId)
        {
            string request = $"PurchaseOrder/GetPartOnOrderCount/{partId}";
            return ExecuteRequest<int>(HttpMethod.Get, request);
        }

        /// <summary>
        /// PurchaseOrderLineList loses its List suffix and the order id becomes the path segment,
        /// e.g. PurchaseOrderLine/GetAll/21.
        /// </summary>
        public PurchaseOrderLineList PurchaseOrderLineEnumerate(int purchaseOrderId)
        {
            return GetAll<PurchaseOrderLineList>(purchaseOrderId);
        }

        public int PurchaseOrderLineAdd(PurchaseOrderLine item)
        {
            return Add(item);
        }

        public void PurchaseOrderLineUpdate(PurchaseOrderLine item)
        {
            Update(item);
        }

        public PurchaseOrderLine PurchaseOrderLineGetDetails(int id)
        {
            return Get<PurchaseOrderLine>(id);
        }

        public void PurchaseOrderLineDelete(PurchaseOrderLine item)
        {
            Delete(item);
        }

        /// <summary>
        /// Parameterless GET; which lines are waiting to be sent, and below which are waiting to be
        /// paid, is decided entirely by the server.
        /// </summary>
        public PurchaseOrderLineList PurchaseOrderLineEnumerateToSend()
        {
            string request = $"PurchaseOrderLine/GetAllToSend";
            return ExecuteRequest<PurchaseOrderLineList>(HttpMethod.Get, request);
        }

        public PurchaseOrderLineList PurchaseOrderLineEnumerateToPay()
        {
            string request = $"PurchaseOrderLine/GetAllToPay";
            return ExecuteRequest<PurchaseOrderLineList>(HttpMethod.Get, request);
        }

        public PurchaseOrderLineList PurchaseOrderLineEnumerateExceededContractDate(DateTime afterDate, DateTime beforeDate)
        {
            string request = $"PurchaseOrderLine/GetAllOverContract?since={afterDate:yyyy-MM-dd}&before={beforeDate:yyyy-MM-dd}";
            return ExecuteRequest<PurchaseOrderLineList>(HttpMethod.Get, request);
        }

        public int ReceivedComponentAdd(ReceivedComponent item)
        {
            return Add(item);
        }

        public ReceivedComponent ReceivedComponentFind(int id)
        {
            return Get<ReceivedComponent>(id);
        }

        public void ReceivedComponentDelete(ReceivedComponent item)
        {
            Delete(item);
        }

        /// <summary>
        /// ReceivedComponentList loses its List suffix, giving
        /// ReceivedComponent/GetAll/{purchaseOrderId}.
        /// </summary>
        public ReceivedComponentList ReceivedComponentEnumerate(int purchaseOrderId)
        {
            return GetAll<ReceivedComponentList>(purchaseOrderId);
        }

        public ReceivedComponentList ReceivedComponentEnumerateForLine(int poline_id)
        {
            string request = $"ReceivedComponent/GetAllForLine/{poline_id}";
            return ExecuteRequest<ReceivedComponentList>(HttpMethod.Get, request);
        }

        /// <summary>
        /// The date-range overload uses a separate Components action, with both bounds in dashed
        /// year-month-day form.
        /// </summary>
        public ReceivedComponentList ReceivedComponentEnumerate(DateTime from, DateTime to)
        {
            string request = $"ReceivedComponent/Components?since={from:yyyy-MM-dd}&before={to:yyyy-MM-dd}";
            return ExecuteRequest<ReceivedComponentList>(HttpMethod.Get, request);
        }

        /// <summary>
        /// SupplierList loses its List suffix and the type id becomes the path segment; 0 is still
        /// sent, e.g. Supplier/GetAll/0.
        /// </summary>
        public SupplierList EnumerateSuppliers(int supplierTypeId)
        {
            return GetAll<SupplierList>(supplierTypeId);
        }

        public int SupplierAdd(Supplier supplier)
        {
            return Add(supplier);
        }

        public void SupplierUpdate(Supplier supplier)
        {
            Update(supplier);
        }

        public void SupplierDelete(Supplier supplier)
        {
            Delete(supplier);
        }

        /// <summary>
        /// Name lookup: Supplier/Get?name= followed by the escaped supplier name.
        /// </summary>
        public Supplier SupplierGet(string name)
        {
            return Get<Supplier>(name);
        }

        public Supplier SupplierGet(int id)
        {
            return Get<Supplier>(id);
        }

        public int SupplierPartsCount(int supplierId)
        {
            string request = $"Supplier/PartCount/{supplierId}";
            return ExecuteRequest<int>(HttpMethod.Get, request);
        }

        public int SupplierPurchaseOrderCount(int supplierId)
        {
            string request = $"Supplier/POCount/{supplierId}";
            return ExecuteRequest<int>(HttpMethod.Get, request);
        }

        public bool SupplierTypeInUse(int id)
        {
            string request = $"SupplierType/InUse/{id}";
            return ExecuteRequest<bool>(HttpMethod.Get, request);
        }

        /// <summary>
        /// SupplierTypeList loses its List suffix, so the route is SupplierType/GetAll.
        /// </summary>
        public SupplierTypeList EnumerateSupplierType()
        {
            return GetAll<SupplierTypeList>();
        }

        public int SupplierTypeAdd(SupplierType supplierType)
        {
            return Add(supplierType);
        }

        public void SupplierTypeUpdate(SupplierType supplierType)
        {
            Update(supplierType);
        }

        public void SupplierTypeDelete(SupplierType supplierType)
        {
            Delete(supplierType);
        }

        public SupplierType GetSupplierType(int id)
        {
            return Get<SupplierType>(id);
        }

        /// <summary>
        /// CheckNameList loses its List suffix, giving CheckName/GetAll.
        /// </summary>
        public CheckNameList EnumerateCheckNames()
        {
            return GetAll<CheckNameList>();
        }

        public CheckNameList EnumerateChecksForPart(int partId)
        {
            string request = $"CheckName/GetForPart/{partId}";
            return ExecuteRequest<CheckNameList>(HttpMethod.Get, request);
        }

        public int CheckNamesAdd(CheckName checkName)
        {
            return Add(checkName);
        }

        public void CheckNamesUpdate(CheckName checkName)
        {
            Update(checkName);
        }

        public void CheckNamesDelete(CheckName checkName)
        {
            Delete(checkName);
        }

        public CheckName CheckNamesGetDetails(int id)
        {
            return Get<CheckName>(id);
        }

        public CheckName GetCheck(string name)
        {
            return Get<CheckName>(name);
        }

        /// <summary>
        /// Both ids go in the query of CheckName/Get, not in the path form CheckName/Get/{id} that
        /// CheckNamesGetDetails builds through Get&lt;T&gt;.
        /// </summary>
        public CheckValue CheckNamesGetValue(int id, int componentId)
        {
            string request = $"CheckName/Get?checkid={id}&componentid={componentId}";
            return ExecuteRequest<CheckValue>(HttpMethod.Get, request);
        }

        /// <summary>
        /// Only checkValues.Id is read, so a null argument throws NullReferenceException before
        /// sending. The reply is read as a CheckValue and dropped.
        /// </summary>
        public void CheckReset(CheckValue checkValues, DateTime dtReset)
        {
            string request = $"CheckName/Reset?checkvaluesid={checkValues.Id}&date={dtReset:yyyy-MM-dd}";
            ExecuteRequest<CheckValue>(HttpMethod.Put, request);
        }

        /// <summary>
        /// Sent to the Part controller, not CheckName. The reply is read as a CheckValue and
        /// discarded.
        /// </summary>
        public void PartRemoveCheck(int partId, int checkId)
        {
            string request = $"Part/RemoveCheck?partid={partId}&checkid={checkId}";
            ExecuteRequest<CheckValue>(HttpMethod.Put, request);
        }

        public CheckValues CheckValuesEnumerateForPart(int checkId, int partId)
        {
            string request = $"CheckValue/GetForPart?checkid={checkId}&partid={partId}";
            return ExecuteRequest<CheckValues>(HttpMethod.Get, request);
        }

        public CheckValues CheckValuesEnumerateForPartClass(int checkId, int partClassId)
        {
            string request = $"CheckValue/GetForPartClass?checkid={checkId}&partclassid={partClassId}";
            return ExecuteRequest<CheckValues>(HttpMethod.Get, request);
        }

        /// <summary>
        /// CheckValues loses its trailing s, so the route is CheckValue/GetAll/{componentId}.
        /// </summary>
        public CheckValues CheckValuesEnumerate(int componentId)
        {
            return GetAll<CheckValues>(componentId);
        }

        public int CheckValuesAdd(CheckValue checkValue)
        {
            return Add(checkValue);
        }

        public void CheckValuesUpdate(CheckValue checkValue)
        {
            Update(checkValue);
        }

        public CheckValue CheckValuesDetails(int id)
        {
            return Get<CheckValue>(id);
        }

        public void CheckValuesDelete(CheckValue checkValue)
        {
            Delete(checkValue);
        }

        /// <summary>
        /// checkName goes through Uri.EscapeDataString directly, so a null name throws
        /// ArgumentNullException; the recalculate and delete-reset calls below have the same rule.
        /// </summary>
        public void CheckUpdateResetDate(
            int chassisHistoryId, 
            int checkId, 
            string checkName, 
            DateTime newDate,
            int componentId)
        {
            string request = $"CheckValue/UpdateResetDate?chassishistoryid={chassisHistoryId}&checkid={checkId}&checkname={Uri.EscapeDataString(checkName)}&date={newDate:yyyy-MM-dd}&componentid={componentId}";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        public void CheckRecalculate(
            int checkId, 
            string checkName, 
            int componentId)
        {
            // Recalculate shares this route with CheckRecalculateWheel and differs only in the
            // fixed wheels flag.
            string request = $"CheckValue/Recalculate?checkid={checkId}&checkname={Uri.EscapeDataString(checkName)}&componentid={componentId}&wheels=false";

            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        public void CheckRecalculateWheel(
            int checkId, 
            string checkName, 
            int componentId)
        {
            string request = $"CheckValue/Recalculate?checkid={checkId}&checkname={Uri.EscapeDataString(checkName)}&componentid={componentId}&wheels=true";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        public int CheckDeleteReset(
            int chassisHistoryId, 
            int checkId, 
            string checkName, 
            int componentId,
            bool wheel)
        {
            string request = $"CheckValue/DeleteReset?chassishistoryid={chassisHistoryId}&checkid={checkId}&checkname={Uri.EscapeDataString(checkName)}&componentid={componentId}&wheels={wheel}";
            // The int returned is the server's reply, or 0 when the reply is empty.
            return ExecuteRequest<int>(HttpMethod.Put, request);
        }

        public CheckValueLastReset CheckGetLastReset(string checkName, int componentId)
        {
            string request = $"CheckValue/GetLastReset?checkname={Uri.EscapeDataString(checkName)}&componentid={componentId}";
            return ExecuteRequest<CheckValueLastReset>(HttpMethod.Get, request);
        }

        public int TemplatePartAdd(BuildTemplatePart item)
        {
            return Add(item);
        }

        public void TemplatePartUpdate(BuildTemplatePart item)
        {
            Update(item);
        }

        /// <summary>
        /// The controller follows T's type name, so T must match a server controller, e.g.
        /// BuildTemplatePart/Get/{id}.
        /// </summary>
        public T GetTemplatePart<T>(int id)
        {
            return Get<T>(id);
        }

        public bool TemplatePartIsAllocated(int id)
        {
            // Always false with no request, so template parts never count as allocated through
            // this provider.
            return false;
        }

        public int BuildTemplateAdd(BuildTemplate template)
        {
            return Add(template);
        }

        public void BuildTemplateUpdate(BuildTemplate template)
        {
            Update(template);
        }

        public void BuildTemplateDelete(BuildTemplate template)
        {
            Delete(template);
        }

        public BuildTemplate GetBuildTemplate(int id)
        {
            return Get<BuildTemplate>(id);
        }

        public BuildTemplate GetBuildTemplate(string name)
        {
            return Get<BuildTemplate>(name);
        }

        /// <summary>
        /// The reply must be a JSON boolean; an empty reply gives false, so a template reads as not
        /// in use when the server sends nothing.
        /// </summary>
        public bool BuildTemplateInUse(int templateId)
        {
            string request = $"BuildTemplate/InUse/{templateId}";
            return ExecuteRequest<bool>(HttpMethod.Get, request);
        }

        /// <summary>
        /// The template type is cast to its number while retiredOnly goes out as True or False,
        /// e.g. type=1&amp;retired=False.
        /// </summary>
        public BuildTemplates EnumerateBuildTemplates(BuildTemplate.TemplateType ofType, bool retiredOnly)
        {
            string request = $"BuildTemplate/GetAll?type={(int)ofType}&retired={retiredOnly}";
            return ExecuteRequest<BuildTemplates>(HttpMethod.Get, request);
        }

        public BuildTemplates EnumerateBuildTemplateForPart(int partId)
        {
            string request = $"BuildTemplate/GetForPart/{partId}";
            return ExecuteRequest<BuildTemplates>(HttpMethod.Get, request);
        }

        public BuildTemplate GetBuildTemplateForChassis(string name)
        {
            name = Uri.EscapeDataString(name);
            string request = "BuildTemplate/GetForChassis?chassisname=" + HttpUtility.UrlEncode(name);
            return ExecuteRequest<BuildTemplate>(HttpMethod.Get, request);
        }

        public void BuildTemplateRetire(BuildTemplate template)
        {
            string request = $"BuildTemplate/Retire";
            // The template is passed as an object, so it is serialized only once and sent as a
            // JSON object, not a string literal.
            ExecuteRequest<BuildTemplate>(HttpMethod.Put, request, template);
        }

        /// <summary>
        /// Non-generic counterpart of GetTemplatePart&lt;T&gt;, fixed to
        /// BuildTemplatePart/Get/{id}.
        /// </summary>
        public BuildTemplatePart GetTemplatePart(int id)
        {
            return Get<BuildTemplatePart>(id);
        }

        public BuildTemplateParts EnumerateChassisTemplateParts(int templateChassisId, int parentId)
        {
            string request = $"BuildTemplatePart/GetAll?chassisid={templateChassisId}&partid={parentId}";
            return ExecuteRequest<BuildTemplateParts>(HttpMethod.Get, request);
        }

        public void TemplatePartRemove(BuildTemplatePart item)
        {
            string request = $"BuildTemplatePart/Remove";
            ExecuteRequest<int>(HttpMethod.Put, request, JsonConvert.SerializeObject(item));
        }

        public BuildTemplateParts TemplatePartEnumerateForPart(int partId)
        {
            string request = $"BuildTemplatePart/GetForPart/{partId}";
            return ExecuteRequest<BuildTemplateParts>(HttpMethod.Get, request);
        }

        public BuildTemplateParts TemplatePartEnumerateForPartClass(int partclassId)
        {
            string request = $"BuildTemplatePart/GetForPartClass/{partclassId}";
            return ExecuteRequest<BuildTemplateParts>(HttpMethod.Get, request);
        }

        /// <summary>
        /// A null comment is replaced by an empty string before escaping, so null never reaches
        /// Uri.EscapeDataString here and clears the comment instead of throwing.
        /// </summary>
        public void TemplatePartSetComment(int templatePartId, string comment)
        {
            string request = $"BuildTemplatePart/SetComment?templatepartid={templatePartId}&comment={Uri.EscapeDataString(comment ?? "")}";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        public void TemplatePartSetOptional(int templatePartId, bool set)
        {
            string request = $"BuildTemplatePart/SetOptional?templatepartid={templatePartId}&set={set}";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        public int TemplateComponentAdd(BuildTemplateComponent item)
        {
            return Add(item);
        }

        public void TemplateComponentUpdate(BuildTemplateComponent item)
        {
            Update(item);
        }

        public void TemplateComponentDelete(BuildTemplateComponent item)
        {
            Delete(item);
        }

        public BuildTemplateComponent GetTemplateComponent(int id)
        {
            return Get<BuildTemplateComponent>(id);
        }

        public BuildTemplateComponents EnumerateTemplateComponents(int templateId, string name)
        {
            string request = $"BuildTemplateComponent/GetAll?templateid={templateId}&chassisname={name}";
            return ExecuteRequest<BuildTemplateComponents>(HttpMethod.Get, request);
        }

        public BuildTemplateComponent GetTemplateComponentForComponent(int componentId)
        {
            string request = $"BuildTemplateComponent/GetForComponent/{componentId}";
            return ExecuteRequest<BuildTemplateComponent>(HttpMethod.Get, request);
        }

        public void TemplateComponentRemoveForComponent(int componentId)
        {
            string request = $"BuildTemplateComponent/RemoveForComponent/{componentId}";
            ExecuteRequest<BuildTemplateComponent>(HttpMethod.Put, request);
        }

        /// <summary>
        /// ChassisTypes loses its trailing s, so the route is ChassisType/GetAll.
        /// </summary>
        public ChassisTypes EnumerateChassisTypes()
        {
            return GetAll<ChassisTypes>();
        }

        public int ChassisTypeAdd(ChassisType chassisType)
        {
            return Add(chassisType);
        }

        public void ChassisTypeUpdate(ChassisType chassisType)
        {
            Update(chassisType);
        }

        public void ChassisTypeDelete(ChassisType chassisType)
        {
            Delete(chassisType);
        }

        public ChassisType ChassisTypeGetDetails(int id)
        {
            return Get<ChassisType>(id);
        }

        public int ChassisDetailsAdd(ChassisDetails item)
        {
            return Add(item);
        }

        public void ChassisDetailsUpdate(ChassisDetails item)
        {
            // Null is rejected here, before any request is built.
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            Update(item);
        }

        public void ChassisDetailsDelete(ChassisDetails details)
        {
            Delete(details);
        }

        /// <summary>
        /// Name lookup: ChassisDetails/Get?name= followed by the escaped name.
        /// </summary>
        public ChassisDetails ChassisDetailsFind(string name)
        {
            return Get<ChassisDetails>(name);
        }

        public ChassisDetails ChassisDetailsGetDetails(int id)
        {
            return Get<ChassisDetails>(id);
        }

        public ChassisDetailsList ChassisDetailsGetAll()
        {
            return GetAll<ChassisDetailsList>();
        }

        /// <summary>
        /// CalibrationList loses its List suffix and the part id becomes the path segment, e.g.
        /// Calibration/GetAll/9.
        /// </summary>
        public CalibrationList EnumerateCalibrations(int partId)
        {
            return GetAll<CalibrationList>(partId);
        }

        public int CalibrationAdd(Calibration item)
        {
            return Add(item);
        }

        public int CalibrationUpdate(Calibration calibration)
        {
            return Update(calibration);
        }

        public void CalibrationDelete(Calibration calibration)
        {
            Delete(calibration);
        }

        public Calibration CalibrationGetDetails(int id)
        {
            return Get<Calibration>(id);
        }

        public int CalibrationValueAdd(CalibrationValue calibrationValue)
        {
            return Add(calibrationValue);
        }

        public int CalibrationValueUpdate(CalibrationValue calibrationValue)
        {
            return Update(calibrationValue);
        }

        public void CalibrationValueDelete(CalibrationValue calibrationValue)
        {
            Delete(calibrationValue);
        }

        public CalibrationValue CalibrationValueGetDetails(int id)
        {
            return Get<CalibrationValue>(id);
        }

        public void CalibrationDeleteForPart(Calibration calibration, int partId)
        {
            string request = $"Calibration/Delete/{partId}";
            // The calibration goes in the body of the DELETE, and the part id goes in the path.
            ExecuteRequest<int>(HttpMethod.Delete, request, JsonConvert.SerializeObject(calibration));
        }

        /// <summary>
        /// returnLastOnly goes out as True or False, and both ids are sent even when they are 0.
        /// </summary>
        public CalibrationValueList EnumerateCalibrationValues(
            int calibrationId,
            int componentId,
            bool returnLastOnly)
        {
            string request = $"CalibrationValue/GetAll?calibrationid={calibrationId}&componentid={componentId}&lastonly={returnLastOnly}";
            return ExecuteRequest<CalibrationValueList>(HttpMethod.Get, request);
        }

        public CalibrationValueList EnumerateCalibrationValuesOnChassis(int chassisId)
        {
            string request = $"CalibrationValue/GetForChassis?chassisid={chassisId}";
            return ExecuteRequest<CalibrationValueList>(HttpMethod.Get, request);
        }

        public void CalibrationValuesAddMiles(
            int locationId, 
            DateTime date, 
            float distance, 
            int factorId,
            float factorValue)
        {
            string request = $"CalibrationValue/AddMiles?locationid={locationId}&date={date:yyyy-MM-dd}&distance={distance}&factorid={factorId}&factorvalue={factorValue}";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        public Audits EnumerateAudits(
            DateTime sinceDate,
            string username,
            bool includeParts,
            bool includeComponents,
            bool includeAllocations,
            bool includeOther)
        {
            string request = $"Audit/GetAll?since={sinceDate:yyyy-MM-dd}&user={username}&parts={includeParts}" +
                $"&components={includeComponents}&allocations={includeAllocations}&other={includeOther}";
            return ExecuteRequest<Audits>(HttpMethod.Get, request);
        }

        /// <summary>
        /// Same Audit/GetAll route as the overload above, but with a different query. Both strings
        /// go through Uri.EscapeDataString directly, so neither may be null.
        /// </summary>
        public Audits EnumerateAudits(string partnumber, string lifecode)
        {
            string request = $"Audit/GetAll?partnumber={Uri.EscapeDataString(partnumber)}&lifecode={Uri.EscapeDataString(lifecode)}";
            return ExecuteRequest<Audits>(HttpMethod.Get, request);
        }

        /// <summary>
        /// The reply is read as Audits and dropped; only the cutoff date, in dashed form, is sent.
        /// </summary>
        public void PurgeAudits(DateTime beforeDate)
        {
            string request = $"Audit/Purge?before={beforeDate:yyyy-MM-dd}";
            ExecuteRequest<Audits>(HttpMethod.Put, request);
        }

        public int AuditAdd(Audit item)
        {
            string request = $"Audit/Add";
            // Posts to Audit/Add, the same route that Add<Audit> would build.
            return ExecuteRequest<int>(HttpMethod.Post, request, JsonConvert.SerializeObject(item));
        }

        /// <summary>
        /// Written out by hand, but it is the same Audit/Get/{id} route that Get&lt;Audit&gt; would
        /// build.
        /// </summary>
        public Audit AuditFind(int id)
        {
            string request = $"Audit/Get/{id}";
            return ExecuteRequest<Audit>(HttpMethod.Get, request);
        }

        public void AuditDelete(Audit item)
        {
            string request = $"Audit/Delete";
            // The audit is sent in the DELETE body, following the same pattern as the generic
            // Delete.
            ExecuteRequest<int>(HttpMethod.Delete, request, JsonConvert.SerializeObject(item));
        }

        public Audit AuditGetLastAllocation()
        {
            string request = $"Audit/GetLastAllocation";
            return ExecuteRequest<Audit>(HttpMethod.Get, request);
        }

        public int ChassisHistoryAdd(ChassisHistory chassisHistory)
        {
            return Add(chassisHistory);
        }

        public int ChassisHistoryUpdate(ChassisHistory chassisHistory)
        {
            return Update(chassisHistory);
        }

        public void ChassisHistoryDelete(ChassisHistory chassisHistory)
        {
            Delete(chassisHistory);
        }

        public ChassisHistory ChassisHistoryFind(int id)
        {
            return Get<ChassisHistory>(id);
        }

        /// <summary>
        /// Both ChassisHistoryEnumerate overloads use the ChassisHistory/GetAll route; this one
        /// filters by date range, the one below by event name.
        /// </summary>
        public ChassisHistoryList ChassisHistoryEnumerate(int chassisId, DateTime sinceDate, DateTime beforeDate)
        {
            string request = $"ChassisHistory/GetAll?chassisid={chassisId}&since={sinceDate:yyyy-MM-dd}&before={beforeDate:yyyy-MM-dd}";
            return ExecuteRequest<ChassisHistoryList>(HttpMethod.Get, request);
        }

        public ChassisHistoryList ChassisHistoryEnumerate(int chassisId, string eventname)
        {
            string request = $"ChassisHistory/GetAll?chassisid={chassisId}&eventname={Uri.EscapeDataString(eventname)}";
            return ExecuteRequest<ChassisHistoryList>(HttpMethod.Get, request);
        }

        public ChassisHistoryList ChassisHistoryGetLastSession(int chassisId)
        {
            string request = $"ChassisHistory/GetLastSession/{chassisId}";
            return ExecuteRequest<ChassisHistoryList>(HttpMethod.Get, request);
        }

        /// <summary>
        /// sessionName goes through Uri.EscapeDataString directly, so null throws. The index is
        /// read as an int, and an empty reply gives 0.
        /// </summary>
        public int GetSubSessionIndex(string sessionName, int chassisId, DateTime onDate)
        {
            string request = $"ChassisHistory/SubSessionIndex?sessionname={Uri.EscapeDataString(sessionName)}&chassisid={chassisId}&date={onDate:yyyy-MM-dd}";
            return ExecuteRequest<int>(HttpMethod.Get, request);
        }

        public void ChassisHistoryUpdateDistance(
            int chassisHistoryId, 
            float newDistance)
        {
            string request = $"ChassisHistory/UpdateDistance?id={chassisHistoryId}&value={newDistance}";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        /// <summary>
        /// The two durations go out as value1 and value2 on the UpdateDuration action, with the
        /// history id as id.
        /// </summary>
        public void ChassisHistoryUpdateDurations(
            int chassisHistoryId, 
            int newDuration1, 
            int newDuration2)
        {
            string request = $"ChassisHistory/UpdateDuration?id={chassisHistoryId}&value1={newDuration1}&value2={newDuration2}";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        public List<string> EnumerateChassisHistoryEventNames(DateTime? sinceDate)
        {
            // A missing date is replaced by a fixed start date, so since is always sent.
            sinceDate ??= new DateTime(2020, 01, 01);
            string request = $"ChassisHistory/EventNames?since={sinceDate.Value:yyyy-MM-dd}";
            return ExecuteRequest<List<string>>(HttpMethod.Get, request);
        }

        /// <summary>
        /// eventName is escaped directly, so a null name throws ArgumentNullException before
        /// sending.
        /// </summary>
        public ChassisHistoryList EnumerateChassisHistoryForEventName(string eventName)
        {
            string request = "ChassisHistory/GetForEvent?eventname=" + Uri.EscapeDataString(eventName);
            return ExecuteRequest<ChassisHistoryList>(HttpMethod.Get, request);
        }

        public ChassisHistoryList EnumerateChassisHistoryWithFaults(string eventName, int chassisId)
        {
            string request = $"ChassisHistory/GetWithFaults?eventname={Uri.EscapeDataString(eventName)}&chassisid={chassisId}";
            return ExecuteRequest<ChassisHistoryList>(HttpMethod.Get, request);
        }

        public ChassisHistoryList GetLastSessionRun(int chassisId)
        {
            string request = $"ChassisHistory/LastSessionRun/{chassisId}";
            return ExecuteRequest<ChassisHistoryList>(HttpMethod.Get, request);
        }

        /// <summary>
        /// all is the path segment itself, giving ChassisHistory/ToSynchronize/True or /False.
        /// </summary>
        public ChassisHistoryList EnumerateChassisHistoryToSynchronize(bool all)
        {
            string request = $"ChassisHistory/ToSynchronize/{all}";
            return ExecuteRequest<ChassisHistoryList>(HttpMethod.Get, request);
        }

        public ChassisHistoryList EnumerateChassisHistoryToExport(int chassisId)
        {
            string request = $"ChassisHistory/ToExport/{chassisId}";
            return ExecuteRequest<ChassisHistoryList>(HttpMethod.Get, request);
        }

        public ChassisHistoryList ChassisHistoryGetForComponent(int componentId)
        {
            string request = $"ChassisHistory/ForComponent/{componentId}";
            return ExecuteRequest<ChassisHistoryList>(HttpMethod.Get, request);
        }

        public SessionHistory SessionHistoryReport(
            List<string> partNumbers,
            int chassisId,
            string circuit, 
            string session, 
            string driver,
            DateTime startDate, 
            DateTime endDate)
        {
            // A null list is sent as an empty value. Each number is escaped before joining, so a
            // pipe inside a number cannot pass for the separator. For example, ["A|1","B"] becomes
            // A%7C1|B.
            string partnos = string.Join("|", (partNumbers ?? new List<string>()).Select(Encode));
            // circuit, session and driver go through Encode, so a null value is sent as an empty
            // parameter rather than throwing, e.g. &circuit=&session=Race.
            string request = "Report/SessionHistory?" + $"partnumbers={partnos}" + 
                $"&chassisid={chassisId}" +
                "&circuit=" + Encode(circuit) +
                "&session=" + Encode(session) +
                "&driver=" + Encode(driver) +
                $"&since={startDate:yyyy-MM-dd}" +
                $"&before={endDate:yyyy-MM-dd}";

            return ExecuteRequest<SessionHistory>(HttpMethod.Get, request);
        }

        public WheelHistories WheelHistoryEnumerateForEvent(string eventName, string chassisName = "")
        {
            // Encode accepts null as well as the default empty chassis name and sends both as an
            // empty parameter.
            string request = $"WheelHistory/GetAllForEvent?eventname={Encode(eventName)}&chassisname={Encode(chassisName)}";
            return ExecuteRequest<WheelHistories>(HttpMethod.Get, request);
        }
        
        public WheelHistories WheelHistoryEnumerateForComponent(int componentId)
        {
            string request = $"WheelHistory/GetAllForComponent/{componentId}";
            return ExecuteRequest<WheelHistories>(HttpMethod.Get, request);
        }

        public WheelHistories WheelHistoryGetWheelsInSet(int chassisHistoryId, int wheelSetId)
        {
            string request = $"WheelHistory/GetAllInSet?chassishistoryid={chassisHistoryId}&wheelsetid={wheelSetId}";
            return ExecuteRequest<WheelHistories>(HttpMethod.Get, request);
        }

        public WheelHistories WheelHistoryEnumerateForChassisHistory(int chassisHistoryId)
        {
            string request = $"WheelHistory/GetAllForChassisHistory/{chassisHistoryId}";
            return ExecuteRequest<WheelHistories>(HttpMethod.Get, request);
        }

        public WheelHistories WheelHistoryEnumerateForPart(int partId)
        {
            string request = $"WheelHistory/GetAllForPart/{partId}";
            return ExecuteRequest<WheelHistories>(HttpMethod.Get, request);
        }

        public int WheelHistoryAdd(WheelHistory item)
        {
            return Add(item);
        }

        public WheelHistory WheelHistoryFind(int id)
        {
            return Get<WheelHistory>(id);
        }

        public WheelHistory WheelHistoryFindSession(int componentId, int chassisHistoryId)
        {
            string request = $"WheelHistory/GetSession?componentid={componentId}&chassishistoryid={chassisHistoryId}";
            return ExecuteRequest<WheelHistory>(HttpMethod.Get, request);
        }

        public WheelHistory WheelHistoryFindLastSession(int componentId)
        {
            string request = $"WheelHistory/GetLastSession/{componentId}";
            return ExecuteRequest<WheelHistory>(HttpMethod.Get, request);
        }

        /// <summary>
        /// Returns the DELETE reply to the caller; an empty reply gives 0.
        /// </summary>
        public int WheelHistoryDelete(WheelHistory item)
        {
            return Delete(item);
        }

        /// <summary>
        /// CircuitList loses its List suffix, so the route is Circuit/GetAll.
        /// </summary>
        public CircuitList EnumerateCircuits()
        {
            return GetAll<CircuitList>();
        }

        public int CircuitAdd(Circuit item)
        {
            return Add(item);
        }

        public void CircuitUpdate(Circuit item)
        {
            Update(item);
        }

        public void CircuitDelete(Circuit item)
        {
            // A circuit whose ID is 0 is skipped, and nothing is sent.
            if (item.ID != 0)
            {
                Delete(item);
            }
        }

        public Circuit CircuitGetDetails(int id)
        {
            return Get<Circuit>(id);
        }

        public Circuit CircuitGetDetails(string name)
        {
            return Get<Circuit>(name);
        }

        public void CircuitResetSequencing()
        {
            string request = $"Circuit/ResetSequencing";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        public DataTable EnumerateEventAllocationChassis(BuildTemplate buildTemplate, DateTime startDate, DateTime endDate, Location chassis, bool includeSpares)
        {
            throw new NotImplementedException("EnumerateEventAllocationChassis is not supported by the Web API.");
        }

        public DataTable EnumerateEventAllocationChassis(BuildTemplate buildTemplate, CalendarEvent forEvent, Location chassis, bool includeSpares)
        {
            throw new NotImplementedException("EnumerateEventAllocationChassis is not supported by the Web API.");
        }

        public int EventAllocationChassisAdd(EventAllocationChassis item)
        {
            throw new NotImplementedException("EventAllocationChassisAdd is not supported by the Web API.");
        }

        public void EventAllocationChassisUpdate(EventAllocationChassis item)
        {
            throw new NotImplementedException("EventAllocationChassisUpdate is not supported by the Web API.");
        }

        public void EventAllocationChassisDelete(EventAllocationChassis item)
        {
            throw new NotImplementedException("EventAllocationChassisDelete is not supported by the Web API.");
        }

        public EventAllocationChassis EventAllocationChassisGet(int id)
        {
            throw new NotImplementedException("EventAllocationChassisGet is not supported by the Web API.");
        }

        public EventAllocationChassis EventAllocationChassisGet(int buildTemplateId, int eventId, int chassisId, int sessionId)
        {
            throw new NotImplementedException("EventAllocationChassisGet is not supported by the Web API.");
        }

        public DataTable EnumerateEventAllocationComponents(BuildTemplate buildTemplate, EventAllocationChassis forAllocationChassis, bool? includeOptions)
        {
            throw new NotImplementedException("EnumerateEventAllocationComponents is not supported by the Web API.");
        }

        public DataTable GetAllocationStatusReportData(BuildTemplate buildTemplate, LocationList forChassis, CalendarEventList forEvents, AllocationStatuses forStatuses)
        {
            throw new NotImplementedException("GetAllocationStatusReportData is not supported by the Web API.");
        }

        public DataTable GetFutureAllocations(int buildTemplateid, int partClassId, int partId, DateTime toDate, int sequence, int selectedCheckId)
        {
            throw new NotImplementedException("GetFutureAllocations is not supported by the Web API.");
        }

        public int EventAllocationComponentAdd(EventAllocationComponent item)
        {
            throw new NotImplementedException("EventAllocationComponentAdd is not supported by the Web API.");
        }

        public void EventAllocationComponentUpdate(EventAllocationComponent item)
        {
            throw new NotImplementedException("EventAllocationComponentUpdate is not supported by the Web API.");
        }

        public void EventAllocationComponentDelete(EventAllocationComponent item)
        {
            throw new NotImplementedException("EventAllocationComponentDelete is not supported by the Web API.");
        }

        public void EventAllocationComponentDelete(int id)
        {
            throw new NotImplementedException("EventAllocationComponentDelete is not supported by the Web API.");
        }

        public EventAllocationComponent EventAllocationComponentGet(int id)
        {
            throw new NotImplementedException("EventAllocationComponentGet is not supported by the Web API.");
        }

        public EventAllocationComponent EventAllocationComponentGet(int buildTemplateId, int calendarEventId, int allocationSessionId, int componentId)
        {
            throw new NotImplementedException("EventAllocationComponentGet is not supported by the Web API.");
        }

        public float EventAllocationForecastDistance(int buildTemplateId, Component forComponent, DateTime beforeDate)
        {
            throw new NotImplementedException("EventAllocationForecastDistance is not supported by the Web API.");
        }

        public EventAllocationComponents GetAllocationsForEvent(BuildTemplate buildTemplate, CalendarEvent calendarEvent)
        {
            throw new NotImplementedException("GetAllocationsForEvent is not supported by the Web API.");
        }

        public EventAllocationComponents GetFutureAllocations(int buildTemplateId, int chassisId, int componentId, int eventId, int sessionId)
        {
            throw new NotImplementedException("GetFutureAllocations is not supported by the Web API.");
        }

        public (EventAllocationComponents, EventAllocationChassisList) GetAllAllocationsToClone(int buildTemplateId, int raceFormulaId)
        {
            throw new NotImplementedException("GetAllAllocationsToClone is not supported by the Web API.");
        }
        /// <summary>
        /// The route is written out by hand; GetAll&lt;WebHooks&gt; would build the same
        /// WebHook/GetAll, since WebHooks loses its trailing s.
        /// </summary>
        public WebHooks WebHookEnumerate()
        {
            return ExecuteRequest<WebHooks>(HttpMethod.Get, "WebHook/GetAll");
        }

        public WebHook WebHookFind(int id)
        {
            return Get<WebHook>(id);
        }

        public int WebHookAdd(WebHook item)
        {
            return Add(item);
        }

        public void WebHookUpdate(WebHook item)
        {
            Update(item);
        }

        public void WebHookDelete(WebHook item)
        {
            Delete(item);
        }

        /// <summary>
        /// Written out by hand as WebHookProcessor/GetAll, the same route
        /// GetAll&lt;WebHookProcessors&gt; would produce.
        /// </summary>
        public WebHookProcessors WebHookProcessorEnumerate()
        {
            return ExecuteRequest<WebHookProcessors>(HttpMethod.Get, "WebHookProcessor/GetAll");
        }

        public WebHookProcessor WebHookProcessorFind(int id)
        {
            return Get<WebHookProcessor>(id);
        }

        /// <summary>
        /// The computer name goes through the string Get, so the request is
        /// WebHookProcessor/Get?name= followed by the escaped name.
        /// </summary>
        public WebHookProcessor WebHookProcessorFind(string computerName)
        {
            return Get<WebHookProcessor>(computerName);
        }

        public int WebHookProcessorAdd(WebHookProcessor item)
        {
            return Add(item);
        }

        public void WebHookProcessorUpdate(WebHookProcessor item)
        {
            Update(item);
        }

        public void WebHookProcessorDelete(WebHookProcessor item)
        {
            Delete(item);
        }

        public int WebHookProcessorDeleteByName(string computerName)
        {
            // The name travels in the query of a DELETE that has no body.
            return ExecuteRequest<int>(HttpMethod.Delete,
                "WebHookProcessor/DeleteByName?name=" + Encode(computerName));
        }

        public WebHookEvents WebHookEventEnumerate(bool pendingOnly)
        {
            // Written as lowercase literals, where interpolation elsewhere in this class would
            // give True or False.
            return ExecuteRequest<WebHookEvents>(HttpMethod.Get,
                "WebHookEvent/GetAll?pendingOnly=" + (pendingOnly ? "true" : "false"));
        }

        public WebHookEvent WebHookEventFind(int id)
        {
            return Get<WebHookEvent>(id);
        }

        public int WebHookEventAdd(WebHookEvent item)
        {
            return Add(item);
        }

        public int WebHookEventAddRange(IList<WebHookEvent> items)
        {
            int added = 0;

            // Each event is a separate request with no batching. An exception stops the loop, and
            // the events already added stay added.
            foreach (var item in items)
            {
                // Only replies above 0 are counted. For example, three items whose replies are 5,
                // 0 and 6 give 2.
                if (Add(item) > 0)
                {
                    added++;
                }
            }

            return added;
        }

        public void WebHookEventUpdate(WebHookEvent item)
        {
            Update(item);
        }

        public void WebHookEventDelete(WebHookEvent item)
        {
            Delete(item);
        }

        public WebHookEvents WebHookEventClaim(string processorName, int maxEvents, int leaseSeconds, int retryIntervalSeconds)
        {
            // The anonymous object is serialized once with the shared settings, so the server gets
            // a JSON object with these property names.
            return ExecuteRequest<WebHookEvents>(HttpMethod.Post, "WebHookEvent/Claim", new
            {
                processorName,
                maxEvents,
                leaseSeconds,
                retryIntervalSeconds
            });
        }

        /// <summary>
        /// Complete, Release and Fail each post a small anonymous object and return the event the
        /// server sends back, or null when the reply is empty.
        /// </summary>
        public WebHookEvent WebHookEventComplete(int id, string processorName)
        {
            return ExecuteRequest<WebHookEvent>(HttpMethod.Post, "WebHookEvent/Complete", new
            {
                id,
                processorName
            });
        }

        public WebHookEvent WebHookEventFail(int id, string processorName, string error, int maxAttempts)
        {
            // NullValueHandling.Ignore drops error from the body when it is null, rather than
            // sending null.
            return ExecuteRequest<WebHookEvent>(HttpMethod.Post, "WebHookEvent/Fail", new
            {
                id,
                processorName,
                error,
                maxAttempts
            });
        }

        public WebHookEvent WebHookEventRelease(int id, string processorName)
        {
            return ExecuteRequest<WebHookEvent>(HttpMethod.Post, "WebHookEvent/Release", new
            {
                id,
                processorName
            });
        }

        /// <summary>
        /// The status enum is cast to its number, e.g. a status whose value is 1 gives
        /// WebHookEvent/Count?status=1.
        /// </summary>
        public int WebHookEventCount(WebHookEventStatus status)
        {
            return ExecuteRequest<int>(HttpMethod.Get, $"WebHookEvent/Count?status={(int)status}");
        }

        public int WebHookEventPurge(int olderThanDays)
        {
            // The day count is sent as a one-property JSON object in a POST body.
            return ExecuteRequest<int>(HttpMethod.Post, "WebHookEvent/Purge", new { olderThanDays });
        }

        public WebApiDataAccess()
        {
            // httpClient is static and every constructor replaces it. All instances therefore send
            // through the client built most recently, with its 30-second timeout per request.
            WebApiDataAccess.httpClient = new HttpClient()
            {
                Timeout = TimeSpan.FromSeconds(30),
            };

            // The token is copied into the default headers once, when the client is built. A
            // credential change after this reaches requests only when another instance is
            // constructed.
            httpClient.DefaultRequestHeaders.Add("token", CALDARIO.DataAccess.CALDARIODataConnection.Instance.WebApiCredentials);
        }

        public int Add<T>(T item)
        {
            // The route is the type name plus /Add, e.g. Driver/Add. The int returned is whatever
            // number the server sends back. An empty reply gives 0, which WebHookEventAddRange
            // treats as not added.
            string request = ControllerName<T>() + "/Add";
            return ExecuteRequest<int>(HttpMethod.Post, request, JsonConvert.SerializeObject(item));
        }

        public int Update<T>(T item)
        {
            string request = ControllerName<T>() + "/Update";
            // PUT to {Type}/Update, with the entity sent as a JSON string literal, as described in
            // ExecuteRequest.
            return ExecuteRequest<int>(HttpMethod.Put, request, JsonConvert.SerializeObject(item));
        }

        public int Delete<T>(T item)
        {
            string request = ControllerName<T>() + "/Delete";
            // DELETE with the whole entity in the body rather than an id in the path.
            // DepartmentDelete relies on this and builds a Department that holds only its Id.
            return ExecuteRequest<int>(HttpMethod.Delete, request, JsonConvert.SerializeObject(item));
        }

        public T Get<T>(int id)
        {
            // The id is a path segment, e.g. Part/Get/42. An empty or null reply returns null for
            // reference types rather than throwing.
            string request = $"{ControllerName<T>()}/Get/{id}";
            return ExecuteRequest<T>(HttpMethod.Get, request);
        }

        public T Get<T>(string name)
        {
            // Encode turns a null name into an empty value, so the request becomes
            // {Type}/Get?name= instead of failing on the client.
            var encodedName = Encode(name);
            string request = ControllerName<T>() + "/Get?name=" + encodedName;
            return ExecuteRequest<T>(HttpMethod.Get, request);
        }

        public T GetAll<T>(object obj = null)
        {
            // The route comes from the collection type's name, and only one suffix is removed.
            // Examples: PartList becomes Part/GetAll, Departments becomes Department/GetAll, and
            // ChassisDetailsList becomes ChassisDetails/GetAll. The List test comes before the s
            // test, so the trailing s of ChassisDetails survives. A name with neither suffix, such
            // as Personnel, is used as it stands.
            string responseType = typeof(T).Name;

            if (responseType == "PartCategories")
            {
                // The plain s rule would turn PartCategories into PartCategorie, so this name is
                // mapped by hand. Any other irregular plural needs its own entry here.
                responseType = "PartCategory";
            }
            else if (responseType.EndsWith("List"))
            {
                responseType = responseType.Substring(0, responseType.Length - 4);
            }
            else if (responseType.EndsWith("s"))
            {
                responseType = responseType.Substring(0, responseType.Length - 1);
            }

            // GetAll always issues a GET with no body; a listing that needs more than one filter
            // value has to build its own route, as the hand-written calls in this class do.
            string request = responseType + "/GetAll";

            if (obj != null)
            {
                // obj is appended through ToString whenever it is not null, so 0 and false are
                // still sent. For example, GetAll<Departments>(0) requests Department/GetAll/0,
                // and a bool argument gives a segment of True or False.
                request += $"/{obj}";
            }

            return ExecuteRequest<T>(HttpMethod.Get, request);
        }

        public string ControllerName<T>()
        {
            var typeName = typeof(T).Name;

            // Person is the only type whose route differs from its class name. Add(person) posts
            // to Personnel/Add, matching the Personnel routes used by PersonGetGroups and
            // PersonIsInGroup. Any new type whose controller name differs from its class name must
            // be added here.
            if (typeName == "Person")
            {
                typeName = "Personnel";
            }

            return typeName;
        }

        public DataTable ForecastingPartDistances(int selectedPartId)
        {
            string request = $"Part/ForecastDistance/{selectedPartId}";
            return ExecuteRequest<DataTable>(HttpMethod.Get, request);
        }

        public LocationList EnumerateLocations(bool chassisOnly, bool sharedOnly, bool excludeHolding = false)
        {
            // excludeHolding defaults to false, so existing two-argument calls keep including
            // holding locations.
            string request = $"Location/GetAll?chassisonly={chassisOnly}&sharedonly={sharedOnly}&excludeholding={excludeHolding}";
            return ExecuteRequest<LocationList>(HttpMethod.Get, request);
        }

        /// <summary>
        /// Uses the same SetTeam action name as Component/SetTeam, but on the Location controller,
        /// with both ids in the query.
        /// </summary>
        public void LocationSetTeam(int locationId, int teamId)
        {
            string request = $"Location/SetTeam?locationid={locationId}&teamid={teamId}";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        /// <summary>
        /// The lock flag goes out as True or False, e.g. Location/Lock?locationid=5&amp;lock=True.
        /// </summary>
        public void LocationLock(int locationId, bool set)
        {
            string request = $"Location/Lock?locationid={locationId}&lock={set}";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        public int ChassisDelete(Location chassis)
        {
            string request = $"Location/ChassisDelete";
            // chassis is passed as an object and so goes out as a JSON object body on the DELETE.
            return ExecuteRequest<int>(HttpMethod.Delete, request, data: chassis);
        }

        public void ChassisRetire(int locationId, bool set)
        {
            string request = $"Location/Retire?locationid={locationId}&set={set}";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        /// <summary>
        /// This is Location/ComponentCount, a different route from Component/Count used by
        /// ComponentCount, although both take a location id.
        /// </summary>
        public int LocationComponentCount(int locationId)
        {
            string request = $"Location/ComponentCount/{locationId}";
            return ExecuteRequest<int>(HttpMethod.Get, request);
        }

        /// <summary>
        /// Written out by hand, but it is the same Location/Get/{id} route that Get&lt;Location&gt;
        /// would build.
        /// </summary>
        public Location LocationGetDetails(int locationId)
        {
            string request = $"Location/Get/{locationId}";
            return ExecuteRequest<Location>(HttpMethod.Get, request);
        }

        /// <summary>
        /// The location id in the path is the only input; the PUT carries no body and the int reply
        /// is dropped.
        /// </summary>
        public void LocationShare(
            int locationId)
        {
            string request = $"Location/Share/{locationId}";

            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        public void RecordSession(
            ChassisHistory chassisHistory,
            CheckNameList checks,
            Dictionary<int, float> factors)
        {
            // Chassis history and factors are packed into one SessionData and sent as a single
            // request.
            var sessionData = new SessionData(chassisHistory, factors);
            string request = $"Session/Record";
            ExecuteRequest<int>(HttpMethod.Put, request, JsonConvert.SerializeObject(sessionData));
        }

        /// <summary>
        /// Removing and adding a wheel set session, below, use separate actions but the same body:
        /// the wheel history as JSON text.
        /// </summary>
        public void WheelSetRemoveSession(WheelHistory wheelHistory)
        {
            string request = $"Session/WheelSetRemoveSession";
            ExecuteRequest<int>(HttpMethod.Put, request, JsonConvert.SerializeObject(wheelHistory));
        }

        public void WheelSetAddSession(WheelHistory wheelHistory)
        {
            string request = $"Session/WheelSetAddSession";
            ExecuteRequest<int>(HttpMethod.Put, request, JsonConvert.SerializeObject(wheelHistory));
        }

        public void ChassisSetAccident(Location chassis, string subsectionIds)
        {
            string request = $"Session/SetAccident?subsections={subsectionIds}";
            ExecuteRequest<int>(HttpMethod.Put, request, JsonConvert.SerializeObject(chassis));
        }

        public void DatabaseBeginTransaction()
        {
            // Begin, commit and rollback are each separate requests. Any transaction state is held
            // on the server between them.
            string request = $"Database/BeginTransaction";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        public void DatabaseCommitTransaction()
        {
            string request = $"Database/CommitTransaction";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        public void DatabaseRollbackTransaction()
        {
            string request = $"Database/RollbackTransaction";
            ExecuteRequest<int>(HttpMethod.Put, request);
        }

        public string DatabaseUpgrade()
        {
            // The target version comes from LifeCheckDataProvider's MajorVersion and MinorVersion,
            // not from APIVersion.
            string request = $"Database/Upgrade?tomajor={LifeCheckDataProvider.MajorVersion}&tominor={LifeCheckDataProvider.MinorVersion}";
            return ExecuteRequest<string>(HttpMethod.Post, request);
        }

        public bool DatabaseValidateUpgradePermissions()
        {
            // Always true with no request. Permission problems show up only when DatabaseUpgrade
            // itself is called.
            return true;
        }

        public void ReadDatabaseVersion(ref int majorVersion, ref int minorVersion)
        {
            string request = $"Database/Version";
            // The reply is expected as major|minor, e.g. "2|7" gives 2 and 7.
            var version = ExecuteRequest<string>(HttpMethod.Get, request).Split('|');

            // Both values are reset first, so a reply with any other number of parts leaves both
            // at 0.
            majorVersion = minorVersion = 0;

            if (version.Length == 2)
            {
                // A part that does not parse as an int leaves that value at 0.
                int.TryParse(version[0], out majorVersion);
                int.TryParse(version[1], out minorVersion);
            }
        }

        /// <summary>
        /// type is a plain int, not an enum, and goes into the query unchanged next to the parent
        /// id.
        /// </summary>
        public bool HasAttachments(int type, int parentId)
        {
            string request = $"Overview/HasAttachments?type={type}&parentid={parentId}";
            return ExecuteRequest<bool>(HttpMethod.Get, request);
        }

        /// <summary>
        /// The Overview and report DataTable calls return null on an empty reply, so callers must
        /// check for null before reading rows.
        /// </summary>
        public DataTable GetUsageStatistics()
        {
            string request = $"Overview/UsageStatistics";
            return ExecuteRequest<DataTable>(HttpMethod.Get, request);
        }

        /// <summary>
        /// Reads the overview statistics in one round-trip.
        /// </summary>
        /// <returns>Typed overview statistics from the Web API.</returns>
        public OverviewStatistics OverviewStatistics()
        {
            string request = $"Overview/Statistics";
            return ExecuteRequest<OverviewStatistics>(HttpMethod.Get, request);
        }

        public DataTable OverviewComponentStatusCounts()
        {
            string request = $"Overview/ComponentStatusCounts";
            return ExecuteRequest<DataTable>(HttpMethod.Get, request);
        }

        /// <summary>
        /// number becomes the path segment and is not checked on the client, so 0 or a negative
        /// value is sent as it stands.
        /// </summary>
        public DataTable OverviewGetMostCommonParts(int number)
        {
            string request = $"Overview/GetMostCommonParts/{number}";
            return ExecuteRequest<DataTable>(HttpMethod.Get, request);
        }

        public DataTable OverviewComponentLife(int partId)
        {
            string request = $"Overview/GetComponentLife/{partId}";
            return ExecuteRequest<DataTable>(HttpMethod.Get, request);
        }

        public DataTable ServicingReport(string checkname, int partId, int teamId, DateTime fromDate, DateTime toDate)
        {
            string request = $"Report/Servicing?checkname={checkname}&partid={partId}&teamid={teamId}&since={fromDate:yyyy-MM-dd}&before={toDate:yyyy-MM-dd}";
            return ExecuteRequest<DataTable>(HttpMethod.Get, request);
        }

        /// <summary>
        /// Execute Web Request and return the typed response
        /// </summary>
        /// <param name="method">Method type GET, PUT, etc</param>
        /// <param name="call">The call should be relative to the API URL, i.e. Part/GetAll</param>
        /// <param name="data">The object the will be processed in the body of the call</param>
        private T ExecuteRequest<T>(HttpMethod method, string call, object data = null)
        {
            // Extra part is for the API versioning.
            var requestUrl = $"{CALDARIO.DataAccess.CALDARIODataConnection.Instance.WebApiUrl}{APIVersion}/{call}";

            // Declared before the two try blocks so the packaging block can build the message and
            // the sending block can use it.
            string jsonResponse;
            // Building the message and sending it sit in separate try blocks, so their catch
            // blocks can tell a packaging failure, where nothing was sent, apart from a failure
            // during or after sending.
            HttpRequestMessage requestMessage;
            // Kept outside the try so the same settings object, once built, is passed on to
            // DeserializeResponse.
            JsonSerializerSettings jsonsettings;

            try
            {
                // The same settings are used to build the request body and to read the reply.
                // DateParseHandling.None keeps date text as a plain string token until ToObject
                // converts it into the target property's type. NullValueHandling.Ignore leaves
                // null properties out of outgoing objects and leaves a property at its constructor
                // value when the reply carries null for it. Int32Converter applies in both
                // directions.
                jsonsettings = new JsonSerializerSettings
                {
                    DateParseHandling = DateParseHandling.None,
                    NullValueHandling = NullValueHandling.Ignore,
                    DefaultValueHandling = DefaultValueHandling.Include,
                    Converters = new[] { new Int32Converter() },
                };
                // data is serialized here even when the caller has already turned it into JSON
                // text. Add, Update, Delete and the other callers that pass
                // JsonConvert.SerializeObject(...) therefore send a JSON string literal. For
                // example, the text {"Id":5} goes out as "{\"Id\":5}". Objects passed directly,
                // such as the anonymous objects in the WebHookEvent calls, the chassis in
                // ChassisDelete and the template in BuildTemplateRetire, go out as a plain JSON
                // object. A scalar such as the 0 from SetSetting is sent as the body 0. Text that
                // was serialized beforehand was built with JsonConvert defaults, so its null
                // properties are kept. Only data passed directly gets NullValueHandling.Ignore and
                // Int32Converter. Changing how any caller passes data changes the body shape the
                // server receives.
                var jsonData = JsonConvert.SerializeObject(data, jsonsettings);

                // Content is attached only when data is not null. GET calls and most PUT calls
                // therefore go out with no body, while a DELETE with data carries one. An invalid
                // base URL makes new Uri throw here, and the catch below reports that failure too.
                requestMessage = new HttpRequestMessage
                {
                    Method = method,
                    RequestUri = new Uri(requestUrl),
                    Content = data == null ? null : new StringContent(jsonData, System.Text.Encoding.UTF8, "application/json"),
                };
            }
            catch (Exception ex)
            {
                // Reached for a serialization failure or a malformed URL. Only the cause's message
                // text is carried over, not the exception object. Nothing has been sent to the
                // server at this point.
                throw new HttpRequestException($"ExecuteRequest: Exception while packaging JSON data, message is {ex.Message}.");
            }

            try
            {
                // Blocks on .Result, so this method is synchronous for every caller. Transport
                // failures and the 30-second timeout arrive as an AggregateException, whose inner
                // message the catch below appends.
                var response = httpClient.SendAsync(requestMessage).Result;

                if (!response.IsSuccessStatusCode)
                {
                    // The error body is read so the server's own explanation ends up in the
                    // exception text. This throw is caught by the catch below and rewrapped. Every
                    // failure after packaging, including a failed deserialization, therefore
                    // reaches the caller as HttpRequestException.
                    var responseContent = response.Content.ReadAsStringAsync().Result;
                    throw new Exception($"Error calling web API '{call}': {response.StatusCode} - {response.ReasonPhrase}. More details: {responseContent}");
                }

                // Read only after a success status. An empty body here leads DeserializeResponse
                // to return default(T), so a void-style call that gets no content still succeeds.
                jsonResponse = response.Content.ReadAsStringAsync().Result;

                return DeserializeResponse<T>(jsonResponse, jsonsettings);
            }
            catch (Exception ex)
            {
                // Both .Result and DeserializeResponse wrap the real cause, so the inner message
                // is appended to keep it visible. For a non-success status the first message
                // already holds the status code, reason phrase and response body.
                throw new HttpRequestException($"Request '{call}' failed with exception, message is {ex.Message} {ex.InnerException?.Message}.");
            }
        }

        /// <summary>
        /// Converts the API response into the requested .NET type.
        /// A string token is returned directly when a string is expected; JSON that has been wrapped in
        /// JSON strings is unwrapped before the structured object is materialised.
        /// </summary>
        /// <typeparam name="T">The expected response type.</typeparam>
        /// <param name="content">The raw response content returned by the Web API.</param>
        /// <param name="jsonSettings">JSON settings used for null and defaulted property behaviour.</param>
        /// <returns>The requested typed result, or the default value for empty or null content.</returns>
        T DeserializeResponse<T>(string content, JsonSerializerSettings jsonSettings)
        {
            // The Blank/Null Checks
            if (string.IsNullOrWhiteSpace(content)) return default(T);

            try
            {
                // Load the JSON into a generic token without parsing DateTimes
                var token = ParseJsonToken(content, jsonSettings);

                // Whitespace-only replies have already returned default(T), and a literal JSON
                // null gets the same result. An int call then returns 0, a bool call false and an
                // object call null, with no exception.
                if (token == null || token.Type == Newtonsoft.Json.Linq.JTokenType.Null)
                    return default(T);

                // If the expected .NET type is a String and the JSON token is a String,
                // unwrap it completely and bypass the object serializer.
                if (typeof(T) == typeof(string) && token.Type == Newtonsoft.Json.Linq.JTokenType.String)
                {
                    // For string results the text inside the quotes is returned unchanged, even
                    // when it looks like JSON, so string callers never enter the unwrap loop. A
                    // non-string token requested as string, such as a bare true, skips this and is
                    // converted by ToObject, giving True.
                    return (T)(object)Newtonsoft.Json.Linq.Extensions.Value<string>(token);
                }

                // Some WebApiControllers use `JsonConvert.SerializeObject(result)` which escapes the JSON, wrapping it in a JSON string. 
                // This loop detects if the token is a String, unwraps it, and attempts to parse the unwrapped text as a structured Object/Array again.
                while (token.Type == Newtonsoft.Json.Linq.JTokenType.String)
                {
                    // Each pass removes one layer of quoting. For T = List<int>, the reply "[1,2]"
                    // yields the text [1,2], which parses as an array and ends the loop. A reply
                    // quoted twice needs two passes. The text gets shorter on every pass, so the
                    // loop always ends.
                    var unescapedPayload = Newtonsoft.Json.Linq.Extensions.Value<string>(token);

                    // A reply of "" is treated the same as an empty reply.
                    if (string.IsNullOrWhiteSpace(unescapedPayload))
                        return default(T);

                    // The trim is only for the prefix test. The untrimmed text is what gets parsed
                    // again, and the parser skips the surrounding whitespace anyway.
                    var trimmedPayload = unescapedPayload.Trim();

                    // Plain text cannot be converted to a structured type.
                    if (!trimmedPayload.StartsWith("{") &&
                        !trimmedPayload.StartsWith("[") &&
                        !trimmedPayload.StartsWith("\""))
                    {
                        // A quoted scalar cannot become a number or bool here. "5" requested as
                        // int, or "true" requested as bool, throws. Callers that may get such
                        // replies ask for string and parse it themselves, as
                        // DepartmentHasComponents does.
                        throw new JsonSerializationException("Cannot convert the string response '" + unescapedPayload + "' to " + typeof(T).Name + ".");
                    }

                    // We successfully unescaped a string that contained an object/array! Parse it again.
                    token = ParseJsonToken(unescapedPayload, jsonSettings);

                    if (token == null || token.Type == Newtonsoft.Json.Linq.JTokenType.Null)
                        return default(T);
                }

                // Materialise the structured response directly. JTokenType.String has already been unwrapped above,
                // including repeatedly unwrapping escaped JSON objects/arrays.
                var serializer = JsonSerializer.Create(jsonSettings);
                // The serializer is built from the same settings, so Int32Converter and the null
                // rule also apply to the final conversion. Date strings left unparsed by
                // DateParseHandling.None are converted here, when they are assigned to DateTime
                // members.
                return token.ToObject<T>(serializer);
            }
            catch (Exception ex)
            {
                // The full raw reply goes into the message, and ExecuteRequest wraps this
                // exception once more. A large reply therefore produces a large exception message.
                throw new JsonSerializationException("Unable to deserialize the Web API response to " + typeof(T).Name + ". Response: " + content, ex);
            }
        }

        /// <summary>
        /// Parses JSON content using the date handling of the supplied settings.
        /// </summary>
        /// <param name="json">The JSON text to parse.</param>
        /// <param name="jsonSettings">The settings whose date handling should be used.</param>
        /// <returns>The parsed JSON token.</returns>
        Newtonsoft.Json.Linq.JToken ParseJsonToken(string json, JsonSerializerSettings jsonSettings)
        {
            using (var stringReader = new System.IO.StringReader(json))
            using (var reader = new JsonTextReader(stringReader))
            {
                // The reader is set up by hand so the settings' DateParseHandling applies. Parsing
                // with default settings would turn ISO-looking strings into Date tokens. A string
                // reply would then no longer be of type String and would miss the direct string
                // return above.
                reader.DateParseHandling = jsonSettings.DateParseHandling;
                return Newtonsoft.Json.Linq.JToken.Load(reader);
            }
        }

        static string Encode(string value)
        {
            // Null becomes an empty value instead of the ArgumentNullException that
            // Uri.EscapeDataString would throw. For example, "A&B C" becomes A%26B%20C, so it
            // cannot end the parameter early.
            return Uri.EscapeDataString(value ?? string.Empty);
        }
    }
}
