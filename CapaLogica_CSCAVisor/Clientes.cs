/*
 * Runs client searches through one data-layer Clientes instance created with this object. It
 * returns the entity list unchanged, or rethrows any failure as an Exception with a
 * layer/class/method prefix and the original message.
 */
using System;
using System.Collections.Generic;
using CapaEntidades_CSCAVisor;

namespace CapaLogica_CSCAVisor
{
    public class Clientes
    {
        private CapaDatos_CSCAVisor.Clientes ObjDatosClientes = new CapaDatos_CSCAVisor.Clientes();

        public List<CapaEntidades_CSCAVisor.Clientes> BuscarClientes(string pTipoFiltro, int pFiltroId_Cliente, string pFiltroRazon_Social, string pFiltroId_Cliente_Externo)
        {
            List<CapaEntidades_CSCAVisor.Clientes> Resultado;

            try
            {
                // The filter type and the id, name and external-id filters are all forwarded, and
                // which of them applies is decided in the data layer.
                Resultado = ObjDatosClientes.BuscarClientes(pTipoFiltro,pFiltroId_Cliente, pFiltroRazon_Social, pFiltroId_Cliente_Externo);

            }
            catch (Exception Ex)
            {
                throw new Exception("ERROR: Capa: Logica. Clase: Clientes. Método: BuscarClientes(). Excepcion: Exception. Descripcion: " + Ex.Message);
            } // Fin try

            return Resultado;

        } // Fin Metodo BuscarClientes

    }
}
