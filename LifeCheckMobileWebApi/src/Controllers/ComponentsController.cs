/*
 * Mobile endpoints to read components (by id, by part number and life code, or as the direct
 * children of a parent) and to change them by updating an optical fibre core, adding a note or
 * resetting a check. Read actions map each component with ComponentDtoMapper and then call
 * AddComponentData, passing a CheckNameList loaded once per request. Write actions reject a
 * missing body and a URL id that differs from the id in the body, and turn any exception into a
 * 500 carrying the exception message. ResetComponentCheck resets the check on the component and,
 * when asked, on every descendant found by GetSubComponents, and returns only the history of the
 * top component's reset.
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
    public class ComponentsController : MobileComponentControllerBase
    {
        /// <summary>
        /// Gets a component with the specified Id
        /// </summary>
        /// <param name="componentid">Id of the component</param>
        /// <returns>Component details</returns>
        /// <remarks>This call will return a NotFound response if the user's department does not own the specified component.</remarks>
        [HttpGet]
        [Route("mobileaccess/component/{componentid}")]        
        public IHttpActionResult GetComponent(int componentid)
        {
            if (!Authenticate())
            {
                return Unauthorized();
            }


            Component component = Component.Find(componentid);
           
            // A null from Component.Find gives a 404 that names the id; the doc remark above says
            // the same happens for a component outside the user's department.
            if (component == null)
            {
                return Content(System.Net.HttpStatusCode.NotFound, $"No component found with id {componentid}");
            }


            // Loaded once and handed to AddComponentData along with the freshly mapped DTO.
            CheckNameList checkNames = CheckNameList.GetAll();
            ComponentDto dto = ComponentDtoMapper.ToDto(component);
            AddComponentData(component, dto, checkNames);

            return Ok(dto);
        }

        /// <summary>
        /// Gets the details of the components which are the direct children of the component with the specified Id
        /// </summary>
        /// <param name="parentid">Id of the parent</param>
        [HttpGet]
        [Route("mobileaccess/component/{parentid}/children")]
        public IHttpActionResult GetChildren(int parentid)
        {
            if (!Authenticate())
            {
                return Unauthorized();
            }

            ComponentDtos dtos = new ComponentDtos();

            CheckNameList checkNames = CheckNameList.GetAll();

            // The parent id goes in the second argument, whereas the chassis and location routes
            // pass their id in the third; an empty result gives a 200 with an empty list.
            ComponentList components = new DatabaseDataAccess().GetComponents(0, parentid, 0, string.Empty, string.Empty, 0, false, true, 0);
            foreach (Component component in components)
            {

                ComponentDto dto = ComponentDtoMapper.ToDto(component);
                AddComponentData(component, dto, checkNames);

                dtos.Add(dto);
            }

            return Ok(dtos);
        }


        /// <summary>
        /// Gets a component with the specified part number and lifecode
        /// </summary>
        /// <param name="partnumber">Part number of the component</param>
        /// <param name="lifeCode">Life code of the component</param>
        /// <returns>Component details</returns>
        [HttpGet]
        [Route("mobileaccess/component")]
        public IHttpActionResult GetComponent([FromUri]string partnumber, [FromUri]string lifeCode)
        {
            if (!Authenticate())
            {
                return Unauthorized();
            }
          

            // Either query value arrives null when omitted from the URL; only the result of this
            // lookup decides the 404.
            Component component = Component.Find(partnumber, lifeCode);
            if (component == null)
            {
                return Content(System.Net.HttpStatusCode.NotFound, $"No component found with part number '{partnumber}' and life code '{lifeCode}'");
            }
                 

            CheckNameList checkNames = CheckNameList.GetAll();
            ComponentDto dto = ComponentDtoMapper.ToDto(component);
            AddComponentData(component, dto, checkNames);

            return Ok(dto);
        }





        /// <summary>
        /// Updates the optical fibre core data for a component
        /// </summary>
        /// <param name="componentid">Id of the component</param>
        /// <param name="coreDto">DTO with the optical fibre core data to update</param>
        [HttpPut]       
        [Route("mobileaccess/component/{componentid}")]
        public IHttpActionResult Update(int componentid, [FromBody]OpticalFibreCoreDto coreDto)
        {
            if (!Authenticate())
            {
                return Unauthorized();
            }

            if (coreDto == null)
            {
                return Content(System.Net.HttpStatusCode.BadRequest, "Optical fibre core data is required.");
            }

            // The PUT shares its route template with GetComponent by id and is told apart only by
            // the HTTP method.
            if (componentid != coreDto.ComponentId)
            {
                return Content(System.Net.HttpStatusCode.BadRequest, $"The Id specified in the URL ({componentid}) does not match the component Id within the data ({coreDto.ComponentId})");
            }

            try
            {
                // The core is built entirely from the DTO and saved with Update; mapping errors
                // fall into the same catch and also return 500.
                OpticalFibreCore core = OpticalFibreCoreDtoMapper.FromDto(coreDto);

                core.Update();

                // The body is simply true; the updated core is not read back.
                return Ok(true);
            }
            catch (Exception ex)
            {
                return Content(System.Net.HttpStatusCode.InternalServerError, $"Error updating optical fibre core: {ex.Message}");
            }
        }


        /// <summary>
        /// Adds the note in the body to the component named in the URL and returns the same Note
        /// mapped back after Add, so the response shows its state after saving.
        /// </summary>
        [HttpPost]
        [Route("mobileaccess/components/{componentid}/notes")]
        public IHttpActionResult AddComponentNote(int componentid, [FromBody]ComponentNoteDto noteDto)
        {
            if (!Authenticate())
            {
                return Unauthorized();
            }

            if (noteDto == null)
            {
                return Content(System.Net.HttpStatusCode.BadRequest, "Note data is required.");
            }

            if (componentid != noteDto.ComponentId)
            {
                return Content(System.Net.HttpStatusCode.BadRequest, $"The Id specified in the URL ({componentid}) does not match the Id of the component within the data ({noteDto.ComponentId})");
            }

            try
            {
                Note note = ComponentNoteDtoMapper.FromDto(noteDto);
                note.Add(false, false);

                ComponentNoteDto result = ComponentNoteDtoMapper.ToDto(note);

                return Ok(result);
            }
            catch (Exception ex)
            {
                return Content(System.Net.HttpStatusCode.InternalServerError, $"Error adding note to component: {ex.Message}");
            }
        }


        /// <summary>
        /// Reset a specific check for a specific component
        /// </summary>
        /// <param name="componentId">Id of the component</param>
        /// <param name="checkId">Id of the check</param>
        /// <param name="dto">Service date of the reset, and whether all sub components are to be reset as well.</param>
        /// <returns>Updated component history, with details from the newly added Chassis History record</returns>
        [HttpPost]
        [Route("mobileaccess/components/{componentId}/checks/{checkId}/reset")]
        public IHttpActionResult ResetComponentCheck(int componentId, int checkId, [FromBody]ResetComponentCheckDto dto)
        {
            if (!Authenticate())
            {
                return Unauthorized();
            }

            // Only a missing body is rejected; ServiceDate is passed to Reset without further
            // checks.
            if (dto == null)
            {
                return Content(System.Net.HttpStatusCode.BadRequest, "A service date is required to reset a check.");
            }


            // Declared outside the try so it can be checked for null after the catch.
            ComponentHistory componentHistory = null;

            Component component;
            try
            {
                component = Component.Find(componentId);
                if (component == null)
                {
                    return Content(System.Net.HttpStatusCode.NotFound, $"No component found with id {componentId}");
                }


                CheckName checkName = CheckName.Find(checkId);
                if (checkName == null)
                {
                    return Content(System.Net.HttpStatusCode.NotFound, $"No check found with id {checkId}");
                }


                //If we are to reset all subcomponents, then need a list of all sub components
                ComponentList componentList = new ComponentList();
                // Descendants are collected before any reset is done, so the list does not depend
                // on state the resets change.
                if (dto.ResetAllSubComponents)
                {
                    componentList.AddRange(GetSubComponents(component));
                }

                //Reset the check on the parent (external) component
                componentHistory = checkName.Reset(component, null, null, dto.ServiceDate);

                //Reset the check on all the subcomponents (if any)
                foreach (Component subcomponent in componentList)
                {
                    // If one sub-component reset throws, the resets already done, including the
                    // top component's, are not undone here and the caller gets a 500.
                    checkName.Reset(subcomponent, null, null, dto.ServiceDate);
                }

            }
            catch (Exception ex)
            {
                return Content(System.Net.HttpStatusCode.InternalServerError, $"Error resetting check for component: {ex.Message}");
            }

            // A reset that returns no history without throwing still counts as a failure.
            if (componentHistory == null)
            {
                return Content(System.Net.HttpStatusCode.InternalServerError, "Error resetting check for component: No ComponentHistory record was created");
            }


            //ComponentHistory links to both componentHistoryId and chasssisHistoryId. We need to get confirmation of the chassisHistory that is linked
            ChassisHistory chassisHistory = componentHistory.ChassisHistory;


            // The DTO is built from the linked chassis history, with componentId telling the
            // mapper which component the caller asked about.
            ComponentHistoryDto historyDto = ComponentHistoryDtoMapper.ToDto(chassisHistory, componentId);

            return Ok(historyDto);
        }

        /// <summary>
        /// Gets all the children of the component and all the children of their children and so on...
        /// </summary>
        /// <param name="component"></param>
        /// <returns></returns>
        private ComponentList GetSubComponents(Component component)
        {
            // Depth-first: each child is added before its own descendants, and recursion only
            // enters children whose Part is an assembly. For A with children B (an assembly
            // containing D) and C, the result is B, D, C.
            ComponentList subcomponents = new ComponentList();
            foreach (Component child in component.ChildComponents)
            {
                subcomponents.Add(child);

                if(child.Part.IsAssembly)
                {
                    subcomponents.AddRange(GetSubComponents(child));
                }
            }

            return subcomponents;
        }
    }
}
