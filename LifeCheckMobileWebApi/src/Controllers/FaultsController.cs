using LifeCheckMobileWebApi.Code;
using MobileDTO;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using System.Web.Http;
using CALDARIO.LifeCheck;
using CALDARIO.LifeCheck.Database;
using DatabaseDataAccess = CALDARIO.LifeCheck.Database.DatabaseDataAccess;
using static CALDARIO.LifeCheck.FaultHistory;

namespace LifeCheckMobileWebApi.Controllers
{
    /// <summary>
    /// Life Check Mobile App fault endpoints.
    /// </summary>
    /// <remarks>
    /// <para>Fault creation mirrors MainView's <c>AddNewFault()</c> and <c>CreateNewFaultNumber()</c>, including the
    /// local-date file-name stamp for time-named files.</para>
    /// </remarks>
    public class FaultsController : BaseController
    {
        /// <summary>
        /// MaxTitleLength is also the limit checked for photo paths, because they share that
        /// column.
        /// </summary>
        private const int MaxTitleLength = 255;             // idocument_filename - photo paths are stored here too
        private const int MaxDescriptionLength = 5000;      // idocument_description
        /// <summary>
        /// This is the default. The FaultPhotoMaxCount setting overrides it.
        /// </summary>
        private const int DefaultMaxPhotos = 20;            // at most this many photos sent with one fault
        /// <summary>
        /// This is used when the request's maxSize is 0 or negative.
        /// </summary>
        private const int DefaultViewPhotoSize = 1600;      // longest edge of a photograph supplied by the VIEW endpoint

        // A trailing sub session number, e.g. " (2)", which is stripped off a session name to get its base name.
        // The app has to send the session name as GetSessionNames / GetComponentHistory returned it.
        private static readonly Regex SubSessionSuffix = new Regex(@"\s*\(\d+\)\s*$", RegexOptions.Compiled);

        // The image extensions a fault photo document may have.
        private static readonly string[] PhotoExtensions = new string[] { ".jpg", ".jpeg", ".png", ".bmp", ".gif" };

        /// <summary>
        /// A photo that passed validation, held until the fault number is known and the files can
        /// be named.
        /// </summary>
        private class DecodedPhoto
        {
            public byte[] Bytes;
            public string Extension;
            /// <summary>
            /// Becomes the idocument date and is used in the file name.
            /// </summary>
            public DateTime TakenLocal;     // local time - the file stamp is local
        }

        // GET mobileaccess/components/{componentId}/faultoptions
        // The enumerations MainView uses to populate a fault, plus the session of the component's LAST chassis
        // history used to default the event / session / chassis.
        [HttpGet]
        [Route("mobileaccess/components/{componentId}/faultoptions")]
        public IHttpActionResult GetFaultOptions(int componentId)
        {
            // Every endpoint authenticates before any lookup.
            if (!Authenticate())
                return Unauthorized();

            Component component = Component.Find(componentId);
            if (component == null)
                return Content(HttpStatusCode.NotFound, string.Format("No component found with id {0}", componentId));

            User user = GetAuthenticatedUser();
            if (user == null)
                return Unauthorized();

            FaultOptionsDto dto = new FaultOptionsDto
            {
                CanAddFaults = user.CanAddFaults,
                EventNames = GetEventNames(),
                SessionNames = GetBaseSessionNames(),
                Chassis = new DatabaseDataAccess().EnumerateChassis(null).OrderBy(c => c.Name, StringComparer.OrdinalIgnoreCase)
                          .Select(c => new LookupItemDto(c.Id, c.Name)).ToList(),
                Priorities = FaultPriorityList.GetAll().Select(p => new LookupItemDto(p.Id, p.Name)).ToList(),
                Statuses = FaultStatusList.GetAll().Select(s => new LookupItemDto(s.Id, s.Name)).ToList(),
                Areas = FaultAreas.GetAll().Select(a => new LookupItemDto(a.Id, a.Name)).ToList()
            };

            // The "created by" person - defaults to the logged-in user.
            Personnel personnel = Personnel.GetAll(null);
            // Disabled people are left out here and also by MatchPersonToUser, so DefaultCreatorId
            // is either 0 or an id in this list.
            dto.Personnel = personnel.Where(p => !p.Disabled)
                                     .OrderBy(p => p.Name, StringComparer.OrdinalIgnoreCase)
                                     .Select(p => new LookupItemDto(p.Id, p.Name)).ToList();
            // 0 when no personnel record matches the user, so the app has to ask who created the
            // fault.
            dto.DefaultCreatorId = MatchPersonToUser(personnel, user)?.Id ?? 0;

            // Defaults from the last time this component was in a session.
            ComponentHistory lastSession = ComponentHistory.FindLastEventSession(component.Id);
            ChassisHistory chassisHistory = lastSession != null && lastSession.ChassisHistoryID != 0
                                            ? ChassisHistory.GetDetails(lastSession.ChassisHistoryID) : null;

            if (chassisHistory != null)
            {
                dto.DefaultEventName = chassisHistory.EventName ?? string.Empty;
                dto.DefaultChassisId = chassisHistory.ChassisId;
                dto.DefaultSessionName = BaseSessionName(chassisHistory.SessionName);
            }
            else
            {
                Location currentLocation = CALDARIO.LifeCheck.Location.FindById(component.LocationId);
                if (currentLocation != null && currentLocation.IsChassis)
                    dto.DefaultChassisId = currentLocation.Id;
            }

            // The default chassis must be selectable even if it has been retired since.
            if (dto.DefaultChassisId != 0 && dto.Chassis.All(c => c.Id != dto.DefaultChassisId))
            {
                Location location = CALDARIO.LifeCheck.Location.FindById(dto.DefaultChassisId);
                if (location != null)
                    dto.Chassis.Insert(0, new LookupItemDto(location.Id, location.Name));
                else
                    dto.DefaultChassisId = 0;
            }

            // And so must the default event and session names, which can be off the lists above.
            if (dto.DefaultEventName != "" && !dto.EventNames.Contains(dto.DefaultEventName, StringComparer.OrdinalIgnoreCase))
                dto.EventNames.Insert(0, dto.DefaultEventName);

            if (dto.DefaultSessionName != "" && !dto.SessionNames.Contains(dto.DefaultSessionName, StringComparer.OrdinalIgnoreCase))
                dto.SessionNames.Add(dto.DefaultSessionName);

            return Ok(dto);
        }

        // POST mobileaccess/components/{componentId}/faults
        // Creates a fault as MainView.AddNewFault does:
        //   * new Fault(faultNumber, creator, createdOn, chassisHistory)
        //   * priority / status / area
        //   * AddComponent(component)
        // and can save photographs with it.
        //
        // When an event / session was sent but no recorded session matches, the fault is still created (not
        // linked to a session) and a note saying so is appended to its description.
        [HttpPost]
        [Route("mobileaccess/components/{componentId}/faults")]
        public IHttpActionResult CreateFault(int componentId, [FromBody] CreateFaultDto dto)
        {
            if (!Authenticate())
                return Unauthorized();

            User user = GetAuthenticatedUser();
            if (user == null)
                return Unauthorized();

            if (!user.CanAddFaults)
                return Content(HttpStatusCode.Forbidden, "You do not have permission to add faults.");

            if (dto == null)
                return Content(HttpStatusCode.BadRequest, "Fault details are required.");

            // A body ComponentId of 0 means it was not sent, and the URL id is used.
            if (dto.ComponentId != 0 && dto.ComponentId != componentId)
                return Content(HttpStatusCode.BadRequest, string.Format("Component id {0} in the body does not match {1} in the URL.", dto.ComponentId, componentId));

            Component component = Component.Find(componentId);
            if (component == null)
                return Content(HttpStatusCode.NotFound, string.Format("No component found with id {0}", componentId));

            string title = (dto.Title ?? string.Empty).Trim();
            if (title.Length == 0)
                return Content(HttpStatusCode.BadRequest, "A title is required for the fault.");
            if (title.Length > MaxTitleLength)
                return Content(HttpStatusCode.BadRequest, string.Format("The title must be at most {0} characters.", MaxTitleLength));

            if (FaultPriority.GetDetails(dto.PriorityId) == null)
                return Content(HttpStatusCode.BadRequest, "Please choose a valid priority for the fault.");

            if (FaultStatus.GetDetails(dto.StatusId) == null)
                return Content(HttpStatusCode.BadRequest, "Please choose a valid status for the fault.");

            // An area is optional - 0 means none - but otherwise it must be a valid one.
            if (dto.AreaId != 0 && FaultArea.Get(dto.AreaId) == null)
                return Content(HttpStatusCode.BadRequest, "The fault area chosen is not valid.");

            // Unlike the options list, this does not skip disabled personnel. 0 means none was
            // chosen.
            Person creator = dto.CreatorId == 0 ? null : Personnel.GetAll(null).FirstOrDefault(p => p.Id == dto.CreatorId);
            if (creator == null)
                return Content(HttpStatusCode.BadRequest, "Please choose who created the fault.");

            // The chassis the session was run on, looked up by its location id.
            Location chassis = null;
            if (dto.ChassisId != 0)
            {
                chassis = CALDARIO.LifeCheck.Location.FindById(dto.ChassisId);
                // The id must be a location that is a chassis, not just any location.
                if (chassis == null || !chassis.IsChassis)
                    return Content(HttpStatusCode.BadRequest, string.Format("No chassis found with id {0}", dto.ChassisId));
            }

            // ------------------------------------------------------------------------------------------------
            // Decode, validate and size-check every photo BEFORE touching the database or the file system, so a
            // single bad file fails the whole request cleanly.
            // ------------------------------------------------------------------------------------------------
            List<DecodedPhoto> decodedPhotos = new List<DecodedPhoto>();
            // Null entries are dropped before the count, so "Photo n" in the messages counts only
            // the non-null photos.
            List<FaultPhotoDto> sentPhotos = (dto.Photos ?? new List<FaultPhotoDto>()).Where(p => p != null).ToList();

            int maxPhotos = PhotoFileHelper.GetPositiveIntSetting("FaultPhotoMaxCount", DefaultMaxPhotos);
            if (sentPhotos.Count > maxPhotos)
                return Content(HttpStatusCode.BadRequest, string.Format("At most {0} photos can be added to a fault.", maxPhotos));

            long maxBytes = PhotoFileHelper.GetMaxPhotoBytes();

            // Every photo is checked here before any file or row is written.
            for (int i = 0; i < sentPhotos.Count; i++)
            {
                byte[] bytes;
                try
                {
                    bytes = Convert.FromBase64String(sentPhotos[i].ImageBase64 ?? string.Empty);
                }
                catch (FormatException)
                {
                    return Content(HttpStatusCode.BadRequest, string.Format("Photo {0} is not valid Base64.", i + 1));
                }

                // A missing or null ImageBase64 decodes to zero bytes and is rejected here.
                // Integer division rounds the limit down in the message: 10,485,760 bytes shows as
                // 10 MB.
                if (bytes.Length == 0 || bytes.Length > maxBytes)
                    return Content(HttpStatusCode.RequestEntityTooLarge, string.Format("Photo {0} must be between 1 byte and {1} MB.", i + 1, maxBytes / (1024 * 1024)));

                // Uploads are only JPEG or PNG, while PhotoExtensions also lists .bmp and .gif
                // when reading documents back.
                string extension = PhotoFileHelper.GetImageExtension(bytes);   // the image itself decides - JPEG or PNG
                if (extension == null)
                    return Content(HttpStatusCode.UnsupportedMediaType, string.Format("Photo {0} is not a JPEG or PNG image.", i + 1));

                // MinValue means the app sent no time. SpecifyKind makes the value read as UTC
                // whatever Kind the binder gave it, so ToLocalTime shifts it by the server's
                // offset.
                DateTime taken = sentPhotos[i].TakenUtc == DateTime.MinValue
                                 ? DateTime.UtcNow
                                 : DateTime.SpecifyKind(sentPhotos[i].TakenUtc, DateTimeKind.Utc);

                decodedPhotos.Add(new DecodedPhoto { Bytes = bytes, Extension = extension, TakenLocal = taken.ToLocalTime() });
            }

            string photoFolder = null;
            // The folder setting is read only when photos were sent, so a fault without photos
            // never depends on it.
            if (decodedPhotos.Count > 0)
            {
                try
                {
                    // Two settings are accepted so an existing deployment that only configures the component
                    // photograph folder gets a sensible place for fault photographs.
                    photoFolder = PhotoFileHelper.GetFolder("FaultPhotoFolder", "ComponentPhotoFolder");
                }
                catch (Exception ex)
                {
                    Log("Unable to access the fault photo folder: " + ex.Message, "CreateFault");
                    return Content(HttpStatusCode.ServiceUnavailable, "The fault photo folder on the server is not accessible.");
                }

                // Neither setting is configured.
                if (photoFolder == null)
                    return Content(HttpStatusCode.ServiceUnavailable, "Fault photo uploads are not configured on this server (FaultPhotoFolder / ComponentPhotoFolder).");
            }

            // ------------------------------------------------------------------------------------------------
            // Find the chassis history the session ran under, or add a description note that there
            // wasn't one.
            // ------------------------------------------------------------------------------------------------
            string eventName = (dto.EventName ?? string.Empty).Trim();
            string baseSessionName = BaseSessionName(dto.SessionName);
            ChassisHistory chassisHistory = FindChassisHistory(eventName, chassis, baseSessionName);

            string description = (dto.Description ?? string.Empty).Trim();
            if (chassisHistory == null)
            {
                // Recorded when no chassis history is found, so the operator can see why the fault isn't
                // linked to a session.
                if (eventName != "" || baseSessionName != "")
                {
                    // For example: "Logged from the LifeCheck Mobile App for event 'Round 1',
                    // session 'Race' on Car 2 - no recorded session was found to link it to." Each
                    // part is left out when it is blank.
                    string missingSession = "Logged from the LifeCheck Mobile App for "
                                            + (eventName == "" ? string.Empty : "event '" + eventName + "'")
                                            + (eventName != "" && baseSessionName != "" ? ", " : string.Empty)
                                            + (baseSessionName == "" ? string.Empty : "session '" + baseSessionName + "'")
                                            + (chassis == null ? string.Empty : " on " + chassis.Name)
                                            + " - no recorded session was found to link it to.";

                    // Two newlines separate the user's text from the note. With no user text, the
                    // note is the whole description.
                    description = description.Length == 0 ? missingSession : description + Environment.NewLine + Environment.NewLine + missingSession;
                }
            }

            // This is checked after the note is appended, so a description that fits on its own
            // can still be rejected once the note is added.
            if (description.Length > MaxDescriptionLength)
                return Content(HttpStatusCode.BadRequest, string.Format("The description is too long - with the event / session note it must be at most {0} characters.", MaxDescriptionLength));

            // ------------------------------------------------------------------------------------------------
            // Duplicate suppression. The app sends a fault again if it isn't sure the first attempt succeeded;
            // the same title and description created by the same person on the same day is the same fault.
            // Photos are never part of the identity.
            // ------------------------------------------------------------------------------------------------
            DateTime createdUtc = dto.CreatedUtc == DateTime.MinValue
                                  ? DateTime.UtcNow
                                  : DateTime.SpecifyKind(dto.CreatedUtc, DateTimeKind.Utc);
            // The date comes from the server's time zone. For example, 23:30 UTC on a server at
            // UTC+2 gives 01:30 the next day, so the fault is dated the next day.
            DateTime createdOn = createdUtc.ToLocalTime().Date;   // the fault's created date is a local date

            // The description compared here already carries any event / session note, so a resend
            // with the same event, session and chassis matches. Title and description are compared
            // exactly (ordinal, case-sensitive), and only the creator and the local created date
            // are checked besides them.
            Fault duplicate = Faults.GetAll(component).FirstOrDefault(f =>
                f.Title == title &&
                f.CreatorId == creator.Id &&
                f.CreatedOn.Date == createdOn &&
                (f.Description ?? string.Empty) == description);

            // A resend returns the first fault without writing any of the photos sent with it, so
            // PhotosSaved stays 0.
            if (duplicate != null)
            {
                Log(string.Format("Fault '{0}' for component {1} already exists as {2} - not created again", title, componentId, duplicate.FaultNumber), "CreateFault");

                return Ok(new CreateFaultResultDto
                {
                    FaultId = duplicate.Id,
                    FaultNumber = duplicate.FaultNumber,
                    LinkedToSession = duplicate.ChassisHistoryId != 0,
                    AlreadyExisted = true
                });
            }

            // ------------------------------------------------------------------------------------------------
            // Write the photo files BEFORE creating the fault. If the database side then fails, the orphan
            // photographs are removed again.
            // ------------------------------------------------------------------------------------------------
            string faultNumber = NextFaultNumber(chassisHistory);

            // The files written so far, removed again if a later step fails before the fault row
            // exists.
            List<string> savedPaths = new List<string>();
            foreach (DecodedPhoto photo in decodedPhotos)
            {
                string baseName = PhotoFileHelper.BuildBaseName(photoFolder, faultNumber, photo.TakenLocal, photo.Extension);
                // A null base name is treated as the folder being too long for photo paths in the
                // title-sized column. Files already written for this request are removed.
                if (baseName == null)
                {
                    Log(string.Format("Fault photo folder '{0}' is too long to store photo paths in idocument_filename ({1} characters)", photoFolder, MaxTitleLength), "CreateFault");
                    DeleteFiles(savedPaths);
                    return Content(HttpStatusCode.ServiceUnavailable, "The fault photo folder path on the server is too long.");
                }

                try
                {
                    savedPaths.Add(PhotoFileHelper.WriteUniqueFile(photoFolder, baseName, photo.Extension, photo.Bytes));
                }
                catch (Exception ex)
                {
                    Log("Failed to save photo for fault " + faultNumber + ": " + ex.Message, "CreateFault");
                    DeleteFiles(savedPaths);
                    return Content(HttpStatusCode.InternalServerError, "The photographs could not be saved on the server.");
                }
            }

            // ------------------------------------------------------------------------------------------------
            // Create the fault, populating the chassis attributes from the chassis the session ran on.
            // ------------------------------------------------------------------------------------------------
            Fault fault = new Fault(faultNumber, creator, createdOn, chassisHistory);

            fault.SetCreatedBy(creator);

            // The chassis the ChassisHistory resolved to, else the chassis sent by the app.
            Location databaseChassis = chassisHistory != null ? chassisHistory.Chassis : chassis;
            if (databaseChassis != null && databaseChassis.Id != 0)
            {
                fault.ChassisId = databaseChassis.Id;

                if (databaseChassis.ChassisDetails != null)
                {
                    fault.ChassisAttribute1 = databaseChassis.ChassisDetails.Attribute1;
                    fault.ChassisAttribute2 = databaseChassis.ChassisDetails.Attribute2;
                    fault.ChassisAttribute3 = databaseChassis.ChassisDetails.Attribute3;
                    fault.ChassisAttribute4 = databaseChassis.ChassisDetails.Attribute4;
                    fault.ChassisAttribute5 = databaseChassis.ChassisDetails.TeamId == 0 ? "" : databaseChassis.ChassisDetails.GetTeam?.Name ?? "";
                    fault.ChassisAttribute6 = databaseChassis.ChassisDetails.ChassisTypeId == 0 ? "" : databaseChassis.ChassisDetails.GetChassisType?.Name ?? "";
                }
            }

            fault.FaultPriorityId = dto.PriorityId;
            fault.FaultStatusId = dto.StatusId;
            fault.FaultAreaId = dto.AreaId;

            fault.Title = title;
            fault.Description = description;

            try
            {
                // Writes the fault row, and THEN the 'Fault Created' FaultHistory row.
                fault.Add();
            }
            catch (Exception ex)
            {
                // An Id still at 0 means the fault row was never written, so its photo files are
                // removed and the request fails. Otherwise the fault exists and the request
                // carries on to link the component and photos.
                if (fault.Id == 0)
                {
                    Log(string.Format("Failed to add fault '{0}' for component {1}: {2}", title, componentId, ex), "CreateFault");
                    DeleteFiles(savedPaths);
                    return Content(HttpStatusCode.InternalServerError, "The fault could not be created: " + ex.Message);
                }

                // The fault itself exists but its 'Fault Created' history row is missing.
                Log(string.Format("Fault {0} (id {1}) was created but its 'Fault Created' history entry could not be added: {2}", faultNumber, fault.Id, ex), "CreateFault");
            }

            // Associates the component with the fault.
            try
            {
                fault.AddComponent(component);
            }
            catch (Exception ex)
            {
                Log(string.Format("Fault {0} was created but component {1} could not be associated with it: {2}", faultNumber, componentId, ex.Message), "CreateFault");
            }

            // ------------------------------------------------------------------------------------------------
            // Photograph records: one idocument row per photo against OWNER.Fault, then a 'Fault Updated'
            // history entry if any were added.
            // ------------------------------------------------------------------------------------------------
            int photosAdded = 0;
            // savedPaths and decodedPhotos line up by index only because any failed file write
            // returns before this point, so savedPaths[i] is always the file written from
            // decodedPhotos[i].
            for (int i = 0; i < savedPaths.Count; i++)
            {
                Document document = new Document
                {
                    Date = decodedPhotos[i].TakenLocal,
                    FileName = savedPaths[i],
                    Description = PhotoFileHelper.TruncateDescription(string.Format("Photo {0} of {1} for fault {2} - {3} [{4}]", i + 1, savedPaths.Count, faultNumber, component.PartNumber, component.LifeCode)),
                    Type = Document.OWNER.fault,
                    ParentId = fault.Id,
                    UserId = user.Id,
                    DepartmentId = user.DepartmentId
                };

                try
                {
                    document.Add();
                    photosAdded++;
                }
                catch (Exception ex)
                {
                    Log("Failed to add idocument entry for photo '" + savedPaths[i] + "' (fault " + faultNumber + "): " + ex.Message, "CreateFault");
                    // Only this photo's file is removed. The fault is kept and the photo is
                    // counted in PhotosFailed.
                    DeleteFiles(new List<string> { savedPaths[i] });
                }
            }

            // The 'Fault Updated' history is written only when at least one document row was
            // added.
            if (photosAdded > 0)
            {
                try
                {
                    new FaultHistory(fault.Id, FaultHistoryAction.updated, string.Format("Fault Updated, {0} photo(s) added from the LifeCheck Mobile App", photosAdded)).Add();
                }
                catch (Exception ex)
                {
                    Log("Failed to add history for the photos of fault " + faultNumber + ": " + ex.Message, "CreateFault");
                }
            }

            Log(string.Format("Created fault {0} (id {1}) for component {2}", faultNumber, fault.Id, componentId) +
                (chassisHistory == null ? " not linked to a session" : string.Format(" linked to chassis history {0}", chassisHistory.Id)) +
                string.Format(", {0} of {1} photo(s) saved", photosAdded, savedPaths.Count), "CreateFault");

            // This runs only after the fault, its component and its photo rows have been handled.
            // Its outcome never changes the response.
            QueueFaultCreatedNotification(fault.Id, faultNumber);

            return Ok(new CreateFaultResultDto
            {
                FaultId = fault.Id,
                FaultNumber = faultNumber,
                LinkedToSession = chassisHistory != null,
                PhotosSaved = photosAdded,
                PhotosFailed = savedPaths.Count - photosAdded
            });
        }

        // GET mobileaccess/components/{componentId}/faults - every fault raised against a component, newest first.
        // These are the component's ACTUAL faults - all of them, for any session - not the faults recorded
        // against one session, so the fault history can be shown without first running through the sessions.
        [HttpGet]
        [Route("mobileaccess/components/{componentId}/faults")]
        public IHttpActionResult GetComponentFaults(int componentId)
        {
            if (!Authenticate())
                return Unauthorized();

            User user = GetAuthenticatedUser();
            if (user == null)
                return Unauthorized();

            Component component = Component.Find(componentId);
            if (component == null)
                return Content(HttpStatusCode.NotFound, string.Format("No component found with id {0}", componentId));

            // The same matching as DefaultCreatorId, so the app can pick out the user's own
            // faults.
            ComponentFaultsDto dto = new ComponentFaultsDto
            {
                MyPersonId = MatchPersonToUser(Personnel.GetAll(null), user)?.Id ?? 0,
                Faults = Faults.GetAll(component)
                              .OrderByDescending(f => f.CreatedOn).ThenByDescending(f => f.Id)
                              .Select(f => FillSummary(f, new FaultSummaryDto()))
                              .ToList()
            };

            return Ok(dto);
        }

        // GET mobileaccess/faults/{faultId} - a fault with its components, history and photo file names.
        // Photographs themselves come from the VIEW endpoint, one at a time, so a large fault doesn't send tens
        // of megabytes in one go.
        [HttpGet]
        [Route("mobileaccess/faults/{faultId}")]
        public IHttpActionResult GetFault(int faultId)
        {
            if (!Authenticate())
                return Unauthorized();

            Fault fault = Fault.GetDetails(faultId);
            if (fault == null)
                return Content(HttpStatusCode.NotFound, string.Format("No fault found with id {0}", faultId));

            FaultDetailDto dto = FillSummary(fault, new FaultDetailDto());
            dto.AssignedToName = fault.AssignedToName ?? string.Empty;
            dto.ResponsibleName = fault.ResponsibleName ?? string.Empty;
            dto.RootCause = fault.RootCause ?? string.Empty;
            // An open fault has no closed date.
            dto.ClosedOn = fault.IsClosed ? fault.ClosedOn : (DateTime?)null;

            try
            {
                foreach (FaultComponent faultComponent in fault.FaultComponents)
                {
                    // Components that can no longer be found are skipped.
                    Component component = Component.Find(faultComponent.ComponentId);
                    if (component != null)
                        dto.Components.Add(component.PartNumber + " [" + component.LifeCode + "]");
                }
            }
            catch (Exception ex)
            {
                Log("Failed to read the components of fault " + fault.FaultNumber + ": " + ex.Message, "GetFault");
            }

            try
            {
                // Newest history entry first.
                dto.History = fault.FaultHistories
                                  .OrderByDescending(h => h.ActionDate)
                                  .Select(h => new FaultHistoryItemDto
                                  {
                                      Date = h.ActionDate,
                                      Action = h.FaultHistoryActionString,
                                      Description = h.Description ?? string.Empty,
                                      By = HistoryCreatedBy(h)
                                  })
                                  .ToList();
            }
            catch (Exception ex)
            {
                Log("Failed to read the history of fault " + fault.FaultNumber + ": " + ex.Message, "GetFault");
            }

            try
            {
                // Documents whose owner type is Fault and whose parentid is this fault with an image extension.
                dto.Photos = GetFaultPhotoDocuments(fault.Id)
                                 .OrderBy(d => d.Date)
                                 .Select(d => new FaultPhotoInfoDto
                                 {
                                     DocumentId = d.Id,
                                     FileName = Path.GetFileName(d.FileName ?? string.Empty),
                                     Description = d.Description ?? string.Empty,
                                     Date = d.Date
                                 })
                                 .ToList();
            }
            catch (Exception ex)
            {
                Log("Failed to read the photos of fault " + fault.FaultNumber + ": " + ex.Message, "GetFault");
            }

            return Ok(dto);
        }

        // GET mobileaccess/faults/{faultId}/photos/{documentId}?maxSize=1600
        // One photograph from the fault's idocument list, reduced to no larger than maxSize - the actual file
        // on the server can be megabytes.
        [HttpGet]
        [Route("mobileaccess/faults/{faultId}/photos/{documentId}")]
        public IHttpActionResult GetFaultPhoto(int faultId, int documentId, [FromUri] int maxSize = 0)
        {
            if (!Authenticate())
                return Unauthorized();

            // The document is looked up among this fault's photos only, so a document id belonging
            // to another fault returns 404.
            Document document = GetFaultPhotoDocuments(faultId).FirstOrDefault(d => d.Id == documentId);
            if (document == null)
                return Content(HttpStatusCode.NotFound, string.Format("Fault {0} has no photo with document id {1}", faultId, documentId));

            byte[] bytes;
            try
            {
                if (!File.Exists(document.FileName))
                    return Content(HttpStatusCode.NotFound, "The photo file could not be found on the server.");

                bytes = File.ReadAllBytes(document.FileName);
            }
            catch (Exception ex)
            {
                Log(string.Format("Failed to read photo '{0}' of fault {1}: {2}", document.FileName, faultId, ex.Message), "GetFaultPhoto");
                return Content(HttpStatusCode.InternalServerError, "The photo could not be read on the server.");
            }

            // 0 or negative gives 1600. Larger requests are capped at 4096, so 10000 gives 4096
            // and 800 stays 800.
            int size = maxSize > 0 ? Math.Min(maxSize, 4096) : DefaultViewPhotoSize;
            try
            {
                // If reducing fails, the original file bytes are sent, however large.
                bytes = PhotoFileHelper.ReduceImage(bytes, size);
            }
            catch (Exception ex)
            {
                // A photograph that can't be re-drawn (an unusual format, or a bad file) is returned as-is.
                Log(string.Format("Failed to reduce photo '{0}' of fault {1}, sending the original: {2}", document.FileName, faultId, ex.Message), "GetFaultPhoto");
            }

            return Ok(new FaultPhotoImageDto
            {
                DocumentId = document.Id,
                FileName = Path.GetFileName(document.FileName),
                ImageBase64 = Convert.ToBase64String(bytes)
            });
        }

        /// <summary>
        /// Copies the fault's display values - priority / status / area / event / session / chassis.
        /// </summary>
        private static T FillSummary<T>(Fault fault, T dto) where T : FaultSummaryDto
        {
            dto.FaultId = fault.Id;
            dto.FaultNumber = fault.FaultNumber ?? string.Empty;
            dto.Title = fault.Title ?? string.Empty;
            dto.Description = fault.Description ?? string.Empty;
            dto.CreatedOn = fault.CreatedOn;
            dto.CreatorId = fault.CreatorId;
            dto.CreatorName = fault.CreatorName ?? string.Empty;
            dto.Closed = fault.IsClosed;

            // Each display lookup has its own try, so a failure leaves only that field unset and
            // the rest still fill.
            try { dto.PriorityName = fault.FaultPriority?.Name ?? string.Empty; dto.PriorityColor = fault.FaultPriority?.DisplayColor ?? string.Empty; }
            catch (Exception) { }

            try { dto.StatusName = fault.FaultStatus?.Name ?? string.Empty; }
            catch (Exception) { }

            try { dto.AreaName = fault.FaultAreaId == 0 ? string.Empty : fault.FaultArea?.Name ?? string.Empty; }
            catch (Exception) { }

            try { dto.EventName = fault.ChassisHistoryId == 0 ? string.Empty : fault.GetEventName ?? string.Empty; }
            catch (Exception) { }

            try { dto.ChassisName = fault.ChassisHistoryId == 0 && fault.ChassisId == 0 ? string.Empty : fault.GetChassisName ?? string.Empty; }
            catch (Exception) { }

            try { dto.SessionDescription = fault.ChassisHistoryId == 0 ? string.Empty : fault.GetFullSessionDescription ?? string.Empty; }
            catch (Exception) { }

            return dto;
        }

        /// <summary>
        /// Documents against a fault with one of the image extensions - parentid plus owner type plus extension.
        /// The idocument rows are the only way to find the photos, so there is no file system enumeration here.
        /// </summary>
        private static List<Document> GetFaultPhotoDocuments(int faultId)
        {
            // The owner type and parent id are checked again on the returned rows. Extensions are
            // compared in lower case, so ".JPG" matches.
            return DocumentList.GetDocuments(Document.OWNER.fault, faultId)
                               .Where(d => d.Type == Document.OWNER.fault &&
                                           d.ParentId == faultId &&
                                           PhotoExtensions.Contains(Path.GetExtension(d.FileName ?? string.Empty).ToLowerInvariant()))
                               .ToList();
        }

        private static string HistoryCreatedBy(FaultHistory history)
        {
            try
            {
                return history.CreatedBy ?? string.Empty;
            }
            catch (Exception)
            {
                // If CreatedBy throws, the name of the user who made the entry is used instead, or
                // empty if there is none.
                try { return history.UserId == 0 ? string.Empty : CALDARIO.LifeCheck.User.GetDetails(history.UserId)?.Name ?? string.Empty; }
                catch (Exception) { return string.Empty; }
            }
        }

        /// <summary>The user the basic authentication in <see cref="BaseController.Authenticate"/> resolved.</summary>
        private User GetAuthenticatedUser()
        {
            string userName = RequestContext.Principal?.Identity?.Name;
            return string.IsNullOrWhiteSpace(userName) ? null : CALDARIO.LifeCheck.User.GetDetails(userName);
        }

        /// <summary>
        /// The personnel record the app user corresponds to, matched by e-mail or else by name.
        /// </summary>
        private static Person MatchPersonToUser(IEnumerable<Person> personnel, User user)
        {
            // E-mail is tried first, then name, both trimmed and ignoring case. The first match
            // wins when several people share one.
            List<Person> people = personnel.Where(p => !p.Disabled).ToList();

            Person person = null;

            if (!string.IsNullOrWhiteSpace(user.Email))
                person = people.FirstOrDefault(p => string.Equals((p.Email ?? "").Trim(), user.Email.Trim(), StringComparison.OrdinalIgnoreCase));

            if (person == null && !string.IsNullOrWhiteSpace(user.Name))
                person = people.FirstOrDefault(p => string.Equals((p.Name ?? "").Trim(), user.Name.Trim(), StringComparison.OrdinalIgnoreCase));

            return person;
        }

        /// <summary>
        /// The event names to offer - ChassisHistoryList.EventNames() combined with EventNames.GetAll(),
        /// distinct and case-insensitive.
        /// </summary>
        private static List<string> GetEventNames()
        {
            List<string> result = new List<string>();
            HashSet<string> seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            // History names come first, then the table, and the first spelling seen is kept:
            // "Round 1" and "ROUND 1" give one entry.
            IEnumerable<string> fromHistory = ChassisHistoryList.EventNames(null) ?? new List<string>();
            IEnumerable<string> fromTable = EventNames.GetAll().Select(e => e.Name);

            foreach (string name in fromHistory.Concat(fromTable))
            {
                string trimmed = (name ?? string.Empty).Trim();
                if (trimmed.Length > 0 && seen.Add(trimmed))
                    result.Add(trimmed);
            }

            return result;
        }

        /// <summary>
        /// The session base names to offer: each session's NAME with any trailing " (n)" sub session number
        /// removed, de-duplicated, in session order.
        /// </summary>
        private static List<string> GetBaseSessionNames()
        {
            List<string> result = new List<string>();
            HashSet<string> seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            // Sessions are taken in their Order, and the first session to give a base name sets
            // its place in the list.
            foreach (Session session in SessionList.GetAll().OrderBy(s => s.Order))
            {
                string baseName = BaseSessionName(session.Name);
                if (baseName.Length > 0 && seen.Add(baseName))
                    result.Add(baseName);
            }

            return result;
        }

        /// <summary>Strips a trailing sub session number ("Practice (2)") off a session name.</summary>
        private static string BaseSessionName(string sessionName)
        {
            // "Practice (2) " gives "Practice". "Qualifying (A)" is left alone because only digits
            // in trailing brackets are stripped.
            return SubSessionSuffix.Replace((sessionName ?? string.Empty).Trim(), string.Empty).Trim();
        }

        /// <summary>
        /// The most recent chassis history for the chosen event, chassis and (possibly sub session
        /// suffixed) session.
        /// </summary>
        private static ChassisHistory FindChassisHistory(string eventName, Location chassis, string baseSessionName)
        {
            // All three are needed. If any is blank or missing, no session is linked and the
            // caller appends the description note.
            if (eventName == "" || chassis == null || baseSessionName == "")
                return null;

            // "Practice" and "Practice (2)" both match the base name "Practice". The latest Date
            // wins, then the highest Subsession.
            return ChassisHistoryList.GetAllForEventName(eventName)
                                     .Where(h => h.ChassisId == chassis.Id &&
                                                 string.Equals(BaseSessionName(h.SessionName), baseSessionName, StringComparison.OrdinalIgnoreCase))
                                     .OrderByDescending(h => h.Date).ThenByDescending(h => h.Subsession)
                                     .FirstOrDefault();
        }

        /// <summary>
        /// The next free fault number, following MainView.CreateNewFaultNumber.
        /// </summary>
        private static string NextFaultNumber(ChassisHistory chassisHistory)
        {
            string prefix;
            int numberOfFaults;

            if (chassisHistory != null)
            {
                // Fault numbers under a session are counted per event, so the event name row must
                // exist. It is created here if missing.
                EventName eventName = EventName.GetDetails(chassisHistory.EventName);
                if (eventName == null)
                {
                    eventName = new EventName(chassisHistory.EventName);
                    eventName.Add();
                }

                // The count of faults written against THAT event.
                prefix = chassisHistory.EventName + "_";
                numberOfFaults = Faults.GetAll(eventName).Count;
            }
            else
            {
                // No session: a date based reference, using the default fault number prefix setting.
                new DatabaseDataAccess().GetSetting(133, out string prefixSetting);

                // An empty setting falls back to "F".
                if (string.IsNullOrWhiteSpace(prefixSetting))
                    prefixSetting = "F";

                // DateTime.Today is the server's current local date, not the fault's createdOn.
                // With the setting "F" the numbers run F<yyyyMMdd>_001, F<yyyyMMdd>_002 and so on.
                prefix = prefixSetting.Trim() + DateTime.Today.ToString("yyyyMMdd") + "_";
                // Only numbers that really begin with the prefix (ignoring case) are counted from
                // what FindAll returns.
                numberOfFaults = Faults.FindAll(prefix).Count(f => (f.FaultNumber ?? "").StartsWith(prefix, StringComparison.OrdinalIgnoreCase));
            }

            // A deleted fault must never cause a second fault to reuse its number - so anything still found
            // under the candidate number is stepped past.
            for (int candidate = numberOfFaults + 1; ; candidate++)
            {
                // "D3" pads to at least three digits: 7 gives "007" and 1234 stays "1234".
                string faultNumber = prefix + candidate.ToString("D3");

                // Exact number match, ignoring case. A longer number that shares this prefix does
                // not block the candidate.
                if (!Faults.FindAll(faultNumber).Any(f => string.Equals(f.FaultNumber, faultNumber, StringComparison.OrdinalIgnoreCase)))
                    return faultNumber;
            }
        }

        /// <summary>
        /// Queues the 'Fault Created' notification once the fault and its history have been created.
        /// </summary>
        /// <remarks>
        /// Network work, so it runs past the end of the request via HostingEnvironment.QueueBackgroundWorkItem -
        /// a plain Thread may be aborted once the response is sent, which would silently drop the notification.
        ///
        /// The work item re-reads the fault so it is not handed a record still being committed.
        /// </remarks>
        private void QueueFaultCreatedNotification(int faultId, string faultNumber)
        {
            try
            {
                // Queuing can itself throw, for example outside an ASP.NET host. That is logged,
                // and the fault is still returned as created.
                HostingEnvironment.QueueBackgroundWorkItem((CancellationToken cancellationToken) =>
                {
                    try
                    {
                        Notification notification = Notification.GetOfType(Notification.NotificationType.fault_created);
                        // No 'Fault Created' notification is set up, so nothing is sent.
                        if (notification == null)
                            return;

                        // The fault is read back by id rather than reusing the request's Fault
                        // object.
                        Fault createdFault = Fault.GetDetails(faultId);

                        if (createdFault == null)
                        {
                            Log(string.Format("Fault {0} (id {1}) could not be read back to send the 'Fault Created' notification", faultNumber, faultId), "QueueFaultCreatedNotification");
                            return;
                        }

                        notification.SendNotification(createdFault);
                        Log("'Fault Created' notification started for fault " + faultNumber, "QueueFaultCreatedNotification");
                    }
                    catch (Exception ex)
                    {
                        Log("Failed to send the 'Fault Created' notification for fault " + faultNumber + ": " + ex.Message, "QueueFaultCreatedNotification");
                    }
                });
            }
            catch (Exception ex)
            {
                Log("Could not queue the 'Fault Created' notification for fault " + faultNumber + ": " + ex.Message, "QueueFaultCreatedNotification");
            }
        }

        private void DeleteFiles(IEnumerable<string> paths)
        {
            foreach (string path in paths)
            {
                // Each file is tried on its own, so one failed delete does not stop the rest.
                try { File.Delete(path); }
                catch (Exception ex) { Log("Also failed to remove '" + path + "': " + ex.Message, "DeleteFiles"); }
            }
        }
    }
}
