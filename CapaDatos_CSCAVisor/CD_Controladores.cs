/*
 * Looks up controllers in Cd_Controladores in two ways: as a bare list of controller ids narrowed
 * by an access or controller filter, or as id-and-description entities with no filter. Both
 * methods open their own connection from Conexion.strConexion, read with a data reader and close
 * the connection in a finally block. Errors are rethrown as a plain Exception whose message names
 * the layer, class and method and appends the original text, so callers lose the SqlException
 * type.
 */
using CapaEntidades_CSCAVisor;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace CapaDatos_CSCAVisor
{
    public class CD_Controladores
    {

        /// <summary>
        /// pTipoFiltro "A" filters by access ids, and any other value filters by controller ids.
        /// Each list is a comma-separated string that goes through ListaEnteros first. If no entry
        /// parses, the clause becomes "IN ()" and SQL Server rejects it.
        /// </summary>
        public List<int> TraerControladores(string pTipoFiltro, string pId_Controladores, string pId_Accesos)
        {
            List<int> vLstControladores = new List<int>();
            string vSQL = "SELECT ";

            vSQL = vSQL + " Id_Controlador";
            vSQL = vSQL + " FROM Cd_Controladores";
            vSQL = vSQL + " WHERE";
            if (pTipoFiltro == "A")
            {
                // In this branch only pId_Accesos is used and pId_Controladores is ignored; the
                // else branch does the reverse.
                vSQL = vSQL + " Id_Acceso IN (" + Conexion.ListaEnteros(pId_Accesos) + ")";
            }
            else
            {
                // Any pTipoFiltro other than "A", including null or lowercase "a", lands here,
                // because the string comparison is exact and case-sensitive.
                vSQL = vSQL + " Id_Controlador IN (" + Conexion.ListaEnteros(pId_Controladores) + ")";
            }

            // The connection is created outside the try so the finally block can check its state;
            // if Open fails, the state stays Closed and Close is skipped.
            SqlConnection vSqlConex = new SqlConnection(Conexion.strConexion);
            SqlCommand vSqlComandos = new SqlCommand(vSQL, vSqlConex);

            try
            {
                vSqlConex.Open();
                SqlDataReader vSqlReader = vSqlComandos.ExecuteReader();
                if (vSqlReader.HasRows == true)
                {
                    while (vSqlReader.Read())
                    {
                        // The ids come back in whatever order the server returns them, because the
                        // query has no ORDER BY.
                        vLstControladores.Add(Convert.ToInt32(vSqlReader["Id_Controlador"]));
                    }
                }
            }
            catch (SqlException SQLEx)
            {
                throw new Exception("ERROR: Capa: DATOS. Clase: CD_Controladores. Método: TraerControladores(). Excepcion: SqlException. Descripcion: " + SQLEx.Message);
            }
            catch (Exception Ex)
            {
                throw new Exception("ERROR: Capa: DATOS. Clase: CD_Controladores. Método: TraerControladores(). Excepcion: Exception. Descripcion: " + Ex.Message);
            }
            finally
            {
                if (vSqlConex.State == ConnectionState.Open)
                    vSqlConex.Close();
            }

            // When no controller matches, an empty list is returned, not null.
            return vLstControladores;

        }

        /// <summary>
        /// Returns every controller, with no filter. An empty table gives an empty list, not null.
        /// </summary>
        public List<CapaEntidades_CSCAVisor.CD_Controladores> TraerTodosControladores()
        {
            List<CapaEntidades_CSCAVisor.CD_Controladores> vLstControladores = new List<CapaEntidades_CSCAVisor.CD_Controladores>();
            string vSQL = "SELECT ";

            vSQL = vSQL + " Id_Controlador,";
            vSQL = vSQL + " Descripcion";
            vSQL = vSQL + " FROM Cd_Controladores";
            
            SqlConnection vSqlConex = new SqlConnection(Conexion.strConexion);
            SqlCommand vSqlComandos = new SqlCommand(vSQL, vSqlConex);

            try
            {
                vSqlConex.Open();
                SqlDataReader vSqlReader = vSqlComandos.ExecuteReader();

                if (vSqlReader.HasRows == true)
                {
                    while (vSqlReader.Read())
                    {
                        CapaEntidades_CSCAVisor.CD_Controladores nEntidad = new CapaEntidades_CSCAVisor.CD_Controladores();

                        // A NULL Id_Controlador makes Convert.ToInt32 throw, and the outer catch
                        // rethrows it as a general Exception; a NULL Descripcion becomes an empty
                        // string.
                        nEntidad.Id_Controlador = Convert.ToInt32(vSqlReader["Id_Controlador"]);
                        nEntidad.Descripcion = vSqlReader["Descripcion"].ToString();

                        vLstControladores.Add(nEntidad);
                    }
                }
            }
            catch (SqlException SQLEx)
            {
                throw new Exception("ERROR: Capa: DATOS. Clase: CD_Controladores. Método: TraerTodosControladores(). Excepcion: SqlException. Descripcion: " + SQLEx.Message);
            }
            catch (Exception Ex)
            {
                throw new Exception("ERROR: Capa: DATOS. Clase: CD_Controladores. Método: TraerTodosControladores(). Excepcion: Exception. Descripcion: " + Ex.Message);
            }
            finally
            {
                // This runs both after a successful read and after a rethrow, so the method does
                // not leave its connection open.
                if (vSqlConex.State == ConnectionState.Open)
                    vSqlConex.Close();
            }

            return vLstControladores;

        }

    }
}
