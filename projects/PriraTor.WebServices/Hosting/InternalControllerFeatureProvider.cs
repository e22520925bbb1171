/*
 * Decides which types MVC treats as controllers. A type must be a concrete, closed class that is
 * not marked NonController, and either its name ends in "Controller" or it carries the Controller
 * attribute. Unlike the base provider, visibility is never checked, so internal classes qualify.
 */
using System.Reflection;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Controllers;

namespace PriraTor.WebServices.Hosting
{
    public class InternalControllerFeatureProvider : ControllerFeatureProvider
    {
        protected override bool IsController(TypeInfo type_info)
        {
            if (!type_info.IsClass)
            {
                return false;
            }

            if (type_info.IsAbstract)
            {
                return false;
            }

            if (type_info.ContainsGenericParameters)
            {
                return false;
            }

            if (type_info.IsDefined(typeof(NonControllerAttribute)))
            {
                return false;
            }

            // The suffix test ignores case, so a class named "Usercontroller" also passes.
            if (!type_info.Name.EndsWith("Controller", StringComparison.OrdinalIgnoreCase) && !type_info.IsDefined(typeof(ControllerAttribute)))
            {
                return false;
            }

            return true;
        }
    }
}
