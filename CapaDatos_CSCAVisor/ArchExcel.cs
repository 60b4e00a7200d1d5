/*
 * Saves a DataTable as a one-sheet Excel workbook with ClosedXML, putting the file's base name in
 * the centered page header.
 */
using ClosedXML.Excel;
using System.Data;
using System.IO;

namespace CapaDatos_CSCAVisor
{
    public class ArchExcel
    {
        public void guardarArchivoExcel(DataTable pDTable, string pNombreHoja, string pNombreArchivo)
        {
            using (XLWorkbook wb = new XLWorkbook())
            {
                // Drops the folder and extension for the header text only; the save below still
                // uses the full path.
                string vArchivo = Path.GetFileNameWithoutExtension(pNombreArchivo);

                IXLWorksheet ws = wb.Worksheets.Add(pDTable, pNombreHoja);
                ws.PageSetup.Header.Center.AddText("Documento: " + vArchivo + " generado con CaldaLia");

                wb.SaveAs(pNombreArchivo);
            }
        }
    }
}
