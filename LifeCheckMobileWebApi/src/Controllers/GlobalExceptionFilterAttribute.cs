/*
 * Turns any unhandled exception from a Web API action into a plain 500 response. When the
 * controller is a BaseController, the action name and the full exception go to its log first. The
 * response always carries the same fixed message, so exception details never reach the reply.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Filters;


namespace LifeCheckMobileWebApi.Controllers
{
    public class GlobalExceptionFilterAttribute : ExceptionFilterAttribute
    {
            public override void OnException(HttpActionExecutedContext actionExecutedContext)
            {
                if (actionExecutedContext.ActionContext?.ControllerContext?.Controller is BaseController controller)
                {
                    var actionName = actionExecutedContext.ActionContext.ActionDescriptor?.ActionName ?? "unknown action";
                    controller.Log($"Unhandled exception in {actionName}: {actionExecutedContext.Exception}", nameof(GlobalExceptionFilterAttribute));
                }
            HttpResponseMessage response = new HttpResponseMessage(HttpStatusCode.InternalServerError)
                {
                    Content = new StringContent("An error occurred. Please try again later."),
                    ReasonPhrase = "Internal Server Error"
                };

            actionExecutedContext.Response = response;
            }
    }
    
}
