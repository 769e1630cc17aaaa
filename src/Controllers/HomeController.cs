/*
 * Serves alert pages and JSON endpoints: page actions return views, while each GET data action
 * calls one method on the controller's Operacion instance and serializes the returned list as
 * JSON. The list fields are overwritten by each action before use, so no data carries between
 * actions.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using static Operacion.cls_Operacion;

namespace MantenimientoPredictivo.Web.Controllers

{
    public class HomeController : Controller
    {
        Operacion.cls_Operacion Operacion = new Operacion.cls_Operacion();

        List<AlertasActivas> Resultado = new List<AlertasActivas>();
        List<AlertasActivas_Detalle> ResultadoDetalle = new List<AlertasActivas_Detalle>();
        List<AlertasTotales> AlertasTotales = new List<AlertasTotales>();
        List<sp_GetList_LayoutAlertas_result> resultado = new List<sp_GetList_LayoutAlertas_result>();


        public ActionResult Index()
        {
            return View();
        }

        [HttpGet]
        public JsonResult Views()
        {
          
            Resultado = Operacion.get_AlertaxEquipo(0);           

            // AllowGet is required because MVC's Json blocks JSON responses to GET requests by
            // default.
            return Json(Resultado, JsonRequestBehavior.AllowGet);
        }

        [HttpGet]
        public JsonResult Detalle(string color, string searchText)
        {
            // Both query-string values pass through unchanged, and a missing parameter arrives as
            // null.
            ResultadoDetalle = Operacion.DB_ObtieneAlertasPorEquipo(color, searchText);



            return Json(ResultadoDetalle, JsonRequestBehavior.AllowGet);

        }
        /// <summary>
        /// IdEquipo is a non-nullable int, so a request without it fails parameter binding with an
        /// exception.
        /// </summary>
        public ActionResult Datefilter(int IdEquipo)
        {
            // Unlike the JSON actions, this hands the result to the view as its model.
            return View(Operacion.get_AlertaxEquipo_Detalle(IdEquipo));
        }

        [HttpGet]
        public JsonResult Totales()
        {
          
            AlertasTotales= Operacion.get_AlertasTotales(99999);

            return Json(AlertasTotales, JsonRequestBehavior.AllowGet);
        }
        public ActionResult About()
        {
            ViewBag.Message = "Your application description page.";

            return View();
        }

        public ActionResult Contact()
        {
            ViewBag.Message = "Your contact page.";

            return View();
        }
        public ActionResult Layout()
        {
            return View();
        }

        [HttpGet]
        public JsonResult LayoutAlertas()
        {
            resultado = Operacion.getList_LayoutAlertas(0);
            return Json(resultado, JsonRequestBehavior.AllowGet);
        }
    }


}
