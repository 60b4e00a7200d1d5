/*
 * Searches natural-person clients, rows with Tipo_Persona 'F', and returns each one's internal id,
 * external id and name. The query text depends on the filter type. The name pattern is always sent
 * as a parameter, and the filled rows are mapped by column position into client entities.
 */
using CapaEntidades_CSCAVisor;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace CapaDatos_CSCAVisor
{
    public class Clientes
    {

        /// <summary>
        /// Only the name filter is applied. pFiltroId_Cliente and pFiltroId_Cliente_Externo are not
        /// read, so other filter types return every natural-person client.
        /// </summary>
        public List<CapaEntidades_CSCAVisor.Clientes> BuscarClientes(string pTipoFiltro, int pFiltroId_Cliente,
                                                string pFiltroRazon_Social, string pFiltroId_Cliente_Externo
                                              )
        {
            List<CapaEntidades_CSCAVisor.Clientes> vListaClientes = new List<CapaEntidades_CSCAVisor.Clientes>();
            DataTable vDatosTabla = new DataTable();

            string vSQL = "SELECT ";
            vSQL = vSQL + " Id_Cliente,";
            vSQL = vSQL + " Id_Cliente_Externo,";
            vSQL = vSQL + " Razon_Social";
            vSQL = vSQL + " FROM";
            vSQL = vSQL + " Clientes";
            vSQL = vSQL + " WHERE";
            vSQL = vSQL + " Tipo_Persona = 'F'";
            // Any pTipoFiltro other than "Razon_Social", null included, adds no condition.
            switch (pTipoFiltro)
            {
                case "Razon_Social":
                    // Wildcards on both sides make this a contains search: "PEREZ" matches "GOMEZ
                    // PEREZ JUAN". Characters such as % or _ in the input act as LIKE patterns
                    // too.
                    vSQL = vSQL + " AND Razon_Social LIKE '%' + @pRazon_Social + '%'";
                    break;
            }


            try
            {
                SqlDataAdapter vDataAdapter = new SqlDataAdapter(vSQL, Conexion.strConexion);
                // The parameter is added even when the SQL doesn't use it; null becomes "", which
                // with the wildcards matches every name.
                vDataAdapter.SelectCommand.Parameters.AddWithValue("@pRazon_Social", pFiltroRazon_Social ?? "");

                vDataAdapter.Fill(vDatosTabla);

                foreach (DataRow vDataRow in vDatosTabla.Rows)
                {
                    CapaEntidades_CSCAVisor.Clientes nCli = new CapaEntidades_CSCAVisor.Clientes();

                    // Positions 0, 1 and 2 follow the order of the SELECT list above, so
                    // reordering those columns changes what lands in each property.
                    nCli.Id_Cliente = Convert.ToInt32(vDataRow[0]);
                    nCli.Id_Cliente_Externo = vDataRow[1].ToString();
                    nCli.Razon_Social = vDataRow[2].ToString();
                    vListaClientes.Add(nCli);

                }

            }
            catch (SqlException SQLEx)
            {
                throw new Exception("ERROR: Capa: DATOS. Clase: Clientes. Método: BuscarClientes(). Excepcion: SqlException. Descripcion: " + SQLEx.Message);
            }
            catch (Exception Ex)
            {
                throw new Exception("ERROR: Capa: DATOS. Clase: Clientes. Método: BuscarClientes(). Excepcion: Exception. Descripcion: " + Ex.Message);
            }

            return vListaClientes;
            
        }
      
    }
}
