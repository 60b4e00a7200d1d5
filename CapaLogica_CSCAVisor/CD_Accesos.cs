/*
 * Returns the list of access entities produced by one data-layer CD_Accesos instance, which this
 * object creates and keeps in a field. Any failure is rethrown as a plain Exception whose text
 * tags the layer and method and adds only the original message.
 */
using System;
using System.Collections.Generic;
using CapaEntidades_CSCAVisor;

namespace CapaLogica_CSCAVisor
{
    public class CD_Accesos
    {
        private CapaDatos_CSCAVisor.CD_Accesos ObjDatosCdAccesos = new  CapaDatos_CSCAVisor.CD_Accesos();
        public List<CapaEntidades_CSCAVisor.CD_Accesos> TraerTodosAccesos()
        {
            List<CapaEntidades_CSCAVisor.CD_Accesos> Resultado;

            try
            {
                Resultado = ObjDatosCdAccesos.TraerTodosAccesos();
            }
            catch (Exception Ex)
            {
                throw new Exception("ERROR: Capa: LOGICA. Clase: TraerTodosAccesos. Método: TraerTodosAccesos(). Excepcion: Exception. Descripcion: " + Ex.Message);
            } // Fin try

            return Resultado;

        } // Fin Metodo TraerTodosAccesos

    } // Fin Class CD_Accesos

} // Fin Namespace CapaLogica_CSCAVisor
