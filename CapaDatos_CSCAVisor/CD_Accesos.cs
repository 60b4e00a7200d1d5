/*
 * Reads every row of Cd_Accesos into a list of entity objects, one per row, each holding the id
 * and description. The query takes no parameters, so the connection string in Conexion.strConexion
 * is its only input. Any failure inside the try block is rethrown as a plain Exception whose
 * message carries the layer, the method and the original text. The finally block closes the
 * connection whether or not the read succeeded.
 */
using CapaEntidades_CSCAVisor;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace CapaDatos_CSCAVisor
{
    public class CD_Accesos
    {

        public List<CapaEntidades_CSCAVisor.CD_Accesos> TraerTodosAccesos()
        {
            List<CapaEntidades_CSCAVisor.CD_Accesos> vLstAccesos = new List<CapaEntidades_CSCAVisor.CD_Accesos>();
            string vSQL = "SELECT ";

            vSQL = vSQL + " Id_Acceso,";
            vSQL = vSQL + " Descripcion";
            vSQL = vSQL + " FROM Cd_Accesos";
            
            SqlConnection vSqlConex = new SqlConnection(Conexion.strConexion);
            SqlCommand vSqlComandos = new SqlCommand(vSQL, vSqlConex);

            try
            {
                vSqlConex.Open();
                SqlDataReader vSqlReader = vSqlComandos.ExecuteReader();

                // HasRows only guards the loop, so an empty table leaves the list empty and it is
                // still returned, not null.
                if (vSqlReader.HasRows == true)
                {
                    while (vSqlReader.Read())
                    {
                        CapaEntidades_CSCAVisor.CD_Accesos nEntidad = new CapaEntidades_CSCAVisor.CD_Accesos();

                        // Id_Acceso is read as an Int32; a NULL in that column makes
                        // Convert.ToInt32 throw. The rethrow then reports it as a general
                        // Exception with only the message text.
                        nEntidad.Id_Acceso = Convert.ToInt32(vSqlReader["Id_Acceso"]);
                        // ToString turns a NULL Descripcion (DBNull) into an empty string rather
                        // than throwing.
                        nEntidad.Descripcion = vSqlReader["Descripcion"].ToString();
                       
                        vLstAccesos.Add(nEntidad);
                    }
                }
            }
            catch (SqlException SQLEx)
            {
                throw new Exception("ERROR: Capa: DATOS. Clase: CD_Controladores. Método: TraerTodosAccesos(). Excepcion: SqlException. Descripcion: " + SQLEx.Message);
            }
            catch (Exception Ex)
            {
                throw new Exception("ERROR: Capa: DATOS. Clase: CD_Controladores. Método: TraerTodosAccesos(). Excepcion: Exception. Descripcion: " + Ex.Message);
            }
            finally
            {
                if (vSqlConex.State == ConnectionState.Open)
                    vSqlConex.Close();
            }

            return vLstAccesos;

        }
    }
}
