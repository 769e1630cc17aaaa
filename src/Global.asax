<%@ Application Inherits="MantenimientoPredictivo.Web.MvcApplication" %>
