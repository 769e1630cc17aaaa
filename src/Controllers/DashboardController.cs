/*
 * Renders the dashboard's Index view with no model or data attached.
 */
using System.Web;
using System.Web.Mvc;


namespace MantenimientoPredictivo.Web.Controllers
{
    public class DashboardController : Controller
    {
         public ActionResult Index()
        {
            return View();
        }      

    }
}
