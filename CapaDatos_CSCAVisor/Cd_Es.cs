/*
 * Reads access movements from CD_ES, together with their client, access and controller data, for a
 * viewer. Traer_Id_UltimoMovimiento gives the highest movement id for a type and filter.
 * TraerMovimientos lists the ids above one value and up to another, so a caller can pass a
 * previously seen id and a newer maximum. TraerMovimiento then loads the details of one id. The
 * other methods return a client's extra data or photo, the client's movements for today, and the
 * results of two stored procedures. Each method opens its own connection from
 * Conexion.strConexion, keeps no state between calls, and rethrows errors as Exception with a text
 * message.
 */
using CapaEntidades_CSCAVisor;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace CapaDatos_CSCAVisor
{
    public class Cd_Es
    {
        /// <summary>
        /// Returns the largest Id_Es of type pTipo within the selected accesses or controllers, or
        /// 0 when none match.
        /// </summary>
        public int Traer_Id_UltimoMovimiento(string pTipo, string pTipoFiltro, string pId_Controladores, string pId_Accesos)
        {
            int vId_UltimoMovimiento = 0;
            string vSQL = "SELECT MAX(Id_Es) AS Ult_Registro";

            vSQL = vSQL + " FROM";
            vSQL = vSQL + " CD_ES";
            vSQL = vSQL + " WHERE";
            vSQL = vSQL + " Tipo = @pTipo";
            // Only "A" filters by access; any other value, null included, filters by controller,
            // so the other id list is ignored.
            if (pTipoFiltro == "A")
            {
                // Ids are cleaned to integers before they go into the text. If none parse, the
                // clause becomes IN () and SQL Server rejects it, so the method throws.
                vSQL = vSQL + " AND Id_Acceso IN (" + Conexion.ListaEnteros(pId_Accesos) + ")";
            }
            else
            {
                vSQL = vSQL + " AND Id_Controlador IN (" + Conexion.ListaEnteros(pId_Controladores) + ")";
            }

            SqlConnection vSqlConex = new SqlConnection(Conexion.strConexion);
            SqlCommand vSqlComandos = new SqlCommand(vSQL, vSqlConex);
            // A null type is sent as an empty string, which matches only rows whose Tipo is empty.
            vSqlComandos.Parameters.AddWithValue("@pTipo", pTipo ?? "");

            try
            {
                
                vSqlConex.Open();
                SqlDataReader vSqlReader = vSqlComandos.ExecuteReader();
                vSqlReader.Read();
                if (vSqlReader.HasRows == true)
                {
                    // MAX over no matching rows still returns one row, holding NULL, so this is
                    // how "no movements" turns into 0.
                    if (vSqlReader["Ult_Registro"] != DBNull.Value)
                    {
                        vId_UltimoMovimiento = Convert.ToInt32(vSqlReader["Ult_Registro"]);
                    }
                    else
                    {
                        vId_UltimoMovimiento = 0;
                    }
                    
                }
            }
            catch (SqlException SQLEx)
            {
                throw new Exception("ERROR: Capa: DATOS. Clase: CD_ES. Método: Traer_Id_UltimoMovimiento(). Excepcion: SqlException. Descripcion: " + SQLEx.Message);
            }
            catch (Exception Ex)
            {
                throw new Exception("ERROR: Capa: DATOS. Clase: CD_ES. Método: Traer_Id_UltimoMovimiento(). Excepcion: Exception. Descripcion: " + Ex.Message);
            }
            finally
            {
                // Runs on success and on error, so the connection is closed in either case before
                // the result is returned or the wrapped exception leaves.
                if (vSqlConex.State == ConnectionState.Open)
                    vSqlConex.Close();
            }

            return vId_UltimoMovimiento;

        }

        /// <summary>
        /// Returns the text produced by the database function CF_SCA_DatosAdicionales for the
        /// client at the current server time, or "" when it yields NULL.
        /// </summary>
        public string TraerDatosAdicionales(int pId_Cliente)
        {
            string vDatosAdicionales = "";
            // ISNULL makes the column an empty string rather than NULL, so ToString below never
            // sees DBNull.
            string vSQL = "SELECT ISNULL(dbo.CF_SCA_DatosAdicionales(" + pId_Cliente.ToString() + ", 0, GETDATE()), '') AS Datos_Adic";

            SqlConnection vSqlConex = new SqlConnection(Conexion.strConexion);
            SqlCommand vSqlComandos = new SqlCommand(vSQL, vSqlConex);

            try
            {
                vSqlConex.Open();
                SqlDataReader vSqlReader = vSqlComandos.ExecuteReader();
                vSqlReader.Read();
                if (vSqlReader.HasRows == true)
                {
                    vDatosAdicionales = vSqlReader["Datos_Adic"].ToString();

                }
            }
            catch (SqlException SQLEx)
            {
                throw new Exception("ERROR: Capa: DATOS. Clase: CD_ES. Método: TraerDatosAdicionales(). Excepcion: SqlException. Descripcion: " + SQLEx.Message);
            }
            catch (Exception Ex)
            {
                throw new Exception("ERROR: Capa: DATOS. Clase: CD_ES. Método: TraerDatosAdicionales(). Excepcion: Exception. Descripcion: " + Ex.Message);
            }
            finally
            {
                if (vSqlConex.State == ConnectionState.Open)
                    vSqlConex.Close();
            }

            return vDatosAdicionales;

        }

        /// <summary>
        /// Loads one movement joined to its client, access and controller. If the id doesn't exist,
        /// or any join finds no match, the entity is returned with its default values.
        /// </summary>
        public CapaEntidades_CSCAVisor.Cd_Es TraerMovimiento(int pId_ES)
        {
            CapaEntidades_CSCAVisor.Cd_Es nEntidad = new CapaEntidades_CSCAVisor.Cd_Es();
            string vSQL = "SELECT TOP 1";
            vSQL = vSQL + " CONVERT(VARCHAR(20), CE.Fecha, 120) AS Fecha,";
            vSQL = vSQL + " CL.Razon_Social AS Apellido_Nombre,";
            vSQL = vSQL + " CL.Foto AS Foto,";
            vSQL = vSQL + " CASE";
            // Only 'S' reads as Satisfactorio; every other value, NULL included, becomes ERRONEO.
            vSQL = vSQL + "     WHEN CE.Resultado =  'S' THEN 'Satisfactorio'";
            vSQL = vSQL + "     ELSE 'ERRONEO'";
            vSQL = vSQL + " END AS Resultado,";
            vSQL = vSQL + " CE.Observacion AS Observacion,";
            vSQL = vSQL + " CA.Descripcion AS Acceso,";
            vSQL = vSQL + " CC.Id_Controlador AS Id_Controlador,";
            vSQL = vSQL + " CC.Descripcion AS Controlador,";
            // A client with no last paid instalment gets 19000101, so Ucp reads as 1900-01-01
            // instead of failing the DateTime conversion below.
            vSQL = vSQL + " CONVERT(VARCHAR(10), ISNULL(CL.Ult_Cuota_Paga, '19000101'), 120) AS UCP,";
            vSQL = vSQL + " CE.Id_Cliente";
            vSQL = vSQL + " FROM";
            vSQL = vSQL + " CD_ES CE, Clientes CL, CD_Accesos CA, CD_Controladores CC";
            vSQL = vSQL + " WHERE";
            vSQL = vSQL + " CE.Id_Cliente = CL.Id_Cliente";
            vSQL = vSQL + " AND CE.Id_Acceso = CA.Id_Acceso";
            vSQL = vSQL + " AND CE.Id_Controlador = CC.Id_Controlador";
            vSQL = vSQL + " AND CE.Id_Es = " + pId_ES.ToString();

            SqlConnection vSqlConex = new SqlConnection(Conexion.strConexion);
            SqlCommand vSqlComandos = new SqlCommand(vSQL, vSqlConex);

            try
            {
                vSqlConex.Open();
                SqlDataReader vSqlReader = vSqlComandos.ExecuteReader();
                vSqlReader.Read();
                if (vSqlReader.HasRows == true)
                {
                    // Style 120 text, for example "2024-03-05 14:05:09", is turned back into a
                    // DateTime here; Convert uses the current culture to parse it.
                    nEntidad.Fecha = Convert.ToDateTime(vSqlReader["Fecha"]);
                    nEntidad.Apellido_Nombre = vSqlReader["Apellido_Nombre"].ToString();
                    nEntidad.Foto = vSqlReader["Foto"].ToString();
                    nEntidad.Resultado = vSqlReader["Resultado"].ToString();
                    nEntidad.Observacion = vSqlReader["Observacion"].ToString();
                    nEntidad.Acceso = vSqlReader["Acceso"].ToString();
                    nEntidad.Id_Controlador = Convert.ToInt32(vSqlReader["Id_Controlador"]);
                    nEntidad.Controlador = vSqlReader["Controlador"].ToString();
                    nEntidad.Ucp = Convert.ToDateTime(vSqlReader["UCP"]);
                    nEntidad.Id_Cliente = Convert.ToInt32(vSqlReader["Id_Cliente"]);
                }
            }
            catch (SqlException SQLEx)
            {
                throw new Exception("ERROR: Capa: DATOS. Clase: CD_ES. Método: TRAERULTIMOMOVIMIENTO(). Excepcion: SqlException. Descripcion: " + SQLEx.Message);
            }
            catch (Exception Ex)
            {
                throw new Exception("ERROR: Capa: DATOS. Clase: CD_ES. Método: TRAERULTIMOMOVIMIENTO(). Excepcion: Exception. Descripcion: " + Ex.Message);
            }
            finally
            {
                if (vSqlConex.State == ConnectionState.Open)
                    vSqlConex.Close();
            }

            return nEntidad;

        }

        /// <summary>
        /// Returns the ids of type pTipo with pId_ES_Desde &lt; Id_Es &lt;= pId_ES_Hasta, in
        /// ascending order. For example, Desde 10 and Hasta 13 can return 11, 12 and 13. Equal
        /// bounds give an empty list.
        /// </summary>
        public List<int> TraerMovimientos(string pTipo, int pId_ES_Desde, int pId_ES_Hasta,
                                           string pTipoFiltro, string pId_Controladores, string pId_Accesos)
        {
            List<int> vListaMovimientos = new List<int>();
            DataTable vDatosTabla = new DataTable();
            string vSQL = "SELECT ";
            vSQL = vSQL + " CE.Id_ES";
            vSQL = vSQL + " FROM";
            vSQL = vSQL + " CD_ES CE";
            vSQL = vSQL + " WHERE";
            vSQL = vSQL + " CE.Tipo = @pTipo";
            vSQL = vSQL + " AND CE.Id_Es > " + pId_ES_Desde.ToString();
            vSQL = vSQL + " AND CE.Id_Es <= " + pId_ES_Hasta.ToString();
            // Same access or controller choice as in Traer_Id_UltimoMovimiento, so both methods
            // see the same set of movements when given the same filter.
            if (pTipoFiltro == "A")
            {
                vSQL = vSQL + " AND CE.Id_Acceso IN (" + Conexion.ListaEnteros(pId_Accesos) + ")";
            }
            else
            {
                vSQL = vSQL + " AND CE.Id_Controlador IN (" + Conexion.ListaEnteros(pId_Controladores) + ")";
            }

            vSQL = vSQL + " ORDER BY CE.Id_Es";

            try
            {
                SqlDataAdapter vDataAdapter = new SqlDataAdapter(vSQL, Conexion.strConexion);
                vDataAdapter.SelectCommand.Parameters.AddWithValue("@pTipo", pTipo ?? "");
                
                // The adapter is built from the connection string, so it opens and closes its own
                // connection.
                vDataAdapter.Fill(vDatosTabla);

                foreach (DataRow vDataRow in vDatosTabla.Rows)
                {
                    // Column 0 is the only column selected, Id_ES.
                    vListaMovimientos.Add(Convert.ToInt32(vDataRow[0]));

                }

            }
            catch (SqlException SQLEx)
            {
                throw new Exception("ERROR: Capa: DATOS. Clase: CD_ES. Método: TraerMovimientos(). Excepcion: SqlException. Descripcion: " + SQLEx.Message);
            }
            catch (Exception Ex)
            {
                throw new Exception("ERROR: Capa: DATOS. Clase: CD_ES. Método: TraerMovimientos(). Excepcion: Exception. Descripcion: " + Ex.Message);
            }
            return vListaMovimientos;
        }

        /// <summary>
        /// Reads the stored photo bytes of a client from Clientes_Fotos. It returns true with the
        /// bytes when a row exists, and false with pFoto null otherwise.
        /// </summary>
        public bool Foto_Clientes_Fotos(int pId_Cliente, out byte[] pFoto)
        {
            bool vResultado = false;
            // An out parameter has to be set on every path, so the no-row case leaves it null.
            pFoto = null;
            string vSQL = "SELECT TOP 1";
            vSQL = vSQL + " Foto";
            vSQL = vSQL + " FROM";
            vSQL = vSQL + " Clientes_Fotos";
            vSQL = vSQL + " WHERE";
            vSQL = vSQL + " Id_Cliente = " + pId_Cliente.ToString();

            SqlConnection vSqlConex = new SqlConnection(Conexion.strConexion);
            SqlCommand vSqlComandos = new SqlCommand(vSQL, vSqlConex);

            try
            {
                vSqlConex.Open();
                SqlDataReader vSqlReader = vSqlComandos.ExecuteReader();
                vSqlReader.Read();
                if (vSqlReader.HasRows == true)
                {
                    vResultado = true;
                    // A NULL Foto in an existing row can't be cast to byte[]. That cast throws,
                    // and the error leaves as the wrapped Exception.
                    pFoto = (byte[])vSqlReader["Foto"];
                }
            }
            catch (SqlException SQLEx)
            {
                throw new Exception("ERROR: Capa: DATOS. Clase: CD_ES. Método: Foto_Clientes_Fotos(). Excepcion: SqlException. Descripcion: " + SQLEx.Message);
            }
            catch (Exception Ex)
            {
                throw new Exception("ERROR: Capa: DATOS. Clase: CD_ES. Método: Foto_Clientes_Fotos(). Excepcion: Exception. Descripcion: " + Ex.Message);
            }
            finally
            {
                if (vSqlConex.State == ConnectionState.Open)
                    vSqlConex.Close();
            }

            return vResultado;

        }

        /// <summary>
        /// Lists the client's movements from the start of today onward, oldest id first, as display
        /// text.
        /// </summary>
        public DataTable MovimientosCliente_EnElDia(int pId_Cliente)
        {
            DataTable vDatosTabla = new DataTable();
            string vSQL = "SELECT";
            vSQL = vSQL + " CONVERT(VARCHAR(10), CE.Fecha, 108) AS Hora,";
            vSQL = vSQL + " CASE";
            // Any Tipo other than 'E' is shown as SALIDA; likewise any result other than 'S' is
            // shown as RECHAZADO.
            vSQL = vSQL + " WHEN CE.Tipo = 'E' THEN 'ENTRADA'";
            vSQL = vSQL + " ELSE 'SALIDA'";
            vSQL = vSQL + " END AS Entr_Sal,";
            vSQL = vSQL + " CC.Descripcion AS Controlador,";
            vSQL = vSQL + " CA.Descripcion AS Acceso,";
            vSQL = vSQL + " CASE";
            vSQL = vSQL + " WHEN Resultado = 'S' THEN 'HABILITADO'";
            vSQL = vSQL + " ELSE 'RECHAZADO'";
            vSQL = vSQL + " END AS Resultado,";
            // Observacion is converted to VARCHAR so SUBSTRING can cut it to its first 50
            // characters.
            vSQL = vSQL + " SUBSTRING(CONVERT(VARCHAR(8000), CE.Observacion), 1, 50) AS Motivo";
            vSQL = vSQL + " FROM CD_ES CE, CD_Accesos CA, CD_Controladores CC";
            vSQL = vSQL + " WHERE ";
            vSQL = vSQL + " CE.Id_Acceso = CA.Id_Acceso";
            vSQL = vSQL + " AND CE.Id_Controlador = CC.Id_Controlador";
            vSQL = vSQL + " AND CE.Id_Cliente = " + pId_Cliente.ToString();
            // Casting both sides to DATE compares days only, so every movement stamped today, at
            // any hour, is included.
            vSQL = vSQL + " AND CONVERT(DATE, CE.Fecha) >= CONVERT(DATE, GETDATE())";
            vSQL = vSQL + " ORDER BY CE.Id_ES";

            try
            {
                SqlConnection vSqlConex = new SqlConnection(Conexion.strConexion);
                SqlDataAdapter vDataAdapter = new SqlDataAdapter(vSQL, vSqlConex);

                vDataAdapter.Fill(vDatosTabla);

            }
            catch (SqlException SQLEx)
            {
                throw new Exception("ERROR: Capa: DATOS. Clase: CD_ES. Método: MovimientosCliente_EnElDia(). Excepcion: SqlException. Descripcion: " + SQLEx.Message);
            }
            catch (Exception Ex)
            {
                throw new Exception("ERROR: Capa: DATOS. Clase: CD_ES. Método: MovimientosCliente_EnElDia(). Excepcion: Exception. Descripcion: " + Ex.Message);
            }
            return vDatosTabla;
        }

        /// <summary>
        /// Runs the stored procedure CP_SCA_Rpt_Resumen with the given date and filters and returns
        /// its first result set. The id lists are passed as text, without the integer cleaning used
        /// in the inline queries.
        /// </summary>
        public DataTable CP_SCA_Rpt_Resumen(DateTime pFecha, string pMostrar_Entrada_EntSal, string pTipoFiltro, string pId_Accesos, string pId_Controladores)
        {
            DataTable vDatosTabla = new DataTable();
            string vSP = "CP_SCA_Rpt_Resumen";

            SqlConnection vSqlConex = new SqlConnection(Conexion.strConexion);
            SqlCommand vSqlComandos = new SqlCommand(vSP, vSqlConex);
            vSqlComandos.CommandType = CommandType.StoredProcedure;
            vSqlComandos.Parameters.AddWithValue("@pFecha", pFecha);
            vSqlComandos.Parameters.AddWithValue("@pMostrar_Entrada_EntSal", pMostrar_Entrada_EntSal);
            vSqlComandos.Parameters.AddWithValue("@pTipo_Filtro", pTipoFiltro);
            vSqlComandos.Parameters.AddWithValue("@pId_Accesos", pId_Accesos);
            vSqlComandos.Parameters.AddWithValue("@pId_Controladores", pId_Controladores);

            try
            {
                // The connection is opened before Fill, so the adapter leaves it open; the finally
                // block is what closes it.
                vSqlConex.Open();
                SqlDataAdapter vSqlDataAdapter = new SqlDataAdapter();

                vSqlDataAdapter.SelectCommand = vSqlComandos;
                vSqlDataAdapter.Fill(vDatosTabla);

            }
            catch (SqlException SQLEx)
            {
                throw new Exception("ERROR: Capa: DATOS. Clase: CD_ES. Método: CP_SCA_Rpt_Resumen(). Excepcion: SqlException. Descripcion: " + SQLEx.Message);
            }
            catch (Exception Ex)
            {
                throw new Exception("ERROR: Capa: DATOS. Clase: CD_ES. Método: CP_SCA_Rpt_Resumen(). Excepcion: Exception. Descripcion: " + Ex.Message);
            }
            finally
            {
                if (vSqlConex.State == ConnectionState.Open)
                    vSqlConex.Close();
            }

            return vDatosTabla;

        }

        /// <summary>
        /// Runs the stored procedure CP_Browse_CD_ES_Log with a date range, a client, type, result
        /// and access or controller filters, and returns its first result set. Values are passed as
        /// given; what each one means is decided inside the procedure.
        /// </summary>
        public DataTable CP_Browse_CD_ES_Log(DateTime pFecha_Desde, DateTime pFecha_Hasta, int pId_Cliente, string pTipo, string pResultado,
                                                string pTipoFiltro, string pId_Accesos, string pId_Controladores
                                               )
        {
            DataTable vDatosTabla = new DataTable();
            string vSP = "CP_Browse_CD_ES_Log";

            SqlConnection vSqlConex = new SqlConnection(Conexion.strConexion);
            SqlCommand vSqlComandos = new SqlCommand(vSP, vSqlConex);
            vSqlComandos.CommandType = CommandType.StoredProcedure;
            vSqlComandos.Parameters.AddWithValue("@pFecha_Desde", pFecha_Desde);
            vSqlComandos.Parameters.AddWithValue("@pFecha_Hasta", pFecha_Hasta);
            vSqlComandos.Parameters.AddWithValue("@pId_Cliente", pId_Cliente);
            vSqlComandos.Parameters.AddWithValue("@pTipo", pTipo);
            vSqlComandos.Parameters.AddWithValue("@pResultado", pResultado);
            vSqlComandos.Parameters.AddWithValue("@pTipo_Filtro", pTipoFiltro);
            vSqlComandos.Parameters.AddWithValue("@pId_Accesos", pId_Accesos);
            vSqlComandos.Parameters.AddWithValue("@pId_Controladores", pId_Controladores);

            try
            {
                // As in CP_SCA_Rpt_Resumen, the connection is opened here and closed in finally,
                // not by the adapter.
                vSqlConex.Open();
                SqlDataAdapter vSqlDataAdapter = new SqlDataAdapter();

                vSqlDataAdapter.SelectCommand = vSqlComandos;
                vSqlDataAdapter.Fill(vDatosTabla);

            }
            catch (SqlException SQLEx)
            {
                throw new Exception("ERROR: Capa: DATOS. Clase: CD_ES. Método: CP_Browse_CD_ES_Log(). Excepcion: SqlException. Descripcion: " + SQLEx.Message);
            }
            catch (Exception Ex)
            {
                throw new Exception("ERROR: Capa: DATOS. Clase: CD_ES. Método: CP_Browse_CD_ES_Log(). Excepcion: Exception. Descripcion: " + Ex.Message);
            }
            finally
            {
                if (vSqlConex.State == ConnectionState.Open)
                    vSqlConex.Close();
            }

            return vDatosTabla;

        }

    }
}
