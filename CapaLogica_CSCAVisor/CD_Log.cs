/*
 * Returns the DataTable that the data-layer CD_Log builds for a given date. Any failure is
 * rethrown as a plain Exception carrying a layer/class/method prefix and the original message.
 */
using System;
using System.Data;

namespace CapaLogica_CSCAVisor
{
    public class CD_Log
    {
        private CapaDatos_CSCAVisor.CD_Log ObjDatosCdLog = new CapaDatos_CSCAVisor.CD_Log();

        public DataTable Rpt_Log(DateTime pFecha)
        {
            DataTable Resultado;

            try
            {
                Resultado = ObjDatosCdLog.Rpt_Log(pFecha);
            }
            catch (Exception Ex)
            {
                throw new Exception("ERROR: Capa: LOGICA. Clase: CD_Log. Método: Rpt_Log(). Excepcion: Exception. Descripcion: " + Ex.Message);
            }

            return Resultado;

        } // Fin Metodo Rpt_Log

    }


}
