/*
 * Accepts a Base64 photograph of a component, checks it, writes it into the configured photo
 * folder and records a Document row that points at the written file. The checks run from cheap to
 * costly: authentication, the request body, the folder, the component, then decoding, size and
 * image type, so most failures return before anything touches the disk. BuildBaseName keeps the
 * whole stored path within 255 characters, and PhotoFileHelper supplies the folder, size limit,
 * type detection and the unique file write. The file is written before the database row is added;
 * if the insert fails the file is deleted again so disk and database stay in step.
 */
using System;
using System.IO;
using System.Reflection;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using MobileDTO;
using CALDARIO.LifeCheck;
using CALDARIO.LifeCheck.Database;
using LifeCheckMobileWebApi.Code;

namespace LifeCheckMobileWebApi.Controllers
{
    /// <summary>
    /// Allows a photograph of a component to be uploaded for storage on the
    /// LifeCheck server.  The photograph is copied into the LifeCheck component
    /// photo folder and a Document entry is recorded against the component.
    /// </summary>
    public class ComponentPhotosController : BaseController
    {
        /// <summary>
        /// Upload a photograph for a component.
        /// </summary>
        /// <param name="componentId">Id of the component the photograph is of</param>
        /// <param name="dto">ImageBase64 holds the photograph as a Base64 string, with Notes held against it in the LifeCheck database</param>
        [HttpPost]
        [Route("mobileaccess/components/{componentId}/photos")]
        public IHttpActionResult UploadPhoto(int componentId, [FromBody] ComponentPhotoDto dto)
        {
            if (!Authenticate())
            {
                return Unauthorized();
            }

            if (dto == null || string.IsNullOrWhiteSpace(dto.ImageBase64))
            {
                return Content(HttpStatusCode.BadRequest, "A photograph is required.");
            }

            // A ComponentId of 0 in the body is treated as not supplied, so the URL id governs;
            // any other value must match it exactly.
            if (dto.ComponentId != 0 && dto.ComponentId != componentId)
            {
                return Content(HttpStatusCode.BadRequest, $"Component id {dto.ComponentId} in the body does not match {componentId} in the URL.");
            }


            // Work out which folder the photographs live in on this server.
            string folder;
            try
            {
                // A thrown exception means the configured folder cannot be reached, while a null
                // return below means no folder is configured; both give 503 but with different
                // messages.
                folder = PhotoFileHelper.GetFolder("ComponentPhotoFolder");
            }
            catch (Exception ex)
            {
                // The folder exists in configuration but cannot be reached.
                Log("Unable to access the component photo folder: " + ex.Message, MethodBase.GetCurrentMethod().Name);
                return Content(HttpStatusCode.ServiceUnavailable, "The component photo folder on the server is not accessible.");
            }

            if (folder == null)
            {
                return Content(HttpStatusCode.ServiceUnavailable, "Component photo uploads are not configured on this server (ComponentPhotoFolder).");
            }

            // Looked up only after the folder checks, so a misconfigured server reports 503 even
            // for a component id that does not exist.
            Component component = Component.Find(componentId);

            if (component == null)
            {
                return Content(HttpStatusCode.NotFound, $"No component found with id {componentId}");
            }


            // Decode the photograph and check it really is a photograph.
            byte[] imageData;
            try
            {
                imageData = Convert.FromBase64String(dto.ImageBase64);
            }
            catch (FormatException)
            {
                return Content(HttpStatusCode.BadRequest, "The photograph is not valid Base64.");
            }

            long maxBytes = PhotoFileHelper.GetMaxPhotoBytes();
            // An empty decoded image is rejected here too, under the same 413 status. The message
            // uses integer division, so a limit of 10,485,760 bytes shows as 10 MB and any limit
            // under 1,048,576 bytes shows as 0 MB.
            if (imageData.Length == 0 || imageData.Length > maxBytes)
            {
                return Content(HttpStatusCode.RequestEntityTooLarge, $"The photograph must be between 1 byte and {maxBytes / (1024 * 1024)} MB.");
            }

            string extension = PhotoFileHelper.GetImageExtension(imageData);
            // A null extension is treated as an unsupported image type and answered with 415
            // before any file is written.
            if (extension == null)
            {
                return Content(HttpStatusCode.UnsupportedMediaType, "Only JPEG and PNG photographs are accepted.");
            }


            // A default TakenUtc of DateTime.MinValue means the app sent no time, so the server's
            // current UTC time is used; otherwise the value is relabelled as UTC without shifting
            // it. The local time is used for both the file name and Document.Date.
            DateTime taken = dto.TakenUtc == DateTime.MinValue ? DateTime.UtcNow : DateTime.SpecifyKind(dto.TakenUtc, DateTimeKind.Utc);
            DateTime takenLocal = taken.ToLocalTime();


            // Name the file after the component so a stray search of the
            // folder shows what each photograph is of.  The total length of
            // the path is capped by what the idocument_filename column can
            // hold - anything longer would end up having to be trimmed afterwards
            // and so the Document entry would point at a file that does not exist.
            string baseName = BuildBaseName(folder, component, takenLocal, extension);
            // Null comes back only when the folder path leaves fewer than two characters for the
            // part number and life code together.
            if (baseName == null)
            {
                // No room left for even the asset reference - the folder name itself
                // is too long.  This is a server configuration problem.
                Log($"ComponentPhotoFolder '{folder}' is too long to store photo paths in idocument_filename ({255} characters)", MethodBase.GetCurrentMethod().Name);
                return Content(HttpStatusCode.ServiceUnavailable, "The component photo folder path on the server is too long.");
            }


            User user = GetAuthenticatedUser();
            // Authenticate passed, but a request whose principal carries no name, or whose name
            // returns no user details, is still refused here.
            if (user == null)
            {
                return Unauthorized();
            }


            string filePath;
            try
            {
                // The path returned by the helper, not one built from baseName, is what the
                // Document records and what is deleted if the insert fails.
                filePath = PhotoFileHelper.WriteUniqueFile(folder, baseName, extension, imageData);
            }
            catch (Exception ex)
            {
                Log($"Failed to save photo for component {componentId}: {ex.Message}", MethodBase.GetCurrentMethod().Name);
                return Content(HttpStatusCode.InternalServerError, "The photograph could not be saved on the server.");
            }


            // FileName holds the full server path; only its last part is returned to the caller
            // below.
            Document document = new Document
            {
                Date = takenLocal,
                FileName = filePath,
                Description = PhotoFileHelper.TruncateDescription(dto.Notes),
                Type = Document.OWNER.component,
                ParentId = component.Id,
                UserId = user.Id,
                DepartmentId = user.DepartmentId
            };

            try
            {
                document.Add();
            }
            catch (Exception ex)
            {
                // The photograph is on disk but the database did not take the
                // entry.  Take the file back off so it is not orphaned.
                Log($"Failed to add idocument entry for photo '{filePath}' (component {componentId}): {ex.Message}", MethodBase.GetCurrentMethod().Name);
                // TryDeleteFile catches and logs its own failure, so this 500 response is still
                // returned even if the file stays on disk.
                TryDeleteFile(filePath);
                return Content(HttpStatusCode.InternalServerError, "The photograph could not be recorded against the component.");
            }

            Log($"Saved photo '{filePath}' ({imageData.Length:N0} bytes) for component {componentId} as idocument {document.Id}", MethodBase.GetCurrentMethod().Name);

            // Only the file name is returned, so the server folder path is not sent to the app.
            return Ok(new ComponentPhotoResultDto
            {
                FileName = Path.GetFileName(filePath),
                DocumentId = document.Id
            });
        }



        /// <summary>
        /// Reads the name of the request principal; a missing identity or blank name returns null
        /// without calling User.GetDetails.
        /// </summary>
        private User GetAuthenticatedUser()
        {
            string username = RequestContext.Principal?.Identity?.Name;
            return string.IsNullOrWhiteSpace(username) ? null : CALDARIO.LifeCheck.User.GetDetails(username);
        }

        /// <summary>
        /// Builds a file name (without the extension) out of the component's
        /// part number and life code, with the time the photograph was taken
        /// on the end: 1505-31041_SB-424B_20260623_153422.
        /// </summary>
        private static string BuildBaseName(string folder, Component component, DateTime takenLocal, string extension)
        {
            string partNumber = PhotoFileHelper.SafeFileNamePart(component.PartNumber);
            string lifeCode = PhotoFileHelper.SafeFileNamePart(component.LifeCode);

            // The stamp is to the second, so two photos of the same component taken in the same
            // second share a base name and depend on the duplicate counter to stay apart.
            string timeStamp = takenLocal.ToString("yyyyMMdd_HHmmss");


            // The duplicate counter may not have been added yet, so allow for
            // the longest one so that the full path is known to fit.
            string suffix = "_100";

            // Everything in the path except the two names: folder plus separator, the underscore
            // before the timestamp, the 15-character timestamp, the 4-character suffix and the
            // extension. For folder D:\Photos and a 4-character extension: 10 + 1 + 15 + 4 + 4 =
            // 34.
            int fixedLength = Path.Combine(folder, "x").Length - "x".Length + 1 + timeStamp.Length + suffix.Length + extension.Length;
            // The extra 1 is the underscore between part number and life code; continuing the
            // example, 255 - 34 - 1 = 220 characters are left for the two names.
            int available = 255 - fixedLength - 1;

            // Fewer than 2 characters cannot hold even one character of each name.
            if (available < 2)
            {
                return null;
            }


            // The two names share the available length equally, with any
            // space one of them does not use given to the other.
            if (partNumber.Length + lifeCode.Length > available)
            {
                // Worked example with available = 20: part 30 and life 6 give lifeCodeLength 6,
                // partNumberLength min(30, 14) = 14, then 6 again, so 14 + 6. Part 5 and life 30
                // give 10, then 5, then min(30, 15) = 15, so 5 + 15; the life code takes the space
                // the part number did not use.
                int lifeCodeLength = Math.Min(lifeCode.Length, Math.Max(1, available / 2));
                int partNumberLength = Math.Min(partNumber.Length, available - lifeCodeLength);
                lifeCodeLength = Math.Min(lifeCode.Length, available - partNumberLength);

                partNumber = partNumber.Substring(0, partNumberLength);
                lifeCode = lifeCode.Substring(0, lifeCodeLength);
            }

            return partNumber + "_" + lifeCode + "_" + timeStamp;
        }

        /// <summary>
        /// Failures are logged, not thrown, because this runs while another error is already being
        /// reported.
        /// </summary>
        private void TryDeleteFile(string path)
        {
            try
            {
                File.Delete(path);
            }
            catch (Exception ex)
            {
                Log($"Also failed to remove '{path}': {ex.Message}", MethodBase.GetCurrentMethod().Name);
            }
        }
    }
}
