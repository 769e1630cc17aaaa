/*
 * Reads alert data from a PostgreSQL database through Dapper and returns it as lists of small row
 * classes. Each query opens its own connection through Consulta, and most of them only see active
 * alerts joined to their equipment.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using Dapper;
using Npgsql;

namespace Operacion
{
    public class cls_Operacion
    {
        public class AlertasActivas { public int IdEquipo; public string Equipo, Color; public long Alertas; }
        public class AlertasActivas_Detalle { public int IdEquipo; public string Equipo; public System.DateTime Fecha; public string Color, Descripcion; }
        public class AlertasTotales { public string Color; public long Total; }
        public class sp_GetList_LayoutAlertas_result { public int IdEquipo; public string Equipo; public int X, Y; public long Alertas; }

        /// <summary>
        /// This is a shared FROM/WHERE tail. Because it ends inside the WHERE clause, callers
        /// append further conditions starting with AND.
        /// </summary>
        const string Activas = " FROM alerta JOIN equipo USING (idequipo) WHERE activa";
        const string Detalle = "SELECT idequipo, equipo, fecha, color, descripcion" + Activas;

        static List<T> Consulta<T>(string sql, object parametros)
        {
            using (var conexion = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["Mantenimiento"].ConnectionString))
                return conexion.Query<T>(sql, parametros).ToList();
        }

        /// <summary>
        /// Passing 0 for IdEquipo matches every equipment, while any other value matches only that
        /// one. Counts are grouped per equipment and color.
        /// </summary>
        public List<AlertasActivas> get_AlertaxEquipo(int IdEquipo) => Consulta<AlertasActivas>(
            "SELECT idequipo, equipo, color, count(*) alertas" + Activas + " AND @IdEquipo IN (0, idequipo) GROUP BY 1, 2, 3 ORDER BY 1, 3", new { IdEquipo });

        /// <summary>
        /// A null color or searchText turns that filter off, and the text match is a
        /// case-insensitive substring test.
        /// </summary>
        public List<AlertasActivas_Detalle> DB_ObtieneAlertasPorEquipo(string color, string searchText) => Consulta<AlertasActivas_Detalle>(
            Detalle + " AND (@color IS NULL OR color = @color) AND (@searchText IS NULL OR strpos(lower(equipo), lower(@searchText)) > 0) ORDER BY fecha", new { color, searchText });

        public List<AlertasActivas_Detalle> get_AlertaxEquipo_Detalle(int IdEquipo) => Consulta<AlertasActivas_Detalle>(
            Detalle + " AND idequipo = @IdEquipo ORDER BY fecha", new { IdEquipo });

        /// <summary>
        /// The date cutoff counts back from today. For example, dias = 7 keeps alerts dated seven
        /// days before current_date or later.
        /// </summary>
        public List<AlertasTotales> get_AlertasTotales(int dias) => Consulta<AlertasTotales>(
            "SELECT color, count(*) total" + Activas + " AND fecha >= current_date - @dias GROUP BY 1 ORDER BY 1", new { dias });

        /// <summary>
        /// LEFT JOIN keeps equipment that has no alerts, and FILTER counts only active ones, so
        /// such equipment reports 0.
        /// </summary>
        public List<sp_GetList_LayoutAlertas_result> getList_LayoutAlertas(int IdEquipo) => Consulta<sp_GetList_LayoutAlertas_result>(
            "SELECT idequipo, equipo, x, y, count(*) FILTER (WHERE activa) alertas FROM equipo LEFT JOIN alerta USING (idequipo) WHERE @IdEquipo IN (0, idequipo) GROUP BY 1 ORDER BY 1", new { IdEquipo });
    }
}
