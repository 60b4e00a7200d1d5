/*
 * Forwards controller queries to one data-layer CD_Controladores instance created with this
 * object. One call returns a list of integers chosen by a filter type plus controller and access
 * id strings. The other returns the full list of controller entities. Errors from either call are
 * rethrown as a new Exception with a layer/class/method prefix, and only the original message is
 * kept.
 */
using System;
using System.Collections.Generic;
using CapaEntidades_CSCAVisor;

namespace CapaLogica_CSCAVisor
{
    public class CD_Controladores
    {
        private CapaDatos_CSCAVisor.CD_Controladores ObjDatosCdControladores =  new CapaDatos_CSCAVisor.CD_Controladores();

        public List<int> TraerControladores(string pTipoFiltro,string pId_Controladores,string pId_Accesos)
        {
            List<int> Resultado;

            try
            {
                // The filter type and both id strings pass through unchanged, and the data layer
                // decides how they are combined.
                Resultado = ObjDatosCdControladores.TraerControladores(pTipoFiltro, pId_Controladores, pId_Accesos);
            }
            catch (Exception Ex)
            {
                throw new Exception("ERROR: Capa: LOGICA. Clase: CD_Controladores. Método: TraerControladores(). Excepcion: Exception. Descripcion: " + Ex.Message);
            } // Fin try

            return Resultado;

        } // Fin Metodo TraerControladores
        
        public List<CapaEntidades_CSCAVisor.CD_Controladores> TraerTodosControladores()
        {
            List<CapaEntidades_CSCAVisor.CD_Controladores> Resultado;

            try
            {
                Resultado = ObjDatosCdControladores.TraerTodosControladores();
            }
            catch (Exception Ex)
            {
                throw new Exception("ERROR: Capa: LOGICA. Clase: CD_Controladores. Método: TraerTodosControladores(). Excepcion: Exception. Descripcion: " + Ex.Message);
            } // Fin try

            return Resultado;

        } // Fin Metodo TraerTodosControladores

    }
}
