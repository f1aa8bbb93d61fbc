/*
 * Serves read-only chassis data to the mobile app through GET routes under mobileaccess/chassis.
 * Every action calls Authenticate first and returns 401 before touching any data. Lists come from
 * DatabaseDataAccess or the LifeCheck business types, and each entity is turned into a DTO by its
 * mapper before being returned with Ok. The details and history actions look the chassis up in the
 * shared GlobalSettings location list and return 404 when it is not found there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using LifeCheckMobileDTO;
using MobileDTO;
using MobileDTO.Mappers;
using CALDARIO.LifeCheck;
using CALDARIO.LifeCheck.Database;
using DatabaseDataAccess = CALDARIO.LifeCheck.Database.DatabaseDataAccess;

namespace LifeCheckMobileWebApi.Controllers
{
    public class ChassisController : MobileComponentControllerBase
    {
        /// <summary>
        /// Gets all chassis configured in LifeCheck for the topmost department. This list does not include any virtual locations such as for 'stores' or 'hangars'
        /// </summary>
        /// <returns>List of chassis</returns>        
        [HttpGet]
        [Route("mobileaccess/chassis")]
        public IHttpActionResult Chassis()
        {
            if (!Authenticate())
            {
                return Unauthorized();
            }

            ChassisDtos dtos = new ChassisDtos();

            //Get the top level location list for the user's department
            LocationList locations = new DatabaseDataAccess().EnumerateChassis(null, false);
            // Each Location is mapped on its own; an empty list still gives a 200 response with an
            // empty ChassisDtos collection, not a 404.
            foreach (Location l in locations)
            {
                ChassisDto dto = ChassisDtoMapper.ToDto(l);
                dtos.Add(dto);
            }

            return Ok(dtos);
        }


        /// <summary>
        /// Gets the complete list of components configured in LifeCheck for the specified chassis
        /// </summary>
        /// <param name="chassisid">Id of the chassis</param>
        /// <returns>List of components</returns>
        [HttpGet]
        [Route("mobileaccess/chassis/{chassisid}/components")]
        public IHttpActionResult GetComponentsForChassis(int chassisid)
        {
            if (!Authenticate())
            {
                return Unauthorized();
            }

            ComponentDtos dtos = new ComponentDtos();

            // Loaded once before the loop so every check value in every component is named from
            // this in-memory list rather than by a lookup per check.
            CheckNameList checkNames = CheckNameList.GetAll();

            // The chassis id goes in the third argument, the same slot LocationController uses for
            // a location id; the other arguments are the same in both calls.
            ComponentList components = new DatabaseDataAccess().GetComponents(0, 0, chassisid, string.Empty, string.Empty, 0, false, true, 0);
            foreach (Component component in components)
            {

                ComponentDto dto = ComponentDtoMapper.ToDto(component);

                //add history
                ChassisHistoryList history = ChassisHistoryList.GetForComponent(component.Id);
                dto.History = ComponentHistoryDtoMapper.ToDto(history, component.Id);

                //add checks
                CheckValues checkValues = CheckValues.Populate(component.Id);
                foreach (CheckValue checkvalue in checkValues)
                {
                    // A check id with no matching entry in checkNames falls back to "Unknown
                    // Check", so the check is still returned rather than dropped or failing on
                    // null.
                    string name = checkNames.FirstOrDefault(c => c.Id == checkvalue.CheckId)?.Name ?? "Unknown Check";
                    ComponentCheckDto checkDto = ComponentCheckDtoMapper.ToDto(checkvalue, name);

                    dto.Checks.Add(checkDto);
                }

                //add notes
                NoteList notes = NoteList.GetNotes(Note.OWNER.component, component.Id, 0);
                foreach (Note note in notes)
                {
                    ComponentNoteDto noteDto = ComponentNoteDtoMapper.ToDto(note);
                    dto.Notes.Add(noteDto);
                }

                // add any optical fibre cores
                if (component.PartType == Part.PARTTYPE.opticalfibre)
                {
                    var cores = OpticalFibreCores.GetAll(component.Id);
                    foreach (var core in cores)
                    {
                        OpticalFibreCoreDto coreDto = OpticalFibreCoreDtoMapper.ToDto(core);
                        dto.OpticalFibreCores.Add(coreDto);
                    }
                }

                dtos.Add(dto);
            }

            return Ok(dtos);
        }

        /// <summary>
        /// Gets the details of the specified chassis
        /// </summary>
        /// <param name="chassisid">Id of the chassis</param>
        /// <returns>ChassisDetails</returns>
        /// <remarks>This call will return a NotFound response if the user's department does not own the specified chassis.</remarks>
        [HttpGet]
        [Route("mobileaccess/chassis/{chassisid}/details")]
        public IHttpActionResult GetChassisDetails(int chassisid)
        {
            if (!Authenticate())
            {
                return Unauthorized();
            }

            Location chassis = GlobalSettings.Instance.Locations.FindById(chassisid);
            // A null result from the location list means no chassis with this id is held there,
            // and the caller gets a bare 404.
            if (chassis == null)
            {
                return NotFound();
            }

            ChassisDetails details = chassis.ChassisDetails;

            ChassisDetailsDto dto = ChassisDetailsDtoMapper.ToDto(details);

            return Ok(dto);
        }


        /// <summary>
        /// Gets the complete history of the specified chassis. This is the basis of output through Chassis and Component Service Summary screens
        /// </summary>
        /// <param name="chassisid">Id of the chassis</param>
        /// <returns>ChassisHistory</returns>        
        [HttpGet]
        [Route("mobileaccess/chassis/{chassisid}/history")]
        public IHttpActionResult GetChassisHistory(int chassisid)
        {
            if (!Authenticate())
            {
                return Unauthorized();
            }

            Location chassis = GlobalSettings.Instance.Locations.FindById(chassisid);
            if (chassis == null)
            {
                return NotFound();
            }

            // History is limited to the window from 1 January 2020 up to the current local time,
            // so records before that date are never returned by this route.
            ChassisHistoryList chlist = ChassisHistoryList.GetChassisHistory(chassis, new DateTime(2020, 1, 1), DateTime.Now, false);

            //Convert list of ChassisHistory objects into a list of DTO objects
            ChassisHistoryDtos dtos = new ChassisHistoryDtos();
            foreach (ChassisHistory item in chlist)
            {
                dtos.Add(ChassisHistoryDtoMapper.ToDto(item));
            }

            return Ok(dtos);

        }

    }
}
