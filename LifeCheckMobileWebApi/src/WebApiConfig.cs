/*
 * Registers the attribute routes, which carry every mobileaccess route in these controllers, a
 * conventional api/{controller}/{id} route, and a global exception filter applied to every action.
 */
using LifeCheckMobileWebApi.Controllers;
using System.Web;
using System.Web.Http;
using System.Web.Http.Filters;
using System.Web.Http.ExceptionHandling;

namespace LifeCheckMobileWebApi
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            // Web API routes
            config.MapHttpAttributeRoutes();

            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );


            config.Filters.Add(new GlobalExceptionFilterAttribute());

        }
    }


}
