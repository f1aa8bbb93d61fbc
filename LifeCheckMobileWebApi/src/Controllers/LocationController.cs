/*
 * Lists physical locations, and the components at a location, for the mobile app, authenticating
 * each request before any data access. Locations come from EnumerateLocations with chassis entries
 * filtered out, and components are fetched with the same GetComponents call shape as
 * ChassisController, then filled in through AddComponentData.
 */
using System.Collections.Generic;
using System.Web.Http;
using LifeCheckMobileDTO;
using MobileDTO;
using MobileDTO.Mappers;
using CALDARIO.LifeCheck;
using CALDARIO.LifeCheck.Database;
using DatabaseDataAccess = CALDARIO.LifeCheck.Database.DatabaseDataAccess;

namespace LifeCheckMobileWebApi.Controllers
{
    public class LocationController : MobileComponentControllerBase
    {
        /// <summary>
        /// Gets all physical locations configured in LifeCheck for the topmost department. This list does not include any virtual locations such as for 'stores'
        /// </summary>
        /// <returns>List of locations</returns>
        [HttpGet]
        [Route("mobileaccess/locations")]
        public IHttpActionResult Locations()
        {
            if (!Authenticate())
            {
                return Unauthorized();
            }

            LocationDtos dtos = new LocationDtos();

            //Get the top level location list for the user's department
            LocationList locations = new DatabaseDataAccess().EnumerateLocations(false, false, true);
            foreach (Location l in locations)
            {
                //Assume anything not of type chassis is a hangar and therefore a location
                if (!l.IsChassis)
                {
                    LocationDto dto = LocationDtoMapper.ToLocationDto(l);
                    dtos.Add(dto);
                }
            }

            return Ok(dtos);
        }

        /// <summary>
        /// Gets a list of components in the hangar with the specified Id
        /// </summary>
        /// <param name="locationid">Id of the hangar</param>
        /// <returns>List of components</returns>
        /// <remarks>This call will only work for LifeCheck locations where the user's department matches that of the item being queried.</remarks>
        [HttpGet]
        [Route("mobileaccess/locations/{locationid}/components")]
        public IHttpActionResult GetComponentsForLocation(int locationid)
        {

            if(!Authenticate())
            {
                return Unauthorized();
            }

            ComponentDtos dtos = new ComponentDtos();
            // Loaded once and shared by every component in the loop.
            CheckNameList checkNames = CheckNameList.GetAll();

            // The location id goes in the third argument, the slot ChassisController uses for a
            // chassis id; an unknown id gives a 200 with an empty list.
            ComponentList components = new DatabaseDataAccess().GetComponents(0, 0, locationid, string.Empty, string.Empty, 0, false, true, 0);
            foreach (Component component in components)
            {
                ComponentDto dto = ComponentDtoMapper.ToDto(component);
                AddComponentData(component, dto, checkNames);

                dtos.Add(dto);
            }

            return Ok(dtos);
        }
    }
}
