/*
 * Tests that call the logic-layer classes directly against the SCA database. They seed rows with
 * Db.Movimiento and compare exact ids, columns and values. xUnit builds a new instance for each
 * test, so the constructor seeds the fixture before every test. Each test clears only the access,
 * person or dates it uses before inserting, so the tests can run one after another on the same
 * database.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using CapaLogica_CSCAVisor;
using Xunit;

namespace CaldaLia.Tests
{
    /// <summary>
    /// The data and logic layers as the program calls them, against the SCA database of the stand-in.
    /// </summary>
    public class DatosTests
    {
        readonly Cd_Es ObjCdEs = new Cd_Es();

        public DatosTests()
        {
            Db.Fixture();
        }

        [Fact]
        public void UltimoMovimiento_filtra_por_acceso_o_por_controlador_y_da_0_sin_movimientos()
        {
            Db.Sql("DELETE FROM CD_ES WHERE Id_Acceso = 54");
            // With no rows at access 54 the result is 0. The arguments are type, filter kind ("A"
            // by access, "C" by controller), controller list and access list.
            Assert.Equal(0, ObjCdEs.Traer_Id_UltimoMovimiento("E", "A", null, "54"));

            int enControlador540 = Db.Movimiento("E", 500, 54, 540, "S");
            int enControlador541 = Db.Movimiento("E", 500, 54, 541, "S");
            Db.Movimiento("S", 500, 54, 541, "S");

            // The S row inserted last is ignored because only type E is asked for, so the newest
            // entry is the one at 541.
            Assert.Equal(enControlador541, ObjCdEs.Traer_Id_UltimoMovimiento("E", "A", null, "54"));
            Assert.Equal(enControlador540, ObjCdEs.Traer_Id_UltimoMovimiento("E", "C", "540", null));
            // A list with spaces and a non-numeric item still matches 540 and 541, and the newer
            // of the two is returned.
            Assert.Equal(enControlador541, ObjCdEs.Traer_Id_UltimoMovimiento("E", "C", " 540, x,541", null));
        }

        [Fact]
        public void TraerMovimientos_es_semiabierto_y_ascendente()
        {
            int a = Db.Movimiento("E", 500, 51, 510, "S");
            int b = Db.Movimiento("E", 500, 51, 510, "S");
            Db.Movimiento("S", 500, 51, 510, "S");
            int c = Db.Movimiento("E", 500, 51, 511, "S");

            // The from id is excluded and the to id is included: with a, b and c inserted in that
            // order the result is b then c, oldest first, and the S row between them is skipped.
            Assert.Equal(new[] { b, c }, ObjCdEs.TraerMovimientos("E", a, c, "A", null, "51"));
            Assert.Equal(new[] { b }, ObjCdEs.TraerMovimientos("E", a, c, "C", "510", null));
        }

        [Fact]
        public void TraerMovimiento_une_persona_acceso_y_controlador()
        {
            var pago = ObjCdEs.TraerMovimiento(Db.Movimiento("E", 500, 50, 501, "S", "'2021-07-08 09:10:11'", "Habilitado"));
            Assert.Equal(new DateTime(2021, 7, 8, 9, 10, 11), pago.Fecha);
            Assert.Equal("ZZPRUEBA, PAGO", pago.Apellido_Nombre);
            // A stored 'S' reads as 'Satisfactorio', and the 'N' below reads as 'ERRONEO'.
            Assert.Equal("Satisfactorio", pago.Resultado);
            Assert.Equal("Habilitado", pago.Observacion);
            Assert.Equal("Acceso 50", pago.Acceso);
            Assert.Equal(501, pago.Id_Controlador);
            Assert.Equal("Controlador 501", pago.Controlador);
            Assert.Equal(new DateTime(2020, 5, 6), pago.Ucp);
            Assert.Equal(500, pago.Id_Cliente);

            var impago = ObjCdEs.TraerMovimiento(Db.Movimiento("E", 501, 50, 500, "N"));
            Assert.Equal("ERRONEO", impago.Resultado);
            // Person 501 has NULL in that date column and gets 1900-01-01 instead.
            Assert.Equal(new DateTime(1900, 1, 1), impago.Ucp);
            Assert.Equal("/no/existe.jpg", impago.Foto);

            // An id with no row gives an entity with Id_Cliente 0, not null and not an exception.
            Assert.Equal(0, ObjCdEs.TraerMovimiento(int.MaxValue).Id_Cliente);
        }

        [Fact]
        public void BuscarClientes_busca_por_nombre_entre_personas_fisicas()
        {
            var encontrados = new Clientes().BuscarClientes("Razon_Social", 0, "zzprueba", "");

            // 502 also contains the text but has type 'J', so only 500 and 501 come back, and the
            // match ignores case.
            Assert.Equal(new[] { 500, 501 }, encontrados.Select(x => x.Id_Cliente).OrderBy(x => x));
            Assert.Equal("X-500", encontrados.Single(x => x.Id_Cliente == 500).Id_Cliente_Externo);
            Assert.Empty(new Clientes().BuscarClientes("Razon_Social", 0, "no existe nadie asi", ""));
        }

        [Fact]
        public void Rpt_Log_trae_solo_el_dia_pedido_en_orden_de_carga()
        {
            Db.Sql("DELETE FROM CD_Log WHERE Fecha::date BETWEEN '2001-02-03' AND '2001-02-04'");
            Db.Sql("INSERT INTO CD_Log (Tipo, Fecha, Descripcion) VALUES ('B', '2001-02-03 18:00:00', 'segunda'), ('A', '2001-02-03 08:30:05', 'tercera'), ('C', '2001-02-04 08:00:00', 'otro dia')");

            DataTable log = new CD_Log().Rpt_Log(new DateTime(2001, 2, 3, 15, 0, 0));

            Assert.Equal(new[] { "Tipo", "Hora", "Descripcion" }, log.Columns.Cast<DataColumn>().Select(x => x.ColumnName));
            // Only rows dated 2001-02-03 come back, whatever the time of the date passed, and in
            // insertion order: 'B' at 18:00 comes before 'A' at 08:30.
            Assert.Equal(new[] { "B 18:00:00 segunda", "A 08:30:05 tercera" }, log.Rows.Cast<DataRow>().Select(x => x[0] + " " + x[1] + " " + x[2]));
        }

        [Fact]
        public void MovimientosCliente_EnElDia_trae_los_de_hoy_de_esa_persona()
        {
            Db.Sql("DELETE FROM CD_ES WHERE Id_Cliente = 501");
            Db.Movimiento("E", 501, 53, 530, "N", "LOCALTIMESTAMP(0) - interval '1 day'");
            Db.Movimiento("E", 501, 53, 530, "N", "CURRENT_DATE + time '00:00:01'", new string('x', 60));
            Db.Movimiento("S", 501, 53, 531, "S", "CURRENT_DATE + time '00:00:02'");

            // Yesterday's row is left out; "today" is the database's CURRENT_DATE.
            DataTable hoy = ObjCdEs.MovimientosCliente_EnElDia(501);

            Assert.Equal(2, hoy.Rows.Count);
            Assert.Equal("00:00:01", hoy.Rows[0]["Hora"]);
            Assert.Equal("ENTRADA", hoy.Rows[0]["Entr_Sal"]);
            // 'N' shows as RECHAZADO and 'E' as ENTRADA; the 'S' row below shows as SALIDA and
            // HABILITADO.
            Assert.Equal("RECHAZADO", hoy.Rows[0]["Resultado"]);
            // Motivo holds the observation cut to 50 characters, so the 60 x's come back as 50.
            Assert.Equal(new string('x', 50), hoy.Rows[0]["Motivo"]);
            Assert.Equal("Controlador 530", hoy.Rows[0]["Controlador"]);
            Assert.Equal("SALIDA", hoy.Rows[1]["Entr_Sal"]);
            Assert.Equal("HABILITADO", hoy.Rows[1]["Resultado"]);
            Assert.Equal("Acceso 53", hoy.Rows[1]["Acceso"]);
        }

        [Fact]
        public void TraerDatosAdicionales_muestra_las_partes_separadas_y_nada_si_no_existe()
        {
            Assert.Equal("Categoría: ACTIVO - U.C.P.: 06-05-2020", ObjCdEs.TraerDatosAdicionales(500));
            Assert.Equal("", ObjCdEs.TraerDatosAdicionales(-1));
        }

        [Fact]
        public void Foto_Clientes_Fotos_devuelve_los_bytes_solo_si_hay_fila()
        {
            Assert.True(ObjCdEs.Foto_Clientes_Fotos(500, out byte[] foto));
            Assert.Equal(Db.FotoPng, BitConverter.ToString(foto).Replace("-", "").ToLowerInvariant());

            Assert.False(ObjCdEs.Foto_Clientes_Fotos(501, out foto));
            Assert.Null(foto);
        }

        [Fact]
        public void Procedimientos_aplican_sus_filtros()
        {
            var dia = new DateTime(2002, 3, 4);
            Db.Sql("DELETE FROM CD_ES WHERE Fecha::date BETWEEN '2002-03-04' AND '2002-03-05'");
            int primero = Db.Movimiento("E", 500, 52, 520, "S", "'2002-03-04 10:00:00'");
            Db.Movimiento("E", 501, 52, 521, "N", "'2002-03-04 11:00:00'");
            Db.Movimiento("S", 500, 53, 530, "S", "'2002-03-04 12:00:00'");
            Db.Movimiento("E", 500, 52, 520, "S", "'2002-03-05 10:00:00'");

            Func<int, string, string, string, string, string, int> filas = (cliente, tipo, resultado, filtro, accesos, controladores) =>
                ObjCdEs.CP_Browse_CD_ES_Log(dia, dia, cliente, tipo, resultado, filtro, accesos, controladores).Rows.Count;

            // The arguments are from date, to date, person (0 for any), types ('ES' for both),
            // result ('' for any), filter kind, access list and controller list. The 5th falls
            // outside the one-day range, so three rows remain.
            DataTable todos = ObjCdEs.CP_Browse_CD_ES_Log(dia, dia, 0, "ES", "", "A", "52,53", "");
            Assert.Equal(new[] { "Codigo", "Tipo", "Origen", "Credencial", "Pers_Cod", "Pers_Nro_Socio", "Pers_Nombre", "Pers_Categ", "Fecha", "Hora", "Resultado", "Observacion", "Id_Acceso", "Acceso", "Id_Controlador", "Controlador" },
                todos.Columns.Cast<DataColumn>().Select(x => x.ColumnName));
            Assert.Equal(3, todos.Rows.Count);
            // Fecha comes back as dd/MM/yyyy text and Hora as HH:mm:ss text, while the ids are
            // ints.
            Assert.Equal(new object[] { primero, "E", "TARJETA", "C500", 500, "X-500", "ZZPRUEBA, PAGO", "ACTIVO", "04/03/2002", "10:00:00", "Satisfactorio", "prueba", 52, "Acceso 52", 520, "Controlador 520" },
                todos.Rows[0].ItemArray);
            Assert.Equal(1, filas(501, "ES", "", "", "", ""));
            Assert.Equal(1, filas(0, "S", "", "", "", ""));
            Assert.Equal(2, filas(0, "ES", "S", "", "", ""));
            // A result of 'E' matches only the one row stored as 'N'.
            Assert.Equal(1, filas(0, "ES", "E", "", "", ""));
            Assert.Equal(2, filas(0, "ES", "", "A", "52", ""));
            Assert.Equal(1, filas(0, "ES", "", "C", "", "521"));
            // Filter 'C' with an empty controller list still returns all three rows.
            Assert.Equal(3, filas(0, "ES", "", "C", "", ""));
            // The to date counts the whole day, so the 4th to the 5th gives all four rows.
            Assert.Equal(4, ObjCdEs.CP_Browse_CD_ES_Log(dia, dia.AddDays(1), 0, "ES", "", "", null, null).Rows.Count);

            DataTable entradas = ObjCdEs.CP_SCA_Rpt_Resumen(dia, "E", "A", "52,53", null);
            Assert.Equal(new[] { "Acceso", "Tipo", "Satisfactorios", "Erroneos", "Total" }, entradas.Columns.Cast<DataColumn>().Select(x => x.ColumnName));
            // At access 52 the 'S' at 520 and the 'N' at 521 give 1, 1 and 2; the exit at 53 is
            // left out by type E.
            Assert.Equal(new object[] { "Acceso 52", "ENTRADA", 1, 1, 2 }, entradas.Rows.Cast<DataRow>().Single().ItemArray);
            DataTable ambos = ObjCdEs.CP_SCA_Rpt_Resumen(dia, "ES", "C", null, "520,530");
            Assert.Equal(new[] { "Acceso 52 ENTRADA 1", "Acceso 53 SALIDA 1" }, ambos.Rows.Cast<DataRow>().Select(x => x[0] + " " + x[1] + " " + x[4]));
        }

        [Fact]
        public void Las_consultas_devuelven_su_conexion_al_pool()
        {
            // With a pool of one connection, a query that keeps its connection makes the next one time out.
            string cadena = CapaDatos_CSCAVisor.Conexion.strConexion;
            // strConexion is static and shared, so finally puts it back for the other tests.
            CapaDatos_CSCAVisor.Conexion.strConexion = cadena + ";Max Pool Size=1;Connect Timeout=3";
            try
            {
                // Running each query twice means that a query keeping its connection makes a later
                // call wait out the 3-second timeout and fail.
                for (int i = 0; i < 2; i++)
                {
                    Assert.NotEmpty(new CD_Accesos().TraerTodosAccesos());
                    Assert.NotEmpty(new CD_Controladores().TraerTodosControladores());
                    Assert.Equal(new[] { 1, 2 }, new CD_Controladores().TraerControladores("C", "1,2", null).OrderBy(x => x));
                    ObjCdEs.CP_SCA_Rpt_Resumen(DateTime.Today, "ES", "A", "1,2", null);
                    ObjCdEs.CP_Browse_CD_ES_Log(DateTime.Today, DateTime.Today, 0, "ES", "", "", null, null);
                }
            }
            finally
            {
                CapaDatos_CSCAVisor.Conexion.strConexion = cadena;
            }
        }

        [Fact]
        public void Exportar_Excel_escribe_la_tabla_en_el_archivo()
        {
            var tabla = new DataTable();
            tabla.Columns.Add("Codigo", typeof(int));
            tabla.Columns.Add("Pers_Nombre", typeof(string));
            tabla.Rows.Add(7, "PEREZ, JUAN");
            tabla.Rows.Add(8, "GOMEZ, MARIA");
            string archivo = Path.Combine(Path.GetTempPath(), "Reporte_Prueba_" + Guid.NewGuid().ToString("N") + ".xlsx");

            // Row 1 holds the column names and the data start at row 2, so the second table row is
            // read from row 3.
            new ArchExcel().guardarArchivoExcel(tabla, "Reporte_CaldaLia", archivo);

            using (var libro = new XLWorkbook(archivo))
            {
                var hoja = libro.Worksheet("Reporte_CaldaLia");
                Assert.Equal("Codigo", hoja.Cell(1, 1).GetString());
                Assert.Equal("Pers_Nombre", hoja.Cell(1, 2).GetString());
                Assert.Equal(8, hoja.Cell(3, 1).GetValue<int>());
                Assert.Equal("GOMEZ, MARIA", hoja.Cell(3, 2).GetString());
                Assert.Contains(Path.GetFileNameWithoutExtension(archivo) + " generado con CaldaLia", hoja.PageSetup.Header.Center.GetText(XLHFOccurrence.OddPages));
            }
            File.Delete(archivo);
        }
    }
}
