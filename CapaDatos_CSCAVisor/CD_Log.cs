/*
 * Reads the log rows recorded on one calendar day and returns them as a DataTable for a report,
 * with each entry's time shown as text. The query is built as a string and filled through a
 * SqlDataAdapter. Any failure is rethrown as a plain Exception whose message names the layer,
 * class and method.
 */
using CapaEntidades_CSCAVisor;
using System;
using System.Data;
using System.Data.SqlClient;

namespace CapaDatos_CSCAVisor
{
    public class CD_Log
    {

        public DataTable Rpt_Log(DateTime pFecha)
        {
            DataTable vDatosTabla = new DataTable();
            string vSQL = "SELECT";
            vSQL = vSQL + " Tipo,";
            vSQL = vSQL + " CONVERT(VARCHAR(10), Fecha, 108) AS Hora,";
            vSQL = vSQL + " Descripcion";
            vSQL = vSQL + " FROM CD_Log";
            vSQL = vSQL + " WHERE ";
            // pFecha is written as yyyyMMdd, a form SQL Server reads as a date under any language
            // setting. Both sides are cast to DATE, so the time of day is ignored: a log at 14:05
            // on the 3rd matches any pFecha on the 3rd.
            vSQL = vSQL + " CONVERT(DATE, Fecha) = CONVERT(DATE, '" + pFecha.ToString("yyyyMMdd") + "')";
            vSQL = vSQL + " ORDER BY Id_Log";

            try
            {
                SqlConnection vSqlConex = new SqlConnection(Conexion.strConexion);
                SqlDataAdapter vDataAdapter = new SqlDataAdapter(vSQL, vSqlConex);

                // Fill opens the closed connection itself and closes it again when done.
                vDataAdapter.Fill(vDatosTabla);

            }
            catch (SqlException SQLEx)
            {
                throw new Exception("ERROR: Capa: DATOS. Clase: CD_Log. Método: Rpt_Log(). Excepcion: SqlException. Descripcion: " + SQLEx.Message);
            }
            catch (Exception Ex)
            {
                throw new Exception("ERROR: Capa: DATOS. Clase: CD_Log. Método: Rpt_Log(). Excepcion: Exception. Descripcion: " + Ex.Message);
            }
            return vDatosTabla;
        }

    }
}
