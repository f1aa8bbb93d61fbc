/*
 * Serves part lookups and each part's components, with their details, to authenticated mobile
 * clients. Every action first runs the base Authenticate chain, then reads through the data-access
 * and domain types and maps the results to DTOs. Each component is filled with its history, its
 * check values named from the full check list, its notes and, for optical fibre parts, its cores.
 * AddComponentData does this for one component, while PartComponents repeats the same steps
 * inline.
 */
using LifeCheckMobileWebApi.Code;
using MobileDTO;
using MobileDTO.Mappers;
using System.Linq;
using System.Net;
using System.Web.Http;
using CALDARIO.LifeCheck;
using CALDARIO.LifeCheck.Database;
using DatabaseDataAccess = CALDARIO.LifeCheck.Database.DatabaseDataAccess;

namespace LifeCheckMobileWebApi.Controllers
{
    public abstract class MobileComponentControllerBase : BaseController
    {
        /// <summary>
        /// Fills an already mapped componentDto in place, so its Checks, Notes and
        /// OpticalFibreCores collections must be non-null. checks supplies names for check ids.
        /// </summary>
        protected void AddComponentData(Component component, ComponentDto componentDto, CheckNameList checks)
        {

            ChassisHistoryList history = ChassisHistoryList.GetForComponent(component.Id);
            componentDto.History = ComponentHistoryDtoMapper.ToDto(history, component.Id);

            var chValue = CheckValues.Populate(component.Id);
            foreach (var checkvalue in chValue)
            {
                // A linear search for each value, with "Unknown Check" used when the id has no
                // entry in checks.
                var checkName = checks.FirstOrDefault(c => c.Id == checkvalue.CheckId)?.Name ?? "Unknown Check";
                var checkDto = ComponentCheckDtoMapper.ToDto(checkvalue, checkName);

                componentDto.Checks.Add(checkDto);
            }


            // Add any notes
            NoteList allnotes = NoteList.GetNotes(Note.OWNER.component, component.Id, 0);
            foreach (Note note in allnotes)
            {
                var componentNoteDto = ComponentNoteDtoMapper.ToDto(note);
                componentDto.Notes.Add(componentNoteDto);
            }

            // Add any Optical Fibre Cores, 
            if (component.PartType == Part.PARTTYPE.opticalfibre)
            {
                // Cores are loaded only for optical fibre components; for other types the list
                // stays as the mapper left it.
                OpticalFibreCores opticalFibreCores = OpticalFibreCores.GetAll(component.Id);
                foreach (var core in opticalFibreCores)
                {
                    var opticalFibreCoreDto = OpticalFibreCoreDtoMapper.ToDto(core);
                    componentDto.OpticalFibreCores.Add(opticalFibreCoreDto);
                }
            }

        }
    }

    public class PartsController : MobileComponentControllerBase
    {
        /// <summary>
        /// An unauthenticated call gets a plain 401, without the reason held in _lastError. A part
        /// number with no matches returns 200 with an empty list.
        /// </summary>
        [HttpGet]
        [Route("mobileaccess/parts")]
        public IHttpActionResult Parts([FromUri] string partNumber)
        {
            if (!Authenticate())
            {
                return Unauthorized();
            }

            PartDtos partDtos = new PartDtos();

            var databaseAccess = new DatabaseDataAccess();
            // Looks up parts by part number.
            PartList parts = databaseAccess.EnumerateParts(false, 0, 0, false, FindEventArgs.FINDBY.partnumber, partNumber, null, 0, 0, false);

            foreach (var part in parts)
            {
                var partDto = PartDtoMapper.ToDto(part);
                partDtos.Add(partDto);
            }

            return Ok(partDtos);
        }

        /// <summary>
        /// Returns 404 with a message when Part.Find finds no part for the id.
        /// </summary>
        [HttpGet]
        [Route("mobileaccess/parts/{partid}")]
        public IHttpActionResult GetPart(int partid)
        {
            if (!Authenticate())
            {
                return Unauthorized();
            }

            var part = Part.Find(partid);
            if (part == null)
            {
                return Content(HttpStatusCode.NotFound, $"No part found with id {partid}");
            }

            var partDto = PartDtoMapper.ToDto(part);
            return Ok(partDto);
        }


        /// <summary>
        /// An unknown partid returns 200 with an empty list rather than 404, unlike GetPart. Check
        /// names are loaded once per request and reused for every component.
        /// </summary>
        [HttpGet]
        [Route("mobileaccess/part/{partid}/components")]
        public IHttpActionResult PartComponents(int partid)
        {
            if (!Authenticate())
            {
                return Unauthorized();
            }


            var components = new ComponentDtos();
            // We want all checks, not only those in the filter
            var allchecks = CheckNameList.GetAll();

            var part = Part.Find(partid);
            if (part != null)
            {
                var databaseAccess = new DatabaseDataAccess();
                // Loads the part's components.
                var chassislist = databaseAccess.GetComponents(partid, 0, 0, string.Empty, string.Empty, 0, false, true, 0);

                foreach (var ch in chassislist)
                {
                    var componentDto = ComponentDtoMapper.ToDto(ch);

                    ChassisHistoryList history = ChassisHistoryList.GetForComponent(ch.Id);
                    componentDto.History = ComponentHistoryDtoMapper.ToDto(history, ch.Id);

                    var chValue = CheckValues.Populate(ch.Id);
                    foreach (var checkvalue in chValue)
                    {
                        // A check value whose id is missing from allchecks is shown as "Unknown
                        // Check" rather than dropped.
                        var checkName = allchecks.FirstOrDefault(c => c.Id == checkvalue.CheckId)?.Name ?? "Unknown Check";
                        var checkDto = ComponentCheckDtoMapper.ToDto(checkvalue, checkName);
                        
                        componentDto.Checks.Add(checkDto);
                    }


                    // Add any notes
                    NoteList allnotes = NoteList.GetNotes(Note.OWNER.component, ch.Id, 0);
                    foreach (Note note in allnotes)
                    {
                        var componentNoteDto = ComponentNoteDtoMapper.ToDto(note);
                        componentDto.Notes.Add(componentNoteDto);
                    }

                    // Add any Optical Fibre Cores, 
                    if (ch.PartType == Part.PARTTYPE.opticalfibre)
                    {
                        OpticalFibreCores opticalFibreCores = OpticalFibreCores.GetAll(ch.Id);
                        foreach (var core in opticalFibreCores)
                        {
                            var opticalFibreCoreDto = OpticalFibreCoreDtoMapper.ToDto(core);
                            componentDto.OpticalFibreCores.Add(opticalFibreCoreDto);
                        }
                    }


                    // Added only after all details are filled in, so every DTO in the response is
                    // complete.
                    components.Add(componentDto);
                }
            }

            return Ok(components);
        }

    }
}
