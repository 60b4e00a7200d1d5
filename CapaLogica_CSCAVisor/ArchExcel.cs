/*
 * Hands a DataTable, a sheet name and a file name unchanged to guardarArchivoExcel of the
 * data-layer ArchExcel. Nothing is checked or caught here.
 */
using System;

using System.Data;
using CapaDatos_CSCAVisor;

namespace CapaLogica_CSCAVisor
{
    public class ArchExcel
    {

        public void guardarArchivoExcel(DataTable pDTable, String pNombreHoja, String pNombreArchivo)
        {
            CapaDatos_CSCAVisor.ArchExcel objArchExcel = new CapaDatos_CSCAVisor.ArchExcel();
            objArchExcel.guardarArchivoExcel(pDTable, pNombreHoja, pNombreArchivo);

        } // Fin Metodo guardarArchivoExcel

    }
}
