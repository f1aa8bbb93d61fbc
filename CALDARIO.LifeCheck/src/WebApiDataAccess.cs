/*
 * Maps each data operation of the application onto one HTTP call against a versioned web API and
 * returns the reply as a typed object. Every public method turns its arguments into a relative
 * path with a query string and hands it to ExecuteRequest. ExecuteRequest prefixes the configured
 * base URL and version, sends the request synchronously through one static HttpClient that carries
 * a token header, and parses the response body into the requested type. Generic Add, Update,
 * Delete, Get and GetAll derive the controller segment from the type name, while the named methods
 * hard-code theirs. The constructor must run before any call, because it creates the shared
 * client, and any failure inside a request reaches the caller as an HttpRequestException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CALDARIO.DataAccess;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Derives from DataAccess.DataAccess. Apart from LastError it keeps no per-instance state:
    /// every call goes through the static client and the configuration in
    /// CALDARIODataConnection.Instance.
    /// </summary>
    public class WebApiDataAccess : DataAccess.DataAccess
    {
        /// <summary>
        /// Shared by all instances and assigned only in the constructor. Before any instance has
        /// been built it is null, so a request fails inside ExecuteRequest and surfaces as an
        /// HttpRequestException. Building another instance replaces the client that every existing
        /// instance uses.
        /// </summary>
        private static HttpClient httpClient;
        /// <summary>
        /// Inserted into every request URL straight after the configured base URL and followed by a
        /// slash, so all calls go to the same API version, e.g. {base}574/Audit/Add.
        /// </summary>
        private static readonly string APIVersion = "574";
        public string LastError { get; set; }

        #region Constructors & Destructors

        /// <summary>
        /// Builds a new client and attaches the credentials from CALDARIODataConnection.Instance.
        /// Because the client is static, the credentials and timeout of the most recently built
        /// instance apply to every instance.
        /// </summary>
        public WebApiDataAccess()
        {
            // Requests that take longer than 30 seconds are cancelled. ExecuteRequest reports that
            // as an HttpRequestException, the same as any other failure.
            httpClient = new HttpClient() { Timeout = TimeSpan.FromSeconds(30) };
            // The credential value is read once, here, and sent as a "token" header on every
            // request. A later change to the credentials takes effect only when a new instance is
            // built.
            httpClient.DefaultRequestHeaders.Add("token", CALDARIODataConnection.Instance.WebApiCredentials);
        }

        #endregion

        /// <summary>
        /// Posts the item to "{controller}/Add" and returns the integer the server replies with, or
        /// 0 when the reply body is empty. The item is serialized here with default settings, so
        /// nulls and zero values are kept, and ExecuteRequest then sends that JSON text as a JSON
        /// string. The controller comes from the compile-time T, so Add&lt;Person&gt; posts to
        /// "Personnel/Add".
        /// </summary>
        public int Add<T>(T item)
        {
            string method = ControllerName<T>() + "/Add";
            return ExecuteRequest<int>(HttpMethod.Post, method, JsonConvert.SerializeObject(item));
        }

        /// <summary>
        /// Follows the same flow as Add but sends a PUT to "{controller}/Update". The returned int
        /// is whatever the server sends, and 0 when the body is empty.
        /// </summary>
        public int Update<T>(T item)
        {
            string method = ControllerName<T>() + "/Update";
            return ExecuteRequest<int>(HttpMethod.Put, method, JsonConvert.SerializeObject(item));
        }

        /// <summary>
        /// The DELETE request carries the whole serialized item in its body, and no id goes into
        /// the path. The server's integer reply is returned, or 0 when the body is empty.
        /// </summary>
        public int Delete<T>(T item)
        {
            string method = ControllerName<T>() + "/Delete";
            return ExecuteRequest<int>(HttpMethod.Delete, method, JsonConvert.SerializeObject(item));
        }

        /// <summary>
        /// Reads one entity by id from the path, e.g. Get&lt;Location&gt;(12) requests
        /// "Location/Get/12". An empty reply yields default(T), which is null for class types.
        /// </summary>
        public T Get<T>(int id)
        {
            string method = string.Format("{0}/Get/{1}", ControllerName<T>(), id);
            return ExecuteRequest<T>(HttpMethod.Get, method);
        }

        /// <summary>
        /// Looks the entity up by name through the query string. The name is escaped with
        /// EscapeDataString, so spaces, &amp; and = reach the server intact. A null name throws
        /// ArgumentNullException before any request is made.
        /// </summary>
        public T Get<T>(string name)
        {
            string name2 = Uri.EscapeDataString(name);
            string method = ControllerName<T>() + "/Get?name=" + name2;
            return ExecuteRequest<T>(HttpMethod.Get, method);
        }

        /// <summary>
        /// Builds the controller from the collection type's name instead of calling ControllerName.
        /// A trailing "List" is removed, otherwise one trailing "s", so
        /// GetAll&lt;ComponentList&gt;() calls "Component/GetAll" and GetAll&lt;Faults&gt;(7) calls
        /// "Fault/GetAll/7". The Person-to-Personnel mapping is not applied here.
        /// </summary>
        public T GetAll<T>(object obj = null)
        {
            string name = typeof(T).Name;
            // "List" is tested before "s", so a name ending in "List" loses all four letters and
            // never reaches the single-letter case.
            if (name.EndsWith("List"))
            {
                name = name.Substring(0, name.Length - 4);
            }
            else if (name.EndsWith("s"))
            {
                name = name.Substring(0, name.Length - 1);
            }

            string method = name + "/GetAll";
            // A non-null obj is appended as one more path segment using its ToString. A DateTime
            // or float therefore appears in the current culture's format, not in yyyy-MM-dd.
            if (obj != null) method += string.Format("/{0}", obj);
            return ExecuteRequest<T>(HttpMethod.Get, method);
        }

        /// <summary>
        /// Uses typeof(T).Name, the type argument known at the call site, and not the runtime type
        /// of the item. An object of a derived class passed through a base-typed variable therefore
        /// goes to the base class's controller.
        /// </summary>
        public string ControllerName<T>()
        {
            string typeName = typeof(T).Name;
            if (typeName == "Person") typeName = "Personnel";  // Messy... dont like it. But life is imperfect.
            return typeName;
        }

        // =============================================================
        #region Controller Methods

        public Audits EnumerateAudits(DateTime sinceDate, string username, bool includeParts, bool includeComponents, bool includeOther)
        {
            // Dates are sent as yyyy-MM-dd, so any time of day in sinceDate is dropped. The three
            // flags are formatted as "True" or "False", and username is inserted as given.
            string call = string.Format("Audit/GetAll?since={0:yyyy-MM-dd}&user={1}&parts={2}&components={3}&other={4}",
                sinceDate, username, includeParts, includeComponents, includeOther);
            return ExecuteRequest<Audits>(HttpMethod.Get, call);
        }

        public Audits EnumerateAudits(string partnumber, string lifecode)
        {
            // Both values are escaped and must not be null, because EscapeDataString throws on
            // null.
            string call = "Audit/GetAll?partnumber=" + Uri.EscapeDataString(partnumber) + "&lifecode=" + Uri.EscapeDataString(lifecode);
            return ExecuteRequest<Audits>(HttpMethod.Get, call);
        }

        public void PurgeAudits(DateTime beforeDate)
        {
            // Only the date reaches the server, sent with PUT. The Audits reply is requested but
            // discarded, and a failure still throws.
            string call = string.Format("Audit/Purge?before={0:yyyy-MM-dd}", beforeDate);
            ExecuteRequest<Audits>(HttpMethod.Put, call);
        }

        public int AuditAdd(Audit item)
        {
            // Does the same as Add<Audit>: it posts the pre-serialized audit to "Audit/Add" and
            // returns the server's integer.
            string call = "Audit/Add";
            return ExecuteRequest<int>(HttpMethod.Post, call, JsonConvert.SerializeObject(item));
        }

        public Audit AuditFind(int id)
        {
            // Fetches a single audit by the id in the path. An empty reply yields null.
            string call = string.Format("Audit/Get/{0}", id);
            return ExecuteRequest<Audit>(HttpMethod.Put, call);
        }

        public void AuditDelete(Audit item)
        {
            // Does the same as Delete<Audit>, except that the server's integer reply is discarded.
            string call = "Audit/Delete";
            ExecuteRequest<int>(HttpMethod.Delete, call, JsonConvert.SerializeObject(item));
        }

        public void CalibrationDeleteForPart(Calibration calibration, int partId)
        {
            // The part id goes in the path and the serialized calibration in the DELETE body, so
            // both reach the server in the same request.
            string call = string.Format("Calibration/Delete/{0}", partId);
            ExecuteRequest<int>(HttpMethod.Delete, call, JsonConvert.SerializeObject(calibration));
        }

        public CalibrationValueList EnumerateCalibrationValues(int calibrationId, int componentId, bool returnLastOnly)
        {
            // Both ids are always sent, including when they are zero. returnLastOnly goes out as
            // "True" or "False".
            string call = string.Format(
                "CalibrationValue/GetAll?calibrationid={0}&componentid={1}&lastonly={2}",
                calibrationId, componentId, returnLastOnly);
            return ExecuteRequest<CalibrationValueList>(HttpMethod.Get, call);
        }

        public void CalibrationValuesAddMiles(int locationId, DateTime date, float distance, int factorId, float factorValue)
        {
            // distance and factorValue are formatted by string.Format under the current culture.
            // For example, 12.5 appears as "12.5", or as "12,5" where the comma is the decimal
            // separator.
            string call =
                string.Format("CalibrationValue/AddMiles?locationid={0}&date={1:yyyy-MM-dd}&distance={2}&factorid={3}&factorvalue={4}",
                    locationId, date, distance, factorId, factorValue);
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public ChassisHistoryList ChassisHistoryEnumerate(int chassisId, DateTime sinceDate, DateTime beforeDate)
        {
            // Both bounds are sent as dates only, so hours and minutes in sinceDate and beforeDate
            // have no effect on the query.
            string call = string.Format("ChassisHistory/GetAll?chassisid={0}&since={1:yyyy-MM-dd}&before={2:yyyy-MM-dd}",
                chassisId, sinceDate, beforeDate);
            return ExecuteRequest<ChassisHistoryList>(HttpMethod.Get, call);
        }

        public ChassisHistoryList ChassisHistoryEnumerate(int chassisId, string eventname)
        {
            // eventname is escaped and must not be null. chassisId is sent as a plain number.
            string call = string.Format("ChassisHistory/GetAll?chassisid={0}&eventname={1}", chassisId, Uri.EscapeDataString(eventname));
            return ExecuteRequest<ChassisHistoryList>(HttpMethod.Get, call);
        }

        public ChassisHistoryList ChassisHistoryGetLastSession(int chassisId)
        {
            // Asks for the chassis history of the chassis's last session as a list. An empty reply
            // yields null.
            string call = string.Format("ChassisHistory/GetLastSession/{0}", chassisId);
            return ExecuteRequest<ChassisHistoryList>(HttpMethod.Get, call);
        }

        public int GetSubSessionIndex(string sessionName, int chassisId, DateTime onDate)
        {
            // sessionName is escaped. An empty reply returns 0, which cannot be told apart from an
            // index of 0.
            string call = string.Format("ChassisHistory/SubSessionIndex?sessionname={0}&chassisid={1}&date={2:yyyy-MM-dd}",
                Uri.EscapeDataString(sessionName), chassisId, onDate);
            return ExecuteRequest<int>(HttpMethod.Get, call);
        }

        public void ChassisHistoryUpdateDistance(int chassisHistoryId, float newDistance)
        {
            // newDistance is formatted under the current culture, the same as the other float
            // values in this class.
            string call = string.Format("ChassisHistory/UpdateDistance?id={0}&value={1}", chassisHistoryId, newDistance);
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public void ChassisHistoryUpdateDurations(int chassisHistoryId, int newDuration1, int newDuration2)
        {
            // Both durations are sent in one PUT to the "UpdateDuration" action, with no request
            // body.
            string call = string.Format("ChassisHistory/UpdateDuration?id={0}&value1={1}&value2={2}", chassisHistoryId, newDuration1, newDuration2);
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public List<string> EnumerateChassisHistoryEventNames(DateTime? sinceDate)
        {
            // When sinceDate is null, a fixed default start date from the code is used, so the
            // call always carries a since value.
            if (!sinceDate.HasValue) sinceDate = new DateTime(2020, 1, 1);
            string call = string.Format("ChassisHistory/EventNames?since={0:yyyy-MM-dd}", sinceDate.Value);
            return ExecuteRequest<List<string>>(HttpMethod.Get, call);
        }

        public ChassisHistoryList EnumerateChassisHistoryForEventName(string eventName)
        {
            // eventName is escaped and must not be null. The reply is a list of chassis history
            // rows.
            string call = "ChassisHistory/GetForEvent?eventname=" + Uri.EscapeDataString(eventName);
            return ExecuteRequest<ChassisHistoryList>(HttpMethod.Get, call);
        }

        public ChassisHistoryList EnumerateChassisHistoryWithFaults(string eventName, int chassisId)
        {
            // Combines an escaped event name with a chassis id. The reply is deserialized into a
            // ChassisHistoryList.
            string call = string.Format("ChassisHistory/GetWithFaults?eventname={0}&chassisid={1}",
                Uri.EscapeDataString(eventName), chassisId);
            return ExecuteRequest<ChassisHistoryList>(HttpMethod.Get, call);
        }

        public ChassisHistoryList GetLastSessionRun(int chassisId)
        {
            // Calls a different endpoint from ChassisHistoryGetLastSession, although both take
            // only the chassis id in the path and return a list.
            string call = string.Format("ChassisHistory/LastSessionRun/{0}", chassisId);
            return ExecuteRequest<ChassisHistoryList>(HttpMethod.Get, call);
        }

        public ChassisHistoryList EnumerateChassisHistoryToSynchronize(bool all)
        {
            // The flag becomes a path segment, e.g. "ChassisHistory/ToSynchronize/True".
            string call = string.Format("ChassisHistory/ToSynchronize/{0}", all);
            return ExecuteRequest<ChassisHistoryList>(HttpMethod.Get, call);
        }

        public ChassisHistoryList EnumerateChassisHistoryToExport(int chassisId)
        {
            // Asks for the rows of one chassis as a list. An empty reply yields null.
            string call = string.Format("ChassisHistory/ToExport/{0}", chassisId);
            return ExecuteRequest<ChassisHistoryList>(HttpMethod.Get, call);
        }

        public bool BuildTemplateInUse(int templateId)
        {
            // The reply is read as a bool, and an empty body gives false.
            string call = string.Format("BuildTemplate/InUse/{0}", templateId);
            return ExecuteRequest<bool>(HttpMethod.Get, call);
        }

        public BuildTemplates EnumerateBuildTemplates(BuildTemplate.TemplateType ofType, bool retiredOnly)
        {
            // The template type goes out as its integer value, not its member name. retiredOnly
            // goes out as "True" or "False".
            string call = string.Format("BuildTemplate/GetAll?type={0}&retired={1}", (int)ofType, retiredOnly);
            return ExecuteRequest<BuildTemplates>(HttpMethod.Get, call);
        }

        public BuildTemplates EnumerateBuildTemplateForPart(int partId)
        {
            // Returns the templates linked to the part. An empty reply yields null.
            string call = string.Format("BuildTemplate/GetForPart/{0}", partId);
            return ExecuteRequest<BuildTemplates>(HttpMethod.Get, call);
        }

        public BuildTemplate GetBuildTemplateForChassis(string name)
        {
            // The parameter is replaced by its escaped form before the query is built. A null name
            // throws before the request.
            name = Uri.EscapeDataString(name);
            string call = "BuildTemplate/GetForChassis?chassisname=" + name;
            return ExecuteRequest<BuildTemplate>(HttpMethod.Get, call);
        }

        public void BuildTemplateRetire(BuildTemplate template)
        {
            string call = "BuildTemplate/Retire";
            // Passes the template object itself, not pre-serialized JSON. ExecuteRequest therefore
            // serializes it with its own settings, which drop null and default-valued properties,
            // and sends it as a JSON object rather than as a string.
            ExecuteRequest<BuildTemplate>(HttpMethod.Put, call, template);
        }

        public BuildTemplateParts EnumerateTemplateParts(int templateChassisId, int parentPartId)
        {
            // Both ids go in the query string. The reply is deserialized into BuildTemplateParts.
            string call = string.Format("BuildTemplatePart/GetAll?chassisid={0}&partid={1}", templateChassisId, parentPartId);
            return ExecuteRequest<BuildTemplateParts>(HttpMethod.Get, call);
        }

        public void TemplatePartRemove(BuildTemplatePart item)
        {
            string call = "BuildTemplatePart/Remove";
            // Removal uses PUT with the serialized template part as the body, not DELETE.
            ExecuteRequest<int>(HttpMethod.Put, call, JsonConvert.SerializeObject(item));
        }

        public BuildTemplateParts TemplatePartEnumerateForPart(int partId)
        {
            string call = string.Format("BuildTemplatePart/GetForPart/{0}", partId);
            // Looks template parts up by part id. TemplatePartEnumerateForPartClass does the same
            // by part class id.
            return ExecuteRequest<BuildTemplateParts>(HttpMethod.Get, call);
        }

        public BuildTemplateParts TemplatePartEnumerateForPartClass(int partclassId)
        {
            string call = string.Format("BuildTemplatePart/GetForPartClass/{0}", partclassId);
            return ExecuteRequest<BuildTemplateParts>(HttpMethod.Get, call);
        }

        public void TemplatePartSetComment(int templatePartId, string comment)
        {
            // A null comment is replaced by an empty string, which produces "comment=" with no
            // value. Any other text is escaped.
            string call = string.Format("BuildTemplatePart/SetComment?templatepartid={0}&comment={1}", templatePartId, Uri.EscapeDataString(comment ?? ""));
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public void TemplatePartSetOptional(int templatePartId, bool set)
        {
            // The flag is sent as "True" or "False" together with the template part id.
            string call = string.Format("BuildTemplatePart/SetOptional?templatepartid={0}&set={1}", templatePartId, set);
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public BuildTemplateComponents EnumerateTemplateComponents(int templateId, string chassisName)
        {
            // chassisName is inserted into the query as given, while templateId is a plain number.
            string call = string.Format("BuildTemplateComponent/GetAll?templateid={0}&chassisname={1}", templateId, chassisName);
            return ExecuteRequest<BuildTemplateComponents>(HttpMethod.Get, call);
        }

        public BuildTemplateComponent GetTemplateComponentForComponent(int componentId)
        {
            // Returns the single template component for the component, or null when the reply is
            // empty.
            string call = string.Format("BuildTemplateComponent/GetForComponent/{0}", componentId);
            return ExecuteRequest<BuildTemplateComponent>(HttpMethod.Get, call);
        }

        public void TemplateComponentRemoveForComponent(int componentId)
        {
            string call = string.Format("BuildTemplateComponent/RemoveForComponent/{0}", componentId);
            // Sends a PUT with no body. The BuildTemplateComponent result type is requested but
            // not used.
            ExecuteRequest<BuildTemplateComponent>(HttpMethod.Put, call);
        }

        public CheckNameList EnumerateChecksForPart(int partId)
        {
            // Lists the check names attached to the part. An empty reply yields null.
            string method = string.Format("CheckName/GetForPart/{0}", partId);
            return ExecuteRequest<CheckNameList>(HttpMethod.Get, method);
        }

        public CheckValue CheckNamesGetValue(int id, int componentId)
        {
            // Both ids go in the query. The reply is one CheckValue.
            string call = string.Format("CheckName/Get?checkid={0}&componentid={1}", id, componentId);
            return ExecuteRequest<CheckValue>(HttpMethod.Get, call);
        }

        public void CheckReset(CheckValue checkvalues, DateTime dtReset)
        {
            // checkvalues must be non-null, since only its Id is read. The reset date is sent
            // without its time.
            string call = string.Format("CheckName/Reset?checkvaluesid={0}&date={1:yyyy-MM-dd}", checkvalues.Id, dtReset);
            ExecuteRequest<CheckValue>(HttpMethod.Put, call);
        }

        public CheckValues CheckValuesEnumerateForPart(int checkId, int partId)
        {
            // CheckValuesEnumerateForPart and CheckValuesEnumerateForPartClass call different
            // actions with the same shape: a check id plus one owner id.
            string call = string.Format("CheckValue/GetForPart?checkid={0}&partid={1}", checkId, partId);
            return ExecuteRequest<CheckValues>(HttpMethod.Get, call);
        }

        public CheckValues CheckValuesEnumerateForPartClass(int checkId, int partclassId)
        {
            string call = string.Format("CheckValue/GetForPartClass?checkid={0}&partclassid={1}", checkId, partclassId);
            return ExecuteRequest<CheckValues>(HttpMethod.Get, call);
        }

        public int CheckUpdateResetDate(int chassisHistoryId, int checkId, string checkname, DateTime newDate, int componentId)
        {
            string call =
                string.Format("CheckValue/UpdateResetDate?chassishistoryid={0}&checkid={1}&checkname={2}&date={3:yyyy-MM-dd}&componentid={4}",
                    chassisHistoryId, checkId, Uri.EscapeUriString(checkname), newDate, componentId);
            return ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public void CheckRecalculate(int checkId, string checkname, int componentId)
        {
            // The wheels flag is fixed at false here. CheckRecalculateWheel calls the same action
            // with it fixed at true.
            string call = string.Format(
                "CheckValue/Recalculate?checkid={0}&checkname={1}&componentid={2}&wheels=false",
                checkId, Uri.EscapeUriString(checkname), componentId);
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public void CheckRecalculateWheel(int checkId, string checkname, int componentId)
        {
            // The only difference from CheckRecalculate is wheels=true in the query.
            string call = string.Format(
                "CheckValue/Recalculate?checkid={0}&checkname={1}&componentid={2}&wheels=true",
                checkId, Uri.EscapeUriString(checkname), componentId);
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public int CheckDeleteReset(int chassisHistoryId, int checkId, string checkname, int componentId, bool wheels)
        {
            // Unlike the two recalculate methods, the caller chooses the wheels flag. The server's
            // integer reply is returned, or 0 when it is empty.
            string call =
                string.Format("CheckValue/DeleteReset?chassishistoryid={0}&checkid={1}&checkname={2}&componentid={3}&wheels={4}",
                    chassisHistoryId, checkId, Uri.EscapeUriString(checkname), componentId, wheels);
            return ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public CheckValueLastReset CheckGetLastReset(string checkname, int componentId)
        {
            // checkname is escaped with EscapeUriString, as in the other CheckValue calls.
            string call = string.Format("CheckValue/GetLastReset?checkname={0}&componentid={1}", Uri.EscapeUriString(checkname), componentId);
            return ExecuteRequest<CheckValueLastReset>(HttpMethod.Get, call);
        }

        public ComponentList GetComponents(int partId, int parentComponentId, int locationId, string issueNumber, string batchNumber, int teamId,
            bool excludeNonTeam, bool excludeChassis, int holdingAreaLocationId)
        {
            // Sends all nine filters on every call. issueNumber and batchNumber go through
            // EscapeUriString and must not be null, because it throws on null.
            string call = string.Format("Component/GetAll?partid={0}&parentid={1}&locationid={2}&issue={3}&batch={4}&teamid={5}&excludenonteam={6}&excludechassis={7}&holdingid={8}",
                partId, parentComponentId, locationId, Uri.EscapeUriString(issueNumber), Uri.EscapeUriString(batchNumber), teamId, excludeNonTeam, excludeChassis, holdingAreaLocationId);
            return ExecuteRequest<ComponentList>(HttpMethod.Get, call);
        }

        public DataTable GetComponentsExtended(int partId, int parentComponentId, int locationId, bool excludeChassis, List<string> displayColumns)
        {
            // displayColumns are joined with "|", e.g. ["Name","Status"] becomes "Name|Status",
            // and the list must not be null. The reply is deserialized straight into a DataTable.
            string call = string.Format("Component/GetAllExtended?partid={0}&parentid={1}&locationid={2}&excludechassis={3}&displayColumns={4}",
                partId, parentComponentId, locationId, excludeChassis, string.Join("|", displayColumns));
            return ExecuteRequest<DataTable>(HttpMethod.Get, call);
        }

        public (DateTime onDate, string onName) ComponentGetFirstUsed(int componentId)
        {
            string method = string.Format("Component/GetFirstUsed/{0}", componentId);
            // If the reply body is empty, firstUsed is null and the next line throws
            // NullReferenceException. That exception is not wrapped by ExecuteRequest.
            var firstUsed = ExecuteRequest<FirstUsed>(HttpMethod.Get, method);
            // Unpacks the two properties of the reply into the named tuple fields onDate and
            // onName.
            return (firstUsed.OnDate, firstUsed.OnName);
        }

        // Get ALL CheckValues for all living components, so checks may be sent up to the web from apps running data entry not on the network
        public CheckValues GetAllCheckValuesForComponents(int partId, int parentComponentId, int locationId, bool excludeChassis)
        {
            // Uses the same four filters as GetComponentsExtended but has no column list, and
            // returns CheckValues instead of a table.
            string call = string.Format("Component/GetCheckValuesForComponents?partid={0}&parentid={1}&locationid={2}&excludechassis={3}",
                partId, parentComponentId, locationId, excludeChassis);
            return ExecuteRequest<CheckValues>(HttpMethod.Get, call);
        }

        // Get ALL ExtensionValues for all living components, so they may be sent up to the web from apps running data entry not on the network
        public DataTable GetAllExtensionValuesForComponents(int partId, int parentComponentId, int locationId, bool excludeChassis)
        {
            // Shares its filter set with the call above. The reply arrives as a DataTable whose
            // columns the server decides.
            string call = string.Format("Component/GetExtensionValuesForComponents?partid={0}&parentid={1}&locationid={2}&excludechassis={3}",
                partId, parentComponentId, locationId, excludeChassis);
            return ExecuteRequest<DataTable>(HttpMethod.Get, call);
        }

        // A set of all components, including at least those at UIILLocations, with their first use
        public Dictionary<int, DateTime> GetUiilComponentsFirstUsedDate()
        {
            string method = "Component/GetUiilFirstUsedDate";
            // The reply is a JSON object, and Json.NET converts its text keys into the int keys of
            // the dictionary.
            return ExecuteRequest<Dictionary<int, DateTime>>(HttpMethod.Get, method);
        }

        public ComponentList FindComponents(string searchText, string lifeCode, bool includeHolding, ComponentList.MatchOn matchOn)
        {
            // searchText is escaped and must not be null. lifeCode is inserted as given, and
            // matchOn is sent as its integer value.
            string method = string.Format("Component/Find?searchstr={0}&lifecode={1}&includeholding={2}&matchon={3}",
                Uri.EscapeDataString(searchText), lifeCode, includeHolding, (int)matchOn);
            return ExecuteRequest<ComponentList>(HttpMethod.Get, method);
        }

        public (ComponentList components, ComponentExtensionValues componentextensions, CheckValues checkvalues, DataTable extables)
            EnumerateComponentsForLife(List<int> locationIds, bool includeHoldingAll, int teamId, bool includeNotTeamOwned,
            string partclasses, List<int> forPartIds, int status, int expirydays, int historyMonths, DateTime changedSinceDate,
            List<string> columns, string check1, string check2)
        {
            // A null locationIds becomes an empty value. forPartIds and columns are joined without
            // a null check, so they must not be null.
            string locations = locationIds == null ? "" : string.Join("|", locationIds);
            string call = string.Format("Component/EnumerateForLife?locations={0}&includeholding={1}", locations, includeHoldingAll);
            call += string.Format("&teamid={0}&includenonteam={1}", teamId, includeNotTeamOwned);
            // partclasses is a preformatted string inserted as given. The part ids are joined with
            // "|", e.g. [4,9] gives "4|9".
            call += string.Format("&partclasses={0}&parts={1}&status={2}", partclasses, string.Join("|", forPartIds), status);
            // changedSinceDate is sent as a date only. expirydays and historyMonths are plain
            // integers.
            call += string.Format("&expirydays={0}&historymonths={1}&changedsincedate={2:yyyy-MM-dd}", expirydays, historyMonths, changedSinceDate);
            call += "&columns=" + String.Join("|", columns);
            call += ("&check1=" + check1);
            call += ("&check2=" + check2);
            // The server returns a single ExtensionTables object. If the reply is empty it is
            // null, and the return statement then throws NullReferenceException.
            var extensionTables = ExecuteRequest<ExtensionTables>(HttpMethod.Get, call);
            // Splits the combined reply into the four named tuple elements, in the same order as
            // they are declared in the signature.
            return (extensionTables.Components, extensionTables.ComponentExtensionValues, extensionTables.CheckValues, extensionTables.EXTable);
        }

        public int ComponentCount(int locationId)
        {
            // Counts through the Component controller. LocationComponentCount asks the Location
            // controller for a count by the same id.
            string call = string.Format("Component/Count/{0}", locationId);
            return ExecuteRequest<int>(HttpMethod.Get, call);
        }

        public ComponentList EnumerateComponentsOnChassis(int locationId, List<int> subSectionIds)
        {
            // A null subSectionIds sends "subsections=" with no value. [2,5] sends
            // "subsections=2|5".
            string subsections = subSectionIds == null ? "" : string.Join("|", subSectionIds);
            string call = string.Format("Component/GetOnChassis?locationid={0}&subsections={1}", locationId, subsections);
            return ExecuteRequest<ComponentList>(HttpMethod.Get, call);
        }

        public ComponentList EnumerateCalibrationComponentsOnChassis(int locationId)
        {
            // Only the location id is sent, in the path. The reply is a ComponentList.
            string call = string.Format("Component/GetCalibrationOnChassis/{0}", locationId);
            return ExecuteRequest<ComponentList>(HttpMethod.Get, call);
        }

        public ComponentList EnumerateComponentsAvailable(int partid)
        {
            // Returns the available components of the part, or null when the reply is empty.
            string call = string.Format("Component/GetAvailable/{0}", partid);
            return ExecuteRequest<ComponentList>(HttpMethod.Get, call);
        }

        public ComponentList EnumerateComponentsOnChassisAndSession(int chassisHistoryId)
        {
            // Looks components up by the chassis history id in the path.
            string call = string.Format("Component/GetByChassisHistory/{0}", chassisHistoryId);
            return ExecuteRequest<ComponentList>(HttpMethod.Get, call);
        }

        public DataTable ComponentEnumerateSessionsToAdd(int locationId, int componentId, DateTime sinceDate, DateTime beforeDate)
        {
            // The date range is sent without times. The reply table's columns are decided by the
            // server.
            string call = string.Format("Component/EnumerateSessionsToAdd?locationid={0}&componentid={1}&since={2:yyyy-MM-dd}&before={3:yyyy-MM-dd}",
                locationId, componentId, sinceDate, beforeDate);
            return ExecuteRequest<DataTable>(HttpMethod.Get, call);
        }

        public DataTable ComponentEnumerateSessionsToRemove(int componentId, DateTime sinceDate, DateTime beforeDate)
        {
            // The same as the call above but without a location, and it calls the "Remove"
            // counterpart.
            string call = string.Format("Component/EnumerateSessionsToRemove?componentid={0}&since={1:yyyy-MM-dd}&before={2:yyyy-MM-dd}",
                componentId, sinceDate, beforeDate);
            return ExecuteRequest<DataTable>(HttpMethod.Get, call);
        }

        public void ComponentMove(Component component, int toLocationId, int toParentComponentId)
        {
            // The destination goes in the query and the component in the PUT body, e.g.
            // "Component/Move?locationid=4&parentid=0".
            string call = string.Format("Component/Move?locationid={0}&parentid={1}",
                toLocationId, toParentComponentId);
            ExecuteRequest<int>(HttpMethod.Put, call, JsonConvert.SerializeObject(component));
        }
        public void ComponentResetLastUsed(int componentId)
        {
            // Sends a PUT with no body. Only the id in the path is passed.
            string call = string.Format("Component/ResetLastUsed/{0}", componentId);
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public void ComponentUpdateFull(Component component)
        {
            // Sends the complete serialized component. ComponentUpdateLife sends the same body to
            // "Component/UpdateLife".
            string call = "Component/UpdateFull";
            ExecuteRequest<int>(HttpMethod.Put, call, JsonConvert.SerializeObject(component));
        }

        public void ComponentUpdateLifeCode(int componentId, string lifeCode)
        {
            // lifeCode is escaped and must not be null.
            string call = string.Format("Component/UpdateLifecode?componentid={0}&lifecode={1}", componentId, Uri.EscapeDataString(lifeCode));
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public void ComponentUpdateAccident(int componentId, bool accident)
        {
            // The flag is sent as "True" or "False" under the query key value.
            string call = string.Format("Component/UpdateAccident?componentid={0}&value={1}", componentId, accident);
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public void ComponentUpdateStarts(int componentId, int starts)
        {
            // The new starts count is sent as an integer.
            string call = string.Format("Component/UpdateStarts?componentid={0}&value={1}", componentId, starts);
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public void ComponentUpdateStatus(int componentId, int status, bool all)
        {
            // The status goes as a number and all as "True" or "False".
            string call = string.Format("Component/UpdateStatus?componentid={0}&status={1}&all={2}", componentId, status, all);
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public void ComponentUpdateTD017(int componentId, DateTime informed, DateTime scrapped)
        {
            // Both dates are required and sent without times. There is no way to send an absent
            // date.
            string call = string.Format("Component/UpdateTD017?componentid={0}&informed={1:yyyy-MM-dd}&scrapped={2:yyyy-MM-dd}",
                componentId, informed, scrapped);
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public void ComponentSetTeam(int componentId, int teamId, bool updateAll)
        {
            // This overload keys the change on a component. The other overload uses the same
            // action but keys it on a location, with no all flag.
            string call = string.Format("Component/SetTeam?componentid={0}&teamid={1}&all={2}", componentId, teamId, updateAll);
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public void ComponentSetTeam(int locationId, int teamId)
        {
            // Sends locationid instead of componentid, and sends no all flag.
            string call = string.Format("Component/SetTeam?locationid={0}&teamid={1}", locationId, teamId);
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public void ComponentSetDirection(int componentId, Component.Direction currentDirection)
        {
            // currentDirection is not cast, so it is formatted as its enum member name rather than
            // as a number, unlike most other enum arguments in this class.
            string call = string.Format("Component/SetDirectional?componentid={0}&direction={1}", componentId, currentDirection);
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public void ComponentUpdateLife(Component component)
        {
            string call = "Component/UpdateLife";
            // Sends the serialized component to the life update action. The server's integer reply
            // is ignored.
            ExecuteRequest<int>(HttpMethod.Put, call, JsonConvert.SerializeObject(component));
        }

        public Component ComponentFind(string partnumber, string lifeCode)
        {
            // Both values are escaped and must not be null.
            string call = "Component/GetComponentWithLifeCode?partno=" + Uri.EscapeDataString(partnumber) + "&lifecode=" + Uri.EscapeDataString(lifeCode);
            return ExecuteRequest<Component>(HttpMethod.Get, call);
        }

        // Sundry is a component stored without a lifecode, per part
        public Component GetSundry(int partId, int locationId)
        {
            // partId and locationId are interpolated as plain integers.
            string call = $"Component/GetSundry?partid={partId}&locationid={locationId}";
            return ExecuteRequest<Component>(HttpMethod.Get, call);
        }

        public Component ComponentFindByMfrPartNumber(string partnumber, string lifeCode)
        {
            // Has the same shape as ComponentFind but calls the manufacturer lookup action.
            string call = "Component/GetByManufacturer?partno=" + Uri.EscapeDataString(partnumber) + "&lifecode=" + Uri.EscapeDataString(lifeCode);
            return ExecuteRequest<Component>(HttpMethod.Get, call);
        }

        public Component ComponentFindByBarcode(string barcode)
        {
            // barcode is escaped and must not be null. An empty reply yields null.
            string call = "Component/GetByBarcode?barcode=" + Uri.EscapeDataString(barcode);
            return ExecuteRequest<Component>(HttpMethod.Get, call);
        }

        public void ComponentReparentChildren(int componentId, int parentIdToSet)
        {
            // Sends a PUT with no body. The Component result type is requested but not used.
            string call = string.Format("Component/Reparent?componentid={0}&parentid={1}", componentId, parentIdToSet);
            ExecuteRequest<Component>(HttpMethod.Put, call);
        }

        public CheckValue ComponentCheckValue(int id)
        {
            // Reads one check value by its own id, given in the path.
            string call = string.Format("CheckValue/Get/{0}", id);
            return ExecuteRequest<CheckValue>(HttpMethod.Get, call);
        }

        public CheckValue ComponentCheckValue(int componentId, string checkName)
        {
            // checkName is interpolated as given, without escaping.
            string call = $"CheckValue/Get?componentid={componentId}&checkname={checkName}";
            return ExecuteRequest<CheckValue>(HttpMethod.Get, call);
        }

        // Get the last note with a includes check from the component or any of its ancestors, if any
        public Note ComponentGetlastNote(int componentId)
        {
            string call = string.Format("Component/LastNote/{0}", componentId);
            // Returns the note from the reply, or null when the body is empty.
            return ExecuteRequest<Note>(HttpMethod.Get, call);
        }

        // Get the last chassis were the component was used
        public string ComponentPreviousLocation(int componentId, DateTime? sinceDate)
        {
            // A null sinceDate is replaced by a fixed default. The boxed DateTime? then formats as
            // yyyy-MM-dd in the same way as a plain DateTime.
            if (!sinceDate.HasValue) sinceDate = new DateTime(2010, 1, 1);
            string call = string.Format("Component/PreviousLocation?componentid={0}&since={1:yyyy-MM-dd}", componentId, sinceDate);
            // The reply is plain text, and it is null when the body is empty.
            return ExecuteRequest<string>(HttpMethod.Get, call);
        }

        public ComponentList EnumerateComponentsToSynchronize()
        {
            string call = "Component/ToSynchronize";
            // Takes no filter and lists every component the server marks for synchronisation.
            return ExecuteRequest<ComponentList>(HttpMethod.Get, call);
        }

        // Enumerate the components, optionally returning only chassis and optional list of chassis to include (0 = return all chassis, > 0 return only chassis in this list)
        public ComponentList EnumerateComponentsUIIL(bool chassisOnly, List<int> chassisToInclude, int year)
        {
            // A null chassisToInclude sends an empty include value. [3,9] sends "include=3|9", and
            // chassisOnly is interpolated as "True" or "False".
            string include = chassisToInclude == null ? "" : string.Join("|", chassisToInclude);
            string call = $"Component/UIIL?chassisonly={chassisOnly}&include={include}&year={year}";
            return ExecuteRequest<ComponentList>(HttpMethod.Get, call);
        }

        public void ComponentsMarkAddedToUIIL(bool all)
        {
            // The flag becomes a path segment, e.g. "Component/MarkAddedToUIIL/False".
            string call = string.Format("Component/MarkAddedToUIIL/{0}", all);
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public ComponentList EnumerateComponents(int partclassId, int forTeamId = 0, bool excludeNonTeam = false)
        {
            // Calls the PartClass controller. The team filter defaults to 0 and the exclusion flag
            // to false when the caller omits them.
            string call = string.Format("PartClass/GetComponents?partclassid={0}&teamid={1}&excludenonteam={2}",
                partclassId, forTeamId, excludeNonTeam);
            return ExecuteRequest<ComponentList>(HttpMethod.Get, call);
        }

        public ComponentList EnumerateComponents(Part.PARTTYPE parttype)
        {
            // The part type is sent as its integer value.
            string call = string.Format("Component/GetByType/{0}", (int)parttype);
            return ExecuteRequest<ComponentList>(HttpMethod.Get, call);
        }

        public ComponentList EnumerateComponentsByService(int servicelevel)
        {
            // Has the same shape as EnumerateComponentsByLife, differing only in the action name.
            string call = string.Format("Component/GetByService/{0}", servicelevel);
            return ExecuteRequest<ComponentList>(HttpMethod.Get, call);
        }

        public ComponentList EnumerateComponentsByLife(int lifelevel)
        {
            // lifelevel is sent as a number in the path.
            string call = string.Format("Component/GetByLife/{0}", lifelevel);
            return ExecuteRequest<ComponentList>(HttpMethod.Get, call);
        }

        public ComponentList ComponentEnumerateInSessions(List<int> sessionIds)
        {
            // sessionIds must not be null. [10,11] becomes "sessions=10|11".
            string ids = string.Join("|", sessionIds);
            string call = "Component/GetInSessions?sessions=" + ids;
            return ExecuteRequest<ComponentList>(HttpMethod.Get, call);
        }

        public void ComponentSetNoteToAcknowledge(int componentid, bool toacknowledge)
        {
            // Both values go in the query string, and there is no body.
            string call = string.Format("Component/SetNoteToAcknowledge?componentid={0}&set={1}", componentid, toacknowledge);
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public List<int> GetUpdatedComponents(DateTime sinceDate)
        {
            // Sends the date without its time. The reply is text, not a JSON array.
            string call = string.Format("Component/GetUpdated?since={0:yyyy-MM-dd}", sinceDate);
            var csv = ExecuteRequest<string>(HttpMethod.Get, call);
            // Splits the text on "|" and drops empty pieces, so "3|17|" yields [3, 17] and a null
            // or empty reply yields an empty list. A non-numeric piece makes int.Parse throw
            // FormatException.
            return (csv ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
        }

        public DateTime? ComponentGetFirstUseDate(int componentId, Part.PARTTYPE parttype)
        {
            string call = string.Format("Component/GetFirstUsed?componentid={0}&parttype={1}", componentId, (int)parttype);
            // Reads the date as text instead of asking ExecuteRequest for a DateTime directly.
            var date = ExecuteRequest<string>(HttpMethod.Get, call);
            // A null or empty reply, or any text that DateTime.TryParse rejects under the current
            // culture, gives null.
            return !string.IsNullOrEmpty(date) && DateTime.TryParse(date, out DateTime fuDate) ? (DateTime?)fuDate : null;
        }

        public ComponentList ComponentGetAllChildren(int ofComponentId, bool? singleUse, bool? directional)
        {
            // A nullable bool interpolates as "True", "False" or nothing, so a null filter sends
            // "singleuse=&".
            string call = $"Component/GetAllChildren?componentid={ofComponentId}&singleuse={singleUse}&directional={directional}";
            return ExecuteRequest<ComponentList>(HttpMethod.Get, call);
        }

        public double ComponentDistanceRunAtDate(int componentid, DateTime date)
        {
            string call = string.Format("Component/DistanceRunAtDate?componentid={0}&date={1:yyyy-MM-dd}", componentid, date);
            // Returns the server's number, or 0 when the reply is empty.
            return ExecuteRequest<double>(HttpMethod.Get, call);
        }

        public void ComponentAddMiles(int componentId, float distance, int cycles, int starts, float factorValue, int duration_minutes)
        {
            // distance and factorValue are formatted under the current culture. The duration
            // parameter is named in minutes.
            string call = string.Format("Component/AddMiles?componentid={0}&distance={1}&cycles={2}&starts={3}&factorvalue={4}&duration={5}",
                componentId, distance, cycles, starts, factorValue, duration_minutes);
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        // Get the first chassishistory where direction was set, and priordate has no directional set (or zero null)
        public ChassisHistory ComponentGetLastDirectionChange(int componentId)
        {
            // Only the component id is sent. An empty reply yields null.
            string call = string.Format("Component/GetLastDirectionChange?componentid={0}", componentId);
            return ExecuteRequest<ChassisHistory>(HttpMethod.Get, call);
        }

        public int ComponentExtensionInUse(int id)
        {
            // The result is an int, not a bool as in the other InUse calls, and an empty reply
            // gives 0.
            string call = string.Format("ComponentExtension/InUse/{0}", id);
            return ExecuteRequest<int>(HttpMethod.Get, call);
        }

        // Get the extension for a component (which might be null/0)
        public ComponentExtensionValue ComponentExtensionGetValue(int componentExtensionId, int componentId)
        {
            // Both ids are interpolated into the query.
            string call = $"ComponentExtension/GetValue?id={componentExtensionId}&componentid={componentId}"; ;
            return ExecuteRequest<ComponentExtensionValue>(HttpMethod.Get, call);
        }

        public ComponentHistoryList ComponentHistoryEnumerateForComponent(int componentId)
        {
            // The three enumerate methods here call different actions, each with a single id in
            // the path.
            string call = string.Format("ComponentHistory/GetAllForComponent/{0}", componentId);
            return ExecuteRequest<ComponentHistoryList>(HttpMethod.Get, call);
        }

        public ComponentHistoryList ComponentHistoryEnumerateForChassisHistory(int chassisHistoryId)
        {
            string call = string.Format("ComponentHistory/GetAllForChassisHistory/{0}", chassisHistoryId);
            return ExecuteRequest<ComponentHistoryList>(HttpMethod.Get, call);
        }

        public ComponentHistoryList ComponentHistoryEnumerateForPart(int partId)
        {
            string call = string.Format("ComponentHistory/GetAllForPart/{0}", partId);
            return ExecuteRequest<ComponentHistoryList>(HttpMethod.Get, call);
        }

        // Get the componenthistory row for this componentid on this chassishistoryid, if it exists
        public ComponentHistory ComponentHistoryFindSession(int componentId, int chassisHistoryId)
        {
            // Both ids go in the query. An empty reply yields null.
            string call = string.Format("ComponentHistory/GetSession?componentid={0}&chassishistoryid={1}", componentId, chassisHistoryId);
            return ExecuteRequest<ComponentHistory>(HttpMethod.Get, call);
        }

        public ComponentHistory ComponentHistoryFindLastSession(int componentId)
        {
            // Only the component id is sent, in the path.
            string call = string.Format("ComponentHistory/GetLastSession/{0}", componentId);
            return ExecuteRequest<ComponentHistory>(HttpMethod.Get, call);
        }

        public bool CountryInUse(int id)
        {
            // An empty reply reads as false.
            string call = string.Format("Country/InUse/{0}", id);
            return ExecuteRequest<bool>(HttpMethod.Get, call);
        }

        public void SetLoggedIn(Department department)
        {
            // department must not be null, since only its Id is sent.
            string call = string.Format("Department/SetLoggedIn/{0}", department.Id);
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public void ResetAllPasswords()
        {
            // Sends a PUT with no body and no filter.
            string call = "Department/ResetPasswords";
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public bool DepartmentHasComponents(int departmentId)
        {
            string call = string.Format("Department/HasComponents/{0}", departmentId);
            // The reply is read as text and parsed with bool.TryParse, which ignores case. An
            // empty or unrecognised reply counts as false.
            return bool.TryParse(ExecuteRequest<string>(HttpMethod.Get, call), out bool ret) && ret;
        }

        public DocumentList DocumentEnumerate(Document.OWNER owner, int ownerId)
        {
            // The owner enum is sent as its integer value.
            string call = string.Format("Document/GetAll?owner={0}&id={1}", (int)owner, ownerId);
            return ExecuteRequest<DocumentList>(HttpMethod.Get, call);
        }

        public CalendarEventList EnumerateCalendarEvents(DateTime startDate, DateTime? endDate)
        {
            // A null endDate becomes two years after today's date, computed at the time of the
            // call.
            if (!endDate.HasValue) endDate = DateTime.Today.AddYears(2);
            string call = string.Format("CalendarEvent/GetAll?since={0:yyyy-MM-dd}&before={1:yyyy-MM-dd}", startDate, endDate);
            return ExecuteRequest<CalendarEventList>(HttpMethod.Get, call);
        }

        public Faults FindFaults(string searchString)
        {
            // searchString is escaped and must not be null.
            string call = "Fault/Search?searchstring=" + Uri.EscapeDataString(searchString);
            return ExecuteRequest<Faults>(HttpMethod.Get, call);
        }

        public Faults EnumerateFaults(
            string eventname, string chassisname, string team, string chassisType, int priorityId, int statusId, int createdByPersonId, int assignedToPersonId,
            DateTime? afterDate, DateTime? beforeDate, bool showOpen, bool showClosed, bool showClosedChildren, string partNumber)
        {
            // Missing bounds are replaced by fixed default date strings, so the query always
            // carries both since and before.
            string after = !afterDate.HasValue ? "2020-01-01" : afterDate.Value.ToString("yyyy-MM-dd");
            string before = !beforeDate.HasValue ? "2030-01-01" : beforeDate.Value.ToString("yyyy-MM-dd");
            // eventname and chassisname are escaped with no null fallback and must not be null.
            // team, chassisType and partNumber fall back to empty strings.
            string call =
                "Fault/GetAll?eventname=" + Uri.EscapeDataString(eventname) +
                "&location=" + Uri.EscapeDataString(chassisname) +
                "&team=" + Uri.EscapeDataString(team ?? "") +
                "&chassistype=" + Uri.EscapeDataString(chassisType ?? "") +
                String.Format("&priorityid={0}&statusid={1}&createdbyid={2}&assignedtoid={3}", priorityId, statusId, createdByPersonId, assignedToPersonId) +
                String.Format("&since={0}&before={1}&showopen={2}&showclosed={3}&showchlosedchildren={4}", after, before, showOpen, showClosed, showClosedChildren) +
                "&partnumber=" + Uri.EscapeDataString(partNumber ?? "");
            return ExecuteRequest<Faults>(HttpMethod.Get, call);
        }

        public Faults EnumerateFaultsForPart(int partId)
        {
            // Each of these lookups sends one id in the path to a different Fault action.
            string call = string.Format("Fault/GetAllForPart/{0}", partId);
            return ExecuteRequest<Faults>(HttpMethod.Get, call);
        }

        public Faults EnumerateFaultsForComponent(int componentId)
        {
            string call = string.Format("Fault/GetAllForComponent/{0}", componentId);
            return ExecuteRequest<Faults>(HttpMethod.Get, call);
        }

        public Faults FaultGetChildren(int parentFaultId)
        {
            string call = string.Format("Fault/GetChildren/{0}", parentFaultId);
            return ExecuteRequest<Faults>(HttpMethod.Get, call);
        }

        public void FaultClose(int id, bool close, string closeRootcause)
        {
            // The reason is inserted as given. close is sent as "True" or "False".
            string call = string.Format("Fault/Close?id={0}&set={1}&reason={2}", id, close, closeRootcause);
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public DataTable FaultStatistics()
        {
            // The seven statistics methods call the same endpoint, each with a different fixed
            // number in the path from 0 to 6, and return the server's table unchanged.
            string call = "Fault/Statistics/0";
            return ExecuteRequest<DataTable>(HttpMethod.Get, call);
        }

        public DataTable FaultStatisticsByPriority()
        {
            string call = "Fault/Statistics/1";
            return ExecuteRequest<DataTable>(HttpMethod.Get, call);
        }
        public DataTable FaultStatisticsByStatus()
        {
            string call = "Fault/Statistics/2";
            return ExecuteRequest<DataTable>(HttpMethod.Get, call);
        }
        public DataTable FaultStatisticsByAssignee()
        {
            string call = "Fault/Statistics/3";
            return ExecuteRequest<DataTable>(HttpMethod.Get, call);
        }
        public DataTable FaultStatisticsByContainerAttribute5()
        {
            string call = "Fault/Statistics/4";
            return ExecuteRequest<DataTable>(HttpMethod.Get, call);
        }
        public DataTable FaultStatisticsByContainerAttribute6()
        {
            string call = "Fault/Statistics/5";
            return ExecuteRequest<DataTable>(HttpMethod.Get, call);
        }
        public DataTable FaultStatisticsByPart()
        {
            string call = "Fault/Statistics/6";
            return ExecuteRequest<DataTable>(HttpMethod.Get, call);
        }

        public DataTable FaultsByPart(bool includeClosed)
        {
            // The flag becomes a path segment, e.g. "Fault/ByPart/True".
            string call = string.Format("Fault/ByPart/{0}", includeClosed);
            return ExecuteRequest<DataTable>(HttpMethod.Get, call);
        }

        public List<string> GetDistinctChassisAttribute5()
        {
            // Returns a list of strings, or null when the reply is empty.
            string call = "Fault/ByAttribute5";
            return ExecuteRequest<List<string>>(HttpMethod.Get, call);
        }

        public List<string> GetDistinctChassisAttribute6()
        {
            string call = "Fault/ByAttribute6";
            return ExecuteRequest<List<string>>(HttpMethod.Get, call);
        }

        public void FaultComponentDelete(int faultId, int componentId)
        {
            // Sends a DELETE with no body, with both keys in the query.
            string call = string.Format("FaultComponent/Delete?faultid={0}&componentid={1}", faultId, componentId);
            ExecuteRequest<int>(HttpMethod.Delete, call);
        }

        public FaultHistoryList EnumerateFaultHistories(int faultId, bool lastOnly = false)
        {
            // lastOnly defaults to false.
            string call = string.Format("FaultHistory/GetAll?faultid={0}&lastonly={1}", faultId, lastOnly);
            return ExecuteRequest<FaultHistoryList>(HttpMethod.Get, call);
        }

        public bool FaultPriorityIsReferenced(int id)
        {
            // An empty reply reads as false, which is the same result as "not referenced".
            string call = string.Format("FaultPriority/IsReferenced/{0}", id);
            return ExecuteRequest<bool>(HttpMethod.Get, call);
        }

        public bool FaultStatusIsReferenced(int id)
        {
            string call = string.Format("FaultStatus/IsReferenced/{0}", id);
            return ExecuteRequest<bool>(HttpMethod.Get, call);
        }

        // Get list of completed hi-via-hi distances data for one or more parts
        public DataTable ForecastingPartDistances(int selectedPartId)
        {
            // Sends the single part id in the path and returns the server's table.
            string call = string.Format("Part/ForecastDistance/{0}", selectedPartId);
            return ExecuteRequest<DataTable>(HttpMethod.Get, call);
        }

        public GroupPersonnel GroupPersonnelFind(int groupId, int personnel_id)
        {
            // Sends the group id and the person id as query values.
            string call = string.Format("GroupPerson/Get?group={0}&pesronid={1}", groupId, personnel_id);
            return ExecuteRequest<GroupPersonnel>(HttpMethod.Get, call);
        }

        // Enumerate the locations, optionally returning only chassis and/or only those designated shared parts stores 
        public LocationList EnumerateLocations(bool chassisOnly, bool sharedOnly)
        {
            // Both flags are sent as "True" or "False".
            string call = string.Format("Location/GetAll?chassisonly={0}&sharedonly={1}", chassisOnly, sharedOnly);
            return ExecuteRequest<LocationList>(HttpMethod.Get, call);
        }

        public void LocationSetTeam(int locationId, int teamId)
        {
            string call = string.Format("Location/SetTeam?locationid={0}&teamid={1}", locationId, teamId);
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public void LocationLock(int locationId, bool set)
        {
            // The lock state goes under the query key lock.
            string call = string.Format("Location/Lock?locationid={0}&lock={1}", locationId, set);
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public int ChassisDelete(Location chassis)
        {
            // Passes the Location object itself, so ExecuteRequest serializes it while dropping
            // null and default-valued properties, and sends it as the DELETE body.
            string call = "Location/ChasisDelete";
            return ExecuteRequest<int>(HttpMethod.Delete, call, chassis);
        }

        public void ChassisRetire(int locationId, bool set)
        {
            // The retire state is sent as "True" or "False".
            string call = string.Format("Location/Retire?locationid={0}&set={1}", locationId, set);
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public int LocationComponentCount(int locationId)
        {
            string call = string.Format("Location/ComponentCount/{0}", locationId);
            return ExecuteRequest<int>(HttpMethod.Get, call);
        }

        public Location LocationGetDetails(int locationId)
        {
            // This overload looks the location up by id. The other overload uses names.
            string call = string.Format("Location/Get/{0}", locationId);
            return ExecuteRequest<Location>(HttpMethod.Get, call);
        }

        public Location LocationGetDetails(string departmentName, string locationName)
        {
            // Both names are inserted into the query as given.
            string call = "Location/Get?department=" + departmentName + "&location=" + locationName;
            return ExecuteRequest<Location>(HttpMethod.Get, call);
        }

        public void LocationShare(int locationId)
        {
            // Sends a PUT with no body, keyed only by the path id.
            string call = string.Format("Location/Share/{0}", locationId);
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public int ManufacturerPartsCount(int manufacturerId)
        {
            // Returns the count, or 0 when the reply is empty.
            string call = string.Format("Manufacturer/PartCount/{0}", manufacturerId);
            return ExecuteRequest<int>(HttpMethod.Get, call);
        }

        public NoteList NoteEnumerate(Note.OWNER owner, int ownerId, int categoryId)
        {
            // The owner enum is sent as an integer, followed by both ids.
            string call = string.Format("Note/GetAll?owner={0}&ownerid={1}&categoryid={2}", (int)owner, ownerId, categoryId);
            return ExecuteRequest<NoteList>(HttpMethod.Get, call);
        }

        public int NoteAdd(Note note, bool notify, bool addToChildren)
        {
            // The two flags go in the query and the note in the POST body. The server's integer
            // reply is returned, or 0 when it is empty.
            string call = string.Format("Note/Add?notify={0}&addchildren={1}", notify, addToChildren);
            return ExecuteRequest<int>(HttpMethod.Post, call, JsonConvert.SerializeObject(note));
        }

        public bool NoteCategoryIsReferenced(int id)
        {
            string call = string.Format("NoteCategory/IsReferenced/{0}", id);
            // An empty reply reads as false.
            return ExecuteRequest<bool>(HttpMethod.Get, call);
        }

        public Notification NotificationGetOfType(Notification.NotificationType type)
        {
            // The notification type is sent as its integer value.
            string call = string.Format("Notification/GetOfType/{0}", (int)type);
            return ExecuteRequest<Notification>(HttpMethod.Get, call);
        }

        public PartList EnumerateParts(bool retiredOnly, int locationId, int teamId, bool excludeNonCarParts, FindEventArgs.FINDBY findBy, string searchText, Part.PARTTYPE? oftype, int partClassId, int maxRows, bool excludeZero)
        {
            // Sends ten filters. findBy and oftype go as integers, and a null oftype is sent as
            // -1. searchText is escaped and must not be null.
            string call = "Part/GetAll"
                + string.Format("?retired={0}", retiredOnly) + string.Format("&locationid={0}", locationId) + string.Format("&teamid={0}", teamId)
                + string.Format("&excludenoncar={0}", excludeNonCarParts) + string.Format("&findby={0}", (int)findBy) + "&searchtext=" + Uri.EscapeDataString(searchText)
                + string.Format("&parttype={0}", oftype.HasValue ? ((int)oftype.Value) : -1) + string.Format("&partclassid={0}", partClassId)
                + string.Format("&maxrows={0}", maxRows) + string.Format("&excludezero={0}", excludeZero);
            return ExecuteRequest<PartList>(HttpMethod.Get, call);
        }

        public PartList EnumeratePartsToSynchronize()
        {
            // Takes no filter and sends only the action name.
            string call = "Part/GetToSynchronize";
            return ExecuteRequest<PartList>(HttpMethod.Get, call);
        }

        public PartList EnumeratePartsOnChassisTemplate(int templateId)
        {
            string call = string.Format("Part/GetOnTemplate/{0}", templateId);
            return ExecuteRequest<PartList>(HttpMethod.Get, call);
        }

        public PartList EnumerateObsoleteParts(int teamId)
        {
            // The team id is the only filter.
            string call = "Part/GetObsolete"
                + string.Format("?teamid={0}", teamId);
            return ExecuteRequest<PartList>(HttpMethod.Get, call);
        }

        public void PartRetire(int partId, bool value)
        {
            // This setter and the next three send a part id plus a "True" or "False" value through
            // a PUT with no body, each to a different action.
            string call = string.Format("Part/Retire?id={0}&value={1}", partId, value);
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public void PartExpires(int partId, bool value)
        {
            string call = string.Format("Part/Expires?id={0}&value={1}", partId, value);
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public void PartSetLifed(int partId, bool value)
        {
            string call = string.Format("Part/Lifed?id={0}&value={1}", partId, value);
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public void PartSetDirectional(int partId, bool value)
        {
            string call = string.Format("Part/Directional?id={0}&value={1}", partId, value);
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public bool PartIsChassisTemplateParent(int partId)
        {
            // An empty reply reads as false.
            string call = string.Format("Part/IsChassisTemplateParent/{0}", partId);
            return ExecuteRequest<bool>(HttpMethod.Get, call);
        }

        public bool PartIsParent(int partId)
        {
            string call = string.Format("Part/IsParent/{0}", partId);
            return ExecuteRequest<bool>(HttpMethod.Get, call);
        }

        public Part PartFindByMfrPartNumber(string mfrpartNumber)
        {
            // The manufacturer part number is escaped and must not be null.
            string call = "Part/GetByManufacturer?name=" + Uri.EscapeDataString(mfrpartNumber);
            return ExecuteRequest<Part>(HttpMethod.Get, call);
        }

        public void PartImage(int partId, string imageName)
        {
            // imageName is escaped, and so is iconName in PartIcon below.
            string call = string.Format("Part/Image?id={0}&value={1}", partId, Uri.EscapeDataString(imageName));
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public void PartIcon(int partId, string iconName)
        {
            string call = string.Format("Part/Icon?id={0}&value={1}", partId, Uri.EscapeDataString(iconName));
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public void PartCatalog(int partId, string catalogName, int catalogPage)
        {
            // catalogName is inserted as given, without escaping.
            string call = string.Format("Part/Catalog?id={0}&name={1}&page={2}", partId, catalogName, catalogPage);
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public Component PartFindComponentByLifeCode(int partId, string lifecode)
        {
            // lifecode is escaped. partId is a plain number.
            string call = string.Format("Part/GetComponentWithLifeCode?partid={0}&lifecode={1}", partId, Uri.EscapeDataString(lifecode));
            return ExecuteRequest<Component>(HttpMethod.Get, call);
        }

        public ComponentList PartGetAllComponents(int partId)
        {
            // Returns every component of the part, or null when the reply is empty.
            string call = string.Format("Part/GetAllComponents/{0}", partId);
            return ExecuteRequest<ComponentList>(HttpMethod.Get, call);
        }

        public void PartDeleteAll()
        {
            // Sends a DELETE with no body and no filter.
            string call = "Part/DeleteAll";
            ExecuteRequest<int>(HttpMethod.Delete, call);
        }

        public void PartRemoveCheck(int partId, int checkId)
        {
            // Sends a PUT with both ids in the query. The CheckValue result type is not used.
            string call = string.Format("Part/RemoveCheck?partid={0}&checkid={1}", partId, checkId);
            ExecuteRequest<CheckValue>(HttpMethod.Put, call);
        }

        public void PartClassDeleteAll()
        {
            // Sends a DELETE with no body and no filter, to the PartClass controller.
            string call = "PartClass/DeleteAll";
            ExecuteRequest<int>(HttpMethod.Delete, call);
        }

        public PartList PartClassGetParts(int partClassId)
        {
            string call = string.Format("PartClass/GetParts/{0}", partClassId);
            return ExecuteRequest<PartList>(HttpMethod.Get, call);
        }

        public ComponentList PartClassGetComponents(int partClassId)
        {
            // Calls the same action as EnumerateComponents(int, int, bool) but passes the id in
            // the path instead of the query.
            string call = string.Format("PartClass/GetComponents/{0}", partClassId);
            return ExecuteRequest<ComponentList>(HttpMethod.Get, call);
        }

        public PartRequestList EnumeratePartRequest(int departmentId, bool outstanding)
        {
            // outstanding is sent as "True" or "False".
            string call = string.Format("PartRequest/GetAll?departmentid={0}&outstanding={1}", departmentId, outstanding);
            return ExecuteRequest<PartRequestList>(HttpMethod.Get, call);
        }

        public Groups PersonnelGetGroups(int personId)
        {
            // Uses the Personnel controller, in line with the mapping in ControllerName.
            string call = string.Format("Personnel/GetGroups/{0}", personId);
            return ExecuteRequest<Groups>(HttpMethod.Get, call);
        }

        public bool PersonnelIsInGroup(int personId, int groupId)
        {
            // Both ids go in the query. An empty reply reads as false.
            string call = string.Format("Personnel/IsInGroup?personid={0}&groupid={1}", personId, groupId);
            return ExecuteRequest<bool>(HttpMethod.Get, call);
        }

        public bool PersonnelIsInSameGroup(int person1Id, int person2Id)
        {
            string call = string.Format("Personnel/IsInSameGroup?person1id={0}&person2id={1}", person1Id, person2Id);
            return ExecuteRequest<bool>(HttpMethod.Get, call);
        }

        public PurchaseOrderList PurchaseOrderEnumerate(int supplierID, int partID, DateTime fromDate, DateTime toDate, PurchaseOrder.STATUS status)
        {
            // status is not cast, so it is sent as its enum member name. Both dates are sent
            // without times.
            string call = string.Format("PurchaseOrder/GetAll?supplierid={0}&partid={1}&since={2:yyyy-MM-dd}&before={3:yyyy-MM-dd}&status={4}",
                supplierID, partID, fromDate, toDate, status);
            return ExecuteRequest<PurchaseOrderList>(HttpMethod.Get, call);
        }

        public int GetPartOnOrderCount(int partId)
        {
            // Returns the count, or 0 when the reply is empty.
            string call = string.Format("PurchaseOrder/GetPartOnOrderCount/{0}", partId);
            return ExecuteRequest<int>(HttpMethod.Get, call);
        }

        public PurchaseOrderLineList PurchaseOrderLineEnumerateToSend()
        {
            // Takes no filter.
            string call = "PurchaseOrderLine/GetAllToSend";
            return ExecuteRequest<PurchaseOrderLineList>(HttpMethod.Get, call);
        }

        public PurchaseOrderLineList PurchaseOrderLineEnumerateToPay()
        {
            string call = "PurchaseOrderLine/GetAllToPay";
            return ExecuteRequest<PurchaseOrderLineList>(HttpMethod.Get, call);
        }

        public PurchaseOrderLineList PurchaseOrderLineEnumerateExceededContractDate(DateTime afterDate, DateTime beforeDate)
        {
            // The date range is sent without times.
            string call = string.Format("PurchaseOrderLine/GetAllOverContract?since={0:yyyy-MM-dd}&before={1:yyyy-MM-dd}", afterDate, beforeDate);
            return ExecuteRequest<PurchaseOrderLineList>(HttpMethod.Get, call);
        }

        public ReceivedComponentList ReceivedComponentEnumerateForLine(int poline_id)
        {
            // Only the line id is sent, in the path.
            string call = string.Format("ReceivedComponent/GetAllForLine/{0}", poline_id);
            return ExecuteRequest<ReceivedComponentList>(HttpMethod.Get, call);
        }

        public ReceivedComponentList ReceivedComponentEnumerate(DateTime from, DateTime to)
        {
            // The range is sent as two dates without times.
            string call = string.Format("ReceivedComponent/Components?since={0:yyyy-MM-dd}&before={1:yyyy-MM-dd}", from, to);
            return ExecuteRequest<ReceivedComponentList>(HttpMethod.Get, call);
        }

        public DataTable EnumerateSettings()
        {
            string call = "Setting/GetAll";
            // An empty reply is replaced by a new empty DataTable, so callers never receive null
            // from this method.
            return ExecuteRequest<DataTable>(HttpMethod.Get, call) ?? new DataTable();
        }

        public int GetSetting(int setting, out string value)
        {
            // Reads the setting as text with PUT into the out parameter, which is null when the
            // reply is empty. The method returns 0 whether or not a value was found, and failures
            // throw instead.
            value = ExecuteRequest<string>(HttpMethod.Put, string.Format("Setting/Get/{0}", setting));
            return 0;
        }

        public int SetSetting(int setting, string value)
        {
            // HttpUtility.UrlEncode turns spaces into "+" and escapes reserved characters, e.g. "a
            // b&c" becomes "a+b%26c".
            var EncodeValue = System.Web.HttpUtility.UrlEncode(value);
            // Passing 0 as data makes ExecuteRequest attach a JSON body to the PUT, because only a
            // null argument suppresses the body.
            ExecuteRequest<int>(HttpMethod.Put, string.Format("Setting/Set?key={0}&value={1}", setting, EncodeValue), 0);
            return 0;
        }

        // Get the count of parts in the subsection, if this is not a chassis subsection return zero (regardless of actual value)
        public int SubSectionPartsCount(int subsectionId)
        {
            // Returns the server's count as an int, or 0 when the reply is empty.
            string call = string.Format("SubSection/PartCount/{0}", subsectionId);
            return ExecuteRequest<int>(HttpMethod.Get, call);
        }

        // Gets first (by ordering) chassis subsection id if any
        public int GetFirstSubSection()
        {
            // Takes no input. An empty reply yields 0.
            string call = "SubSection/GetFirst";
            return ExecuteRequest<int>(HttpMethod.Get, call);
        }

        public SubSection SubSectionFind(string sectionname, string subsectionname)
        {
            // Both names are inserted as given.
            string call = "SubSection/Get?sectionname=" + sectionname + "&subsectionname=" + subsectionname;
            return ExecuteRequest<SubSection>(HttpMethod.Get, call);
        }

        public int SupplierPartsCount(int supplierId)
        {
            // Returns the server's count, or 0 when the reply is empty.
            string call = string.Format("Supplier/PartCount/{0}", supplierId);
            return ExecuteRequest<int>(HttpMethod.Get, call);
        }

        public int SupplierPurchaseOrderCount(int supplierId)
        {
            string call = string.Format("Supplier/POCount/{0}", supplierId);
            return ExecuteRequest<int>(HttpMethod.Get, call);
        }

        public int SpecificationClearAllValues(int specificationNameId)
        {
            // Returns the server's integer from a PUT that has no body.
            string call = string.Format("Specification/ClearAllValues/{0}", specificationNameId);
            return ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public void RecordSession(ChassisHistory chassisHistory, CheckNameList checks, Dictionary<int, float> factors)
        {
            // Wraps the chassis history and the factor map in one SessionData object and sends it
            // serialized in a PUT.
            var sessionData = new SessionData(chassisHistory, factors);
            string call = "Session/Record";
            ExecuteRequest<int>(HttpMethod.Put, call, JsonConvert.SerializeObject(sessionData));
        }

        public void WheelSetRemoveSession(WheelHistory wheelHistory)
        {
            // The serialized wheel history is the whole body. WheelSetAddSession sends the same
            // kind of body to its counterpart action.
            string call = "Session/WheelSetRemoveSession";
            ExecuteRequest<int>(HttpMethod.Put, call, JsonConvert.SerializeObject(wheelHistory));
        }

        public void WheelSetAddSession(WheelHistory wheelHistory)
        {
            string call = "Session/WheelSetAddSession";
            ExecuteRequest<int>(HttpMethod.Put, call, JsonConvert.SerializeObject(wheelHistory));
        }
        public void ChassisSetAccident(Location chassis, string subsectionIds)
        {
            // subsectionIds is a preformatted string inserted as given. The chassis goes in the
            // body.
            string call = "Session/SetAccident?subsections=" + subsectionIds;
            ExecuteRequest<int>(HttpMethod.Put, call, JsonConvert.SerializeObject(chassis));
        }

        public bool SupplierTypeInUse(int id)
        {
            // An empty reply reads as false.
            string call = string.Format("SupplierType/InUse/{0}", id);
            return ExecuteRequest<bool>(HttpMethod.Get, call);
        }

        public PartCalibration PartCalibrationFind(int calibrationId, int partId)
        {
            // Both ids go in the query. An empty reply yields null.
            string call = string.Format("PartCalibration/Get?calibrationid={0}&partid={1}", calibrationId, partId);
            return ExecuteRequest<PartCalibration>(HttpMethod.Get, call);
        }

        // Generate a DataTable of session history entries
        public SessionHistory SessionHistoryReport(List<string> partNumbers, int chassisId, string circuit, string session, string driver, DateTime startDate, DateTime endDate)
        {
            // Escape special characters.
            for (int i = 0; i < partNumbers.Count; i++)
            {
                // Replaces each entry of the caller's list with its escaped form, so the list is
                // still changed after this method returns. partNumbers must not be null.
                partNumbers[i] = Uri.EscapeDataString(partNumbers[i]);
            }
            // The escaped numbers are joined with "|", e.g. ["A 1","B"] gives "A%201|B". circuit,
            // session and driver are inserted as given.
            string call = string.Format("Report/SessionHistory?partnumbers={0}&chassisid={1}&circuit={2}&session={3}&driver={4}&since={5:yyyy-MM-dd}&before={6:yyyy-MM-dd}",
                string.Join("|", partNumbers), chassisId, circuit, session, driver, startDate, endDate);
            return ExecuteRequest<SessionHistory>(HttpMethod.Get, call);
        }

        public ServiceSheetCompletedList ServiceSheetEnumerateCompleted(int partId, int componentId, string checkName)
        {
            // checkName is inserted as given.
            string call = string.Format("ServiceSheet/GetAllComplete?partid={0}&componentid={1}&check={2}", partId, componentId, checkName);
            return ExecuteRequest<ServiceSheetCompletedList>(HttpMethod.Get, call);
        }

        public List<string> ServiceSheetCategories(int serviceSheetId)
        {
            // Returns a list of strings, or null when the reply is empty.
            string call = string.Format("ServiceSheet/Categories/{0}", serviceSheetId);
            return ExecuteRequest<List<string>>(HttpMethod.Get, call);
        }

        public List<string> ServiceSheetSubCategories(int serviceSheetId, string category)
        {
            // category is inserted as given, after the sheet id.
            string call = string.Format("ServiceSheet/SubCategories?sheetid={0}&category={1}", serviceSheetId, category);
            return ExecuteRequest<List<string>>(HttpMethod.Get, call);
        }

        // Update the sheet and mark it assigned for this part and check
        public void ServiceSheetAssignForPartAndCheck(ServiceSheet serviceSheet, int partId, int checkId)
        {
            // The ids go in the query and the serialized sheet in the PUT body.
            string call = string.Format("ServiceSheet/AssignForPartAndCheck?partid={0}&checkid={1}", partId, checkId);
            ExecuteRequest<int>(HttpMethod.Put, call, JsonConvert.SerializeObject(serviceSheet));
        }

        // Get list of service sheets for this part and check, or any of its parents/owners, if any
        public ServiceSheetPartList ServiceSheetPartEnumerate(int serviceSheetid, int partId, int checkId)
        {
            // Sends all three ids in the query.
            string call = string.Format("ServiceSheetPart/GetAll?sheetid={0}&partid={1}&checkid={2}", serviceSheetid, partId, checkId);
            return ExecuteRequest<ServiceSheetPartList>(HttpMethod.Get, call);
        }

        // Get a completed service sheet for a session history/component history id
        public ServiceSheetCompleted GetForHistory(int componenthistoryId)
        {
            // Only the history id is sent, in the path.
            string call = string.Format("ServiceSheetCompleted/GetForHistory/{0}", componenthistoryId);
            return ExecuteRequest<ServiceSheetCompleted>(HttpMethod.Get, call);
        }

        public ServiceSheetAnswerList ServiceSheetAnswerGetForHistory(int componentHistoryId)
        {
            // This method and the next return the same list type but key it on a history id and a
            // sheet id respectively.
            string call = string.Format("ServiceSheetAnswer/GetForHistory/{0}", componentHistoryId);
            return ExecuteRequest<ServiceSheetAnswerList>(HttpMethod.Get, call);
        }

        public ServiceSheetAnswerList ServiceSheetAnswerGetForSheet(int sheetId)
        {
            string call = string.Format("ServiceSheetAnswer/GetForSheet/{0}", sheetId);
            return ExecuteRequest<ServiceSheetAnswerList>(HttpMethod.Get, call);
        }

        // ServiceSheetAnswers for this question have been recorded, so its cannot be edited
        public bool ServiceSheetQuestionHasAnswers(int questionId)
        {
            // An empty reply reads as false.
            string call = string.Format("ServiceSheetAnswer/QuestionHasAnswer/{0}", questionId);
            return ExecuteRequest<bool>(HttpMethod.Get, call);
        }

        public void UserSetPassword(User user, string password)
        {
            // user must not be null, since its Id is read. A null password is sent as an empty
            // value, and any other value is escaped.
            string call = string.Format("User/SetPassword?userid={0}&password={1}", user.Id, Uri.EscapeDataString(password ?? ""));
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public void SetLoggedIn(User user)
        {
            // Only user.Id is sent, in the path.
            string call = string.Format("User/SetLoggedIn/{0}", user.Id);
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public void ResetAllPasswordExpirations()
        {
            // Sends a PUT with no body.
            string call = "User/ResetAllPasswordExpirations";
            ExecuteRequest<int>(HttpMethod.Put, call);
        }

        public bool UserCheckPassword(User user, string password, bool isEncrypted = false)
        {
            // The password is escaped, and isEncrypted goes out as "True" or "False". An empty
            // reply reads as false.
            string call = string.Format("User/CheckPassword?userid={0}&password={1}&encrypted={2}", user.Id, Uri.EscapeDataString(password ?? ""), isEncrypted);
            return ExecuteRequest<bool>(HttpMethod.Get, call);
        }

        public WheelHistories WheelHistoryEnumerateForEvent(string eventName, string chassisName = "")
        {
            // Both names are inserted as given. The default chassisName produces "chassisname="
            // with no value.
            string call = "WheelHistory/GetAllForEvent?eventname=" + eventName + "&chassisname=" + chassisName;
            return ExecuteRequest<WheelHistories>(HttpMethod.Get, call);
        }

        public WheelHistories WheelHistoryEnumerateForComponent(int componentId)
        {
            // Only the component id is sent, in the path.
            string call = string.Format("WheelHistory/GetAllForComponent/{0}", componentId);
            return ExecuteRequest<WheelHistories>(HttpMethod.Get, call);
        }

        public WheelHistories WheelHistoryGetWheelsInSet(int chassisHistoryId, int wheelsetId)
        {
            // Both ids go in the query.
            string call = string.Format("WheelHistory/GetAllInSet?chassishistoryid={0}&wheelsetid={1}", chassisHistoryId, wheelsetId);
            return ExecuteRequest<WheelHistories>(HttpMethod.Get, call);
        }

        public WheelHistories WheelHistoryEnumerateForChassisHistory(int chassisHistoryId)
        {
            // Keys the lookup on the chassis history id in the path.
            string call = string.Format("WheelHistory/GetAllForChassisHistory/{0}", chassisHistoryId);
            return ExecuteRequest<WheelHistories>(HttpMethod.Get, call);
        }

        public WheelHistories WheelHistoryEnumerateForPart(int partId)
        {
            // Keys the lookup on the part id in the path.
            string call = string.Format("WheelHistory/GetAllForPart/{0}", partId);
            return ExecuteRequest<WheelHistories>(HttpMethod.Get, call);
        }

        public WheelHistory WheelHistoryFindSession(int componentId, int chassisHistoryId)
        {
            // Both ids go in the query. An empty reply yields null.
            string call = string.Format("WheelHistory/GetSession?componentid={0}&chassisHistoryid={1}", componentId, chassisHistoryId);
            return ExecuteRequest<WheelHistory>(HttpMethod.Get, call);
        }

        public WheelHistory WheelHistoryFindLastSession(int componentId)
        {
            // Only the component id is sent, in the path.
            string call = string.Format("WheelHistory/GetLastSession/{0}", componentId);
            return ExecuteRequest<WheelHistory>(HttpMethod.Get, call);
        }

        // Attempt to upgrade database to current. 
        // On return, if nonblank then an error occurred
        public string DatabaseUpgrade()
        {
            // The target version comes from LifeCheckDataAccess.MajorVersion and MinorVersion.
            string call =
                $"Database/Upgrade?tomajor={LifeCheckDataAccess.MajorVersion}&tominor={LifeCheckDataAccess.MinorVersion}";
            // A POST with null data sends no body. An empty reply returns null, which counts as
            // blank.
            return ExecuteRequest<string>(HttpMethod.Post, call, null);
        }

        // Read the database version {major.minor}
        public void ReadDatabaseVersion(ref int majorVersion, ref int minorVersion)
        {
            string call = "Database/Version";
            // Splits the reply on "|". An empty reply comes back as null, and Split then throws
            // NullReferenceException, which is not wrapped by ExecuteRequest.
            string[] version = ExecuteRequest<string>(HttpMethod.Get, call).Split('|');
            // Both outputs are zeroed first, so any reply that is not exactly two pieces leaves 0
            // and 0.
            majorVersion = minorVersion = 0;
            if (version.Length == 2)
            {
                // TryParse writes 0 when it fails, e.g. "3|x" yields 3 and 0.
                int.TryParse(version[0], out majorVersion);
                int.TryParse(version[1], out minorVersion);
            }
        }

        public bool HasAttachments(int type, int parentId)
        {
            // Both values are sent as plain integers. An empty reply reads as false.
            string call = string.Format("Overview/HasAttachments?type={0}&parentid={1}", type, parentId);
            return ExecuteRequest<bool>(HttpMethod.Get, call);
        }

        public DataTable GetUsageStatistics()
        {
            string call = "Overview/UsageStatistics";
            // Takes no input and returns the server's table.
            return ExecuteRequest<DataTable>(HttpMethod.Get, call);
        }

        public OverviewStatistics OverviewStatistics()
        {
            string call = "Overview/Statistics";
            // An empty reply yields null.
            return ExecuteRequest<OverviewStatistics>(HttpMethod.Get, call);
        }

        public DataTable OverviewComponentStatusCounts()
        {
            string call = "Overview/ComponentStatusCounts";
            // Takes no input.
            return ExecuteRequest<DataTable>(HttpMethod.Get, call);
        }

        public DataTable OverviewGetMostCommonParts(int number)
        {
            // number becomes a path segment.
            string call = string.Format("Overview/GetMostCommonParts/{0}", number);
            return ExecuteRequest<DataTable>(HttpMethod.Get, call);
        }

        // Get Component Life data from overview
        public DataTable OverviewComponentLife(int partId)
        {
            // Only the part id is sent, in the path.
            string call = string.Format("Overview/GetComponentLife/{0}", partId);
            return ExecuteRequest<DataTable>(HttpMethod.Get, call);
        }

        // Get servicing report data
        public DataTable ServicingReport(string checkname, int partId, int teamId, DateTime fromDate, DateTime toDate)
        {
            // checkname is inserted as given. Both dates are sent without times.
            string call =
                string.Format("Report/Servicing?checkname={0}&partid={1}&teamid={2}&since={3:yyyy-MM-dd}&before={4:yyyy-MM-dd}",
                checkname, partId, teamId, fromDate, toDate);
            return ExecuteRequest<DataTable>(HttpMethod.Get, call);
        }

        #endregion

        //============================================================
        #region Web API protocol support
        private T ExecuteRequest<T>(HttpMethod method, string call, object data = null)
        {
            // Must have version
            string url = CALDARIODataConnection.Instance.WebApiUrl + APIVersion + "/" + call;

            // Convert data to json string:
            //      Replace nulls with a omit property and optional default value omit (as no nullable value types ~ db col value exist locally apart from int32)
            //      Created Converter to handle converting Nullable Int32 but different converter required for each nullable value type
            JsonSerializerSettings serializerSettings;
            string jsonData;
            HttpRequestMessage request;
            // This first try covers only building the request, so a serializer failure, or a
            // UriFormatException from a malformed base URL plus path, is reported as a packaging
            // error before anything is sent.
            try
            {
                // Ignoring null and default values drops properties that are null, 0 or false from
                // objects passed directly. The same settings object is reused later to read the
                // reply.
                serializerSettings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore, Converters = new[] { new Int32Converter() } };
                // When a caller has already serialized its item, data is a string, and this turns
                // it into a quoted JSON string with its inner quotes escaped. Objects passed
                // directly are serialized only here.
                jsonData = JsonConvert.SerializeObject(data, serializerSettings);
                
                // Content is attached only when data is non-null, so a null argument sends a
                // request with no body, while 0 or an empty string still sends one.
                request = new HttpRequestMessage
                {
                    Method = method,
                    RequestUri = new Uri(url),
                    Content = data != null ? new StringContent(jsonData, Encoding.UTF8, "application/json") : null
                };
            }
            catch (Exception ex)
            {
                // Only the message is kept. The original exception is not attached as
                // InnerException.
                throw new HttpRequestException($"ExecuteRequest:Exception while packaging JSON data, message is {ex.Message}.");
            }

            // Execute Request + Return Type
            try
            {
                // Blocks the calling thread until the response arrives or the timeout cancels it.
                // A cancellation or a network error reaches the catch below wrapped in an
                // AggregateException.
                var response = httpClient.SendAsync(request).Result;

                if (!response.IsSuccessStatusCode)
                {
                    // The error body is read so that its text can be included in the message.
                    var error = response.Content.ReadAsStringAsync();

                    // This exception is caught by the handler below and wrapped again, so callers
                    // see text such as "Request 'Audit/Add' failed with exception, message is
                    // Error calling web API 'Audit/Add': ...".
                    throw new Exception(
                        $"Error calling web API '{call}': {response.StatusCode} - {response.ReasonPhrase}.  More details: {error.Result}");
                }

                // The body is read as a JSON string, and that string's content is then parsed as
                // JSON for T, matching how data is wrapped on the way out. For example, a body of
                // "42" in quotes yields 42 when T is int.
                string responseData = response.Content.ReadAsAsync<string>().Result ?? "";
                // An empty body yields default(T): 0 for int, false for bool and null for class
                // types. Many methods above return this value unchanged as their "nothing" result.
                if (string.IsNullOrEmpty(responseData)) return default(T);
                // Reply parsing uses the same settings as request serialization, including the
                // custom Int32Converter.
                return JsonConvert.DeserializeObject<T>(responseData, serializerSettings);
            }
            catch (Exception e)
            {
                // Every failure in the send phase, including the status error thrown above, leaves
                // this method as an HttpRequestException that carries only the message text.
                throw new HttpRequestException("Request '" + call + "' failed with exception, message is " + e.Message + ".");
            }
        }
        #endregion
    }
}
