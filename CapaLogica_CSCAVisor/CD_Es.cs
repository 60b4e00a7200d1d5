/*
 * Serves entry/exit movement queries for the viewer. Each public method delegates to the one
 * data-layer Cd_Es instance held in ObjDatosCdEs and returns its result. Any exception is wrapped
 * in a new Exception whose message names the layer, class and method, followed by the original
 * message. Only TraerDatosAdicionales alters the returned data. The other methods pass ids, dates,
 * filter strings and the out photo bytes straight through.
 */
using System;
using System.Collections.Generic;
using CapaEntidades_CSCAVisor;

using System.Data.SqlClient;
using System.Data;

namespace CapaLogica_CSCAVisor
{
    public class Cd_Es
    {
        private CapaDatos_CSCAVisor.Cd_Es ObjDatosCdEs = new CapaDatos_CSCAVisor.Cd_Es();

        public int Traer_Id_UltimoMovimiento(string pTipo,string pTipoFiltro, string pId_Controladores, string pId_Accesos)
        {
            int Resultado = 0;

            try
            {
                // Resultado starts at 0, but every failure throws, so 0 reaches the caller only
                // when the data layer itself returns 0.
                Resultado = ObjDatosCdEs.Traer_Id_UltimoMovimiento(pTipo, pTipoFiltro, pId_Controladores, pId_Accesos);
            } 
            catch (SqlException Ex)
            {
                throw new Exception("ERROR: Capa: Logica. Clase: CD_ES. Método: Traer_Id_UltimoMovimiento(). Excepcion: Exception. Descripcion: " + Ex.Message);
            }
            catch (Exception Ex)
            {
                throw new Exception("ERROR: Capa: Logica. Clase: CD_ES. Método: Traer_Id_UltimoMovimiento(). Excepcion: Exception. Descripcion: " + Ex.Message);
            }

            return Resultado;

        } // Fin Metodo Traer_Id_UltimoMovimiento

        public string TraerDatosAdicionales(int pId_Cliente)
        {
            string Resultado;

            try
            {
                Resultado = ObjDatosCdEs.TraerDatosAdicionales(pId_Cliente);

                // Each '$' becomes ' - ', so "A$B$C" turns into "A - B - C". If the data layer
                // returns null, Replace throws, and the catch below wraps that error like any
                // other.
                Resultado = Resultado.Replace("$", " - ");

            }
            catch (Exception Ex)
            {
                throw new Exception("ERROR: Capa: Logica. Clase: CD_ES. Método: TraerDatosAdicionales(). Excepcion: Exception. Descripcion: " + Ex.Message);
            }

            return Resultado;

        } // Fin Metodo TraerDatosAdicionales

        public CapaEntidades_CSCAVisor.Cd_Es TraerMovimiento(int pId_ES)
        {
            CapaEntidades_CSCAVisor.Cd_Es Resultado;

            try
            {
                // The entity is returned exactly as the data layer builds it, with no null check
                // here.
                Resultado = ObjDatosCdEs.TraerMovimiento(pId_ES);

               
            }
            catch (Exception Ex)
            {
                throw new Exception("ERROR: Capa: Logica. Clase: CD_ES. Método: TraerMovimiento(). Excepcion: Exception. Descripcion: " + Ex.Message);
            }

            return Resultado;

        } // Fin Metodo TraerMovimiento

        public List<int> TraerMovimientos(string pTipo, int pId_ES_Desde, int pId_ES_Hasta, string pTipoFiltro, string pId_Controladores, string pId_Accesos)
        {
            List<int> Resultado;

            try
            {
                // The id range and the three filter strings are forwarded in the same order as the
                // signature, and the resulting list comes from the data layer unchanged.
                Resultado = ObjDatosCdEs.TraerMovimientos(pTipo, pId_ES_Desde, pId_ES_Hasta, pTipoFiltro, pId_Controladores, pId_Accesos);


            }
            catch (Exception Ex)
            {
                throw new Exception("ERROR: Capa: Logica. Clase: CD_ES. Método: TraerMovimientos(). Excepcion: Exception. Descripcion: " + Ex.Message);
            }

            return Resultado;

        } // Fin Metodo TraerMovimientos

        /// <summary>
        /// pFoto is set to null first so the out parameter always has a value, even when the
        /// call below throws.
        /// </summary>
        public bool Foto_Clientes_Fotos(int pId_Cliente, out byte[] pFoto)
        {
            // The bool and the bytes both come from the data layer. On any failure the catch
            // throws, so the initial false is never returned to a caller.
            bool Resultado = false;
            pFoto = null;

            try
            {
                Resultado = ObjDatosCdEs.Foto_Clientes_Fotos(pId_Cliente, out pFoto);
            }
            catch (Exception Ex)
            {
                throw new Exception("ERROR: Capa: LOGICA. Clase: CD_ES. Método: Foto_Clientes_Fotos(). Excepcion: Exception. Descripcion: " + Ex.Message);
            }

            return Resultado;

        } // Fin Metodo Foto_Clientes_Fotos

        public DataTable MovimientosCliente_EnElDia(int pId_Cliente)
        {
            DataTable Resultado;

            try
            {
                // The DataTable comes back as the data layer fills it, and no rows or columns are
                // changed here.
                Resultado = ObjDatosCdEs.MovimientosCliente_EnElDia(pId_Cliente);
            }
            catch (Exception Ex)
            {
                throw new Exception("ERROR: Capa: Logica. Clase: CD_ES. Método: MovimientosCliente_EnElDia(). Excepcion: Exception. Descripcion: " + Ex.Message);
            }

            return Resultado;

        } // Fin Metodo MovimientosCliente_EnElDia

        public DataTable CP_SCA_Rpt_Resumen(DateTime pFecha,string pMostrar_Entrada_EntSal ,string pTipoFiltro, string pId_Accesos, string pId_Controladores)
        {
            DataTable Resultado;

            try
            {
                // The arguments are forwarded in the signature's order: date, display option,
                // filter type, access ids, controller ids.
                Resultado = ObjDatosCdEs.CP_SCA_Rpt_Resumen(pFecha,pMostrar_Entrada_EntSal,pTipoFiltro, pId_Accesos, pId_Controladores);
            }
            catch (Exception Ex)
            {
                throw new Exception("ERROR: Capa: Logica. Clase: CD_ES. Método: CP_SCA_Rpt_Resumen(). Excepcion: Exception. Descripcion: " + Ex.Message);
            }

            return Resultado;

        } // Fin Metodo CP_SCA_Rpt_Resumen

        public DataTable CP_Browse_CD_ES_Log(DateTime pFecha_Desde, DateTime pFecha_Hasta, int pId_Cliente, string pTipo, string pResultado, string pTipoFiltro, string pId_Accesos, string pId_Controladores)
        {
            DataTable Resultado;

            try
            {
                // Both dates, the client id, the type and result codes and the filter strings pass
                // through unchanged to the data layer.
                Resultado = ObjDatosCdEs.CP_Browse_CD_ES_Log(pFecha_Desde, pFecha_Hasta, pId_Cliente, pTipo, pResultado, pTipoFiltro, pId_Accesos, pId_Controladores);
            }
            catch (Exception Ex)
            {
                throw new Exception("ERROR: Capa: Logica. Clase: CD_ES. Método: CP_Browse_CD_ES_Log(). Excepcion: Exception. Descripcion: " + Ex.Message);
            }

            return Resultado;

        } // Fin Metodo CP_Browse_CD_ES_Log

    } // Fin Clase Cd_Es

} // Fin Namespace CapaLogica_CSCAVisor
