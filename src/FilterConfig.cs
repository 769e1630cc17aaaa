/*
 * Adds HandleErrorAttribute to every action, rendering the Error view for unhandled exceptions.
 */
using System.Web;
using System.Web.Mvc;

namespace MantenimientoPredictivo.Web
{
    public class FilterConfig
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }
    }
}
