using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace CaldaLia.Tests
{
    /// <summary>
    /// The program's jobs through its real forms, as a person uses them.
    /// </summary>
    public class ProgramaTests : IDisposable
    {
        public ProgramaTests()
        {
            Db.Fixture();
        }

        public void Dispose()
        {
            // Closes every form after each test, so Ui.Form does not find a form left over from an
            // earlier test.
            Ui.Close();
        }

        static frmIngresosEgresos Mostrar()
        {
            var form = new frmIngresosEgresos();
            form.Show();
            // Lets the form's startup handlers and timers run before the test reads anything.
            Application.DoEvents();
            return form;
        }

        static Configuration Config() => ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

        static DataGridViewRow FilaDe(DataGridView grid, string nombre) =>
            grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(x => (string)x.Cells[1].Value == nombre);

        [Fact]
        public void Inicio_protege_la_configuracion_y_arma_la_pantalla()
        {
            // Removes protection first, so the test proves that startup puts it back.
            ConfigSecurity.Unprotect(Config(), "appSettings");
            ConfigSecurity.Unprotect(Config(), "connectionStrings");

            var form = Mostrar();

            Assert.True(Config().AppSettings.SectionInformation.IsProtected);
            Assert.True(Config().ConnectionStrings.SectionInformation.IsProtected);
            // The setting's key must not be readable in the file once the section is encrypted.
            Assert.DoesNotContain("Tipo_Acceso", File.ReadAllText(Config().FilePath));
            Assert.EndsWith(". ACCESOS: 1,2", form.Text);
            Assert.True(Ui.Control<DataGridView>(form, "dgvEgresos").Visible);
            Assert.True(Ui.Field<Timer>(form, "timerEgreso").Enabled);
            Assert.NotNull(Ui.Form<frmVisor>());
        }

        [Fact]
        public void Inicio_por_controlador_solo_entradas_y_sin_visor()
        {
            // Set returns the previous values, which the finally block restores for the tests that
            // follow.
            string filtro = Ajustes.Set("Tipo_Filtro_Vista_PorAcceso_PorControlador", "C");
            string tipo = Ajustes.Set("Tipo_Acceso", "E");
            string visor = Ajustes.Set("Flag_Utiliza_Visor", "N");
            try
            {
                var form = Mostrar();

                Assert.EndsWith(". CONTROLADORES: 1,2,3", form.Text);
                Assert.False(Ui.Control<DataGridView>(form, "dgvEgresos").Visible);
                Assert.False(Ui.Field<Timer>(form, "timerEgreso").Enabled);
                Assert.Null(Ui.Form<frmVisor>());
            }
            finally
            {
                Ajustes.Set("Tipo_Filtro_Vista_PorAcceso_PorControlador", filtro);
                Ajustes.Set("Tipo_Acceso", tipo);
                Ajustes.Set("Flag_Utiliza_Visor", visor);
            }
        }

        [Fact]
        public void Ingresos_aparecen_en_vivo_con_el_mas_nuevo_arriba_y_su_color()
        {
            // A movement from before the form opens is never listed, so the grid starts empty.
            Db.Movimiento("E", 501, 1, 1, "N");
            var form = Mostrar();
            var grid = Ui.Control<DataGridView>(form, "dgvIngresos");
            Assert.Equal(0, grid.Rows.Count);

            Db.Movimiento("E", 500, 1, 1, "S", "LOCALTIMESTAMP(0) - interval '1 minute'", "Bienvenido");
            Db.Movimiento("E", 501, 1, 2, "N", "LOCALTIMESTAMP(0)", "Cuota impaga");
            // Access 50 is not among the configured accesses 1,2, so only two rows arrive.
            Db.Movimiento("E", 500, 50, 500, "S");
            Assert.True(Ui.Until(() => grid.Rows.Count == 2));
            // Pumps 2 more seconds to show that no third row follows.
            Ui.Until(() => false, 2);

            Assert.Equal(2, grid.Rows.Count);
            // The row at LOCALTIMESTAMP is newer than the one from a minute earlier, so it is on
            // top.
            var erroneo = grid.Rows[0];
            Assert.Equal("ZZPRUEBA, IMPAGO", erroneo.Cells[1].Value);
            Assert.Equal("ERRONEO", erroneo.Cells[2].Value);
            Assert.Equal(Color.Red, erroneo.Cells[2].Style.BackColor);
            Assert.Equal("Cuota impaga", erroneo.Cells[3].Value);
            Assert.Equal("01-01-1900", erroneo.Cells[4].Value);
            Assert.Equal("Molinete 2", erroneo.Cells[5].Value);
            Assert.Equal(501, erroneo.Cells[7].Value);
            var satisfactorio = grid.Rows[1];
            Assert.Equal("Satisfactorio", satisfactorio.Cells[2].Value);
            Assert.Equal(Color.Green, satisfactorio.Cells[2].Style.BackColor);
            Assert.Equal("06-05-2020", satisfactorio.Cells[4].Value);
            // The photo of person 500 is the stored 1x1 image.
            Assert.Equal(new Size(1, 1), ((Image)satisfactorio.Cells[6].Value).Size);
        }

        [Fact]
        public void Egresos_muestran_cada_salida_nueva()
        {
            var form = Mostrar();
            var grid = Ui.Control<DataGridView>(form, "dgvEgresos");

            // One hour ahead, so it is newer than every existing exit and lands in row 0.
            Db.Movimiento("S", 501, 1, 2, "S", "LOCALTIMESTAMP(0) + interval '1 hour'");

            Assert.True(Ui.Until(() => grid.Rows.Count > 0 && (string)grid.Rows[0].Cells[1].Value == "ZZPRUEBA, IMPAGO"));
            Assert.Equal("Satisfactorio", grid.Rows[0].Cells[2].Value);
            Assert.Equal(Color.Green, grid.Rows[0].Cells[2].Style.BackColor);

            // Two exits within one tick both appear.
            int antes = grid.Rows.Count;
            Db.Sql("INSERT INTO CD_ES (Tipo, Fecha, Id_Cliente, Id_Acceso, Id_Controlador, Resultado, Observacion) VALUES " +
                   "('S', LOCALTIMESTAMP(0) + interval '2 hours', 500, 1, 1, 'S', 'primera'), ('S', LOCALTIMESTAMP(0) + interval '3 hours', 501, 2, 3, 'N', 'segunda')");
            Assert.True(Ui.Until(() => grid.Rows.Count == antes + 2));
            // Both exits of the same tick appear, newest first: +3 hours above +2 hours.
            Assert.Equal(new[] { "segunda", "primera" }, grid.Rows.Cast<DataGridViewRow>().Take(2).Select(x => (string)x.Cells[3].Value));
        }

        [Fact]
        public void Visor_muestra_el_ingreso_y_vuelve_a_la_espera()
        {
            // Two seconds, so the viewer clears well within Until's 10 seconds.
            string segundos = Ajustes.Set("Tiempo_Seg_Visor", "2");
            try
            {
                Mostrar();
                var visor = Ui.Form<frmVisor>();
                var nombre = Ui.Control<Label>(visor, "lblNombre");

                Db.Movimiento("E", 501, 2, 3, "N");

                Assert.True(Ui.Until(() => nombre.Text == "ZZPRUEBA, IMPAGO"));
                Assert.Equal(Color.Red, Ui.Control<Label>(visor, "lblResultado").BackColor);
                Assert.Equal("Molinete Pileta", Ui.Control<Label>(visor, "lblControlador").Text);
                Assert.True(Ui.Until(() => nombre.Text == ""));
            }
            finally
            {
                Ajustes.Set("Tiempo_Seg_Visor", segundos);
            }
        }

        [Fact]
        public void Dos_visores_reparten_por_el_lugar_del_controlador()
        {
            string cantidad = Ajustes.Set("Cant_Visores", "2");
            try
            {
                Mostrar();
                var visor2 = Ui.Form<frmVisor2>();
                Func<string, Label> nombre = panel => Ui.Control<Label>(Ui.Control<Panel>(visor2, panel).Controls.OfType<frmVisor>().Single(), "lblNombre");

                // Controller 2 goes to the second panel and controller 3 to the first, and the
                // first name stays where it is.
                Db.Movimiento("E", 500, 1, 2, "S");
                Assert.True(Ui.Until(() => nombre("pnlPantalla2").Text == "ZZPRUEBA, PAGO"));
                Db.Movimiento("E", 501, 2, 3, "S");
                Assert.True(Ui.Until(() => nombre("pnlPantalla1").Text == "ZZPRUEBA, IMPAGO"));
                Assert.Equal("ZZPRUEBA, PAGO", nombre("pnlPantalla2").Text);
            }
            finally
            {
                Ajustes.Set("Cant_Visores", cantidad);
            }
        }

        [Fact]
        public void Clic_en_una_fila_muestra_los_movimientos_del_dia_de_esa_persona()
        {
            var form = Mostrar();
            var grid = Ui.Control<DataGridView>(form, "dgvIngresos");
            Db.Movimiento("E", 500, 1, 1, "S");
            Assert.True(Ui.Until(() => FilaDe(grid, "ZZPRUEBA, PAGO") != null));
            string nombre = null, datos = null;
            int filas = -1;

            // The first dialog to open is the person's day. The answer reads it and then closes
            // it.
            using (Ui.Answer(dia =>
            {
                nombre = Ui.Control<Label>(dia, "lblNombreCliente").Text;
                datos = Ui.Control<Label>(dia, "lblDatosAdicionales").Text;
                filas = Ui.Control<DataGridView>(dia, "dgvMovimientos").Rows.Count;
                Ui.Control<Button>(dia, "btnCerrar").PerformClick();
            }))
            {
                // The click handler is called directly. Its modal dialog opens inside this call
                // and is answered by the timer while its loop runs.
                Ui.Call(form, "dgvIngresos_CellClick", grid, new DataGridViewCellEventArgs(1, FilaDe(grid, "ZZPRUEBA, PAGO").Index));
            }

            Assert.Equal("ZZPRUEBA, PAGO", nombre);
            Assert.Equal("Categoría: ACTIVO - U.C.P.: 06-05-2020", datos);
            Assert.Equal(int.Parse(Db.Sql("SELECT count(*) FROM CD_ES WHERE Id_Cliente = 500 AND Fecha::date >= CURRENT_DATE")), filas);
        }

        [Fact]
        public void Reporte_resumen_del_dia()
        {
            Db.Movimiento("S", 500, 1, 1, "S");
            var form = Mostrar();

            Ui.Control<Button>(form, "btnRptResumen").PerformClick();
            Application.DoEvents();

            var filas = Ui.Control<DataGridView>(Ui.Form<frmRptResumen>(), "dgvResumen").Rows.Cast<DataGridViewRow>()
                .Select(x => x.Cells[0].Value + " " + x.Cells[1].Value).ToList();
            Assert.Contains("Acceso Principal ENTRADA", filas);
            Assert.Contains("Acceso Principal SALIDA", filas);
            // The fixture's accesses 50-54 are not configured, so they must be missing from the
            // report.
            Assert.DoesNotContain(filas, x => x.StartsWith("Acceso 5"));
        }

        static frmRptDetallado Detallado()
        {
            Ui.Control<Button>(Mostrar(), "btnRptDetallado").PerformClick();
            Application.DoEvents();
            return Ui.Form<frmRptDetallado>();
        }

        [Fact]
        public void Reporte_detallado_de_hoy()
        {
            int id = Db.Movimiento("E", 500, 50, 501, "S");

            var grid = Ui.Control<DataGridView>(Detallado(), "dgvReporteDetallado");

            // Cell 0 holds the id as a string.
            var fila = grid.Rows.Cast<DataGridViewRow>().Single(x => (string)x.Cells[0].Value == id.ToString());
            Assert.Equal("ZZPRUEBA, PAGO", fila.Cells[6].Value);
            Assert.Equal("Controlador 501", fila.Cells[15].Value);
            // Opened without changes, the report lists every movement of today.
            Assert.Equal(int.Parse(Db.Sql("SELECT count(*) FROM CD_ES WHERE Fecha::date = CURRENT_DATE")), grid.Rows.Count);
        }

        [Fact]
        public void Reporte_detallado_aplica_los_filtros_marcados()
        {
            // The 2019 row can show up only because the date filter is switched off below.
            Db.Movimiento("E", 501, 1, 2, "N", "'2019-01-02 10:00:00'");
            Db.Movimiento("S", 501, 1, 2, "N");
            Db.Movimiento("E", 501, 2, 3, "N");
            Db.Movimiento("E", 501, 1, 2, "S");
            var form = Detallado();
            var grid = Ui.Control<DataGridView>(form, "dgvReporteDetallado");
            Ui.Control<CheckBox>(form, "chkFiltroPorFecha").Checked = false;
            Ui.Control<CheckBox>(form, "chkFiltroPorPersona").Checked = true;
            Ui.Control<TextBox>(form, "txtFiltroPorPersona").Text = "501";
            Ui.Control<CheckBox>(form, "chkFiltroPorTipoEntradaSalida").Checked = true;
            Ui.Control<CheckBox>(form, "chkFiltroResultadoSatisfactorioErroneo").Checked = true;
            // The item is chosen by its exact text, so this string must match the combo box item.
            Ui.Control<ComboBox>(form, "cmbResultadoSatisfactorioErroneo").SelectedItem = "Errorneos";
            Ui.Control<CheckBox>(form, "chkFiltroPorAcceso").Checked = true;
            Ui.Control<ComboBox>(form, "cmbAcceso").SelectedValue = 1;

            Ui.Control<Button>(form, "btnActualizar").PerformClick();

            Assert.NotEmpty(grid.Rows);
            // Cells 4, 1, 10 and 12 hold person code, type, result and access id.
            Assert.All(grid.Rows.Cast<DataGridViewRow>(), x => Assert.Equal("501 E ERRONEO 1", x.Cells[4].Value + " " + x.Cells[1].Value + " " + x.Cells[10].Value + " " + x.Cells[12].Value));
            Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), x => (string)x.Cells[8].Value == "02/01/2019");

            Ui.Control<CheckBox>(form, "chkFiltroPorAcceso").Checked = false;
            Ui.Control<CheckBox>(form, "chkFiltroPorControlador").Checked = true;
            Ui.Control<ComboBox>(form, "cmbControlador").SelectedValue = 3;
            Ui.Control<Button>(form, "btnActualizar").PerformClick();

            Assert.NotEmpty(grid.Rows);
            Assert.All(grid.Rows.Cast<DataGridViewRow>(), x => Assert.Equal("3", x.Cells[14].Value));

            // The person filter with no person chosen is refused, by the report and by the export.
            Ui.Control<TextBox>(form, "txtFiltroPorPersona").Text = "";
            var avisos = new System.Collections.Generic.List<string>();
            Action<Form> aviso = box => { avisos.Add(Ui.MessageText(box)); box.DialogResult = DialogResult.OK; };
            // Both the report and the export show the same message, so two identical answers.
            using (Ui.Answer(aviso, aviso))
            {
                Ui.Control<Button>(form, "btnActualizar").PerformClick();
                Ui.Control<Button>(form, "btnExportarExcel").PerformClick();
            }
            Assert.Equal(new[] { "No se seleccionó ningun cliente", "No se seleccionó ningun cliente" }, avisos);
        }

        [Fact]
        public void Elegir_persona_pone_su_codigo_en_el_filtro()
        {
            var form = Detallado();
            Ui.Control<CheckBox>(form, "chkFiltroPorPersona").Checked = true;

            using (Ui.Answer(clientes =>
            {
                // Only ZZPRUEBA, IMPAGO matches, and Single depends on that.
                Ui.Control<TextBox>(clientes, "txtNombre").Text = "prueba, imp";
                Ui.Control<Button>(clientes, "btnBuscar").PerformClick();
                var grid = Ui.Control<DataGridView>(clientes, "dgvClientes");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single().Cells[0];
                Ui.Control<Button>(clientes, "btnAceptar").PerformClick();
            }))
            {
                Ui.Control<Button>(form, "btnSeleccionarPersona").PerformClick();
            }

            Assert.Equal("501", Ui.Control<TextBox>(form, "txtFiltroPorPersona").Text);
        }

        [Fact]
        public void Exportar_guarda_el_reporte_en_excel()
        {
            Db.Movimiento("E", 500, 1, 1, "S");
            var form = Detallado();
            var guardar = Ui.Field<SaveFileDialog>(form, "saveFileDialogExcel");
            // The dialog opens on an empty folder of its own, whatever folder it showed last time.
            guardar.InitialDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;

            // First the save dialog is accepted, then the question that follows is answered with
            // its No button.
            using (var dialogos = Ui.Answer(
                dialogo => dialogo.AcceptButton.PerformClick(),
                abrir => Ui.Control<Button>(abrir, "btnNo").PerformClick()))
            {
                Ui.Control<Button>(form, "btnExportarExcel").PerformClick();
                Assert.Equal(2, dialogos.Seen.Count);
            }

            using (var libro = new XLWorkbook(guardar.FileName))
            {
                var hoja = libro.Worksheet("Reporte_CaldaLia");
                Assert.Equal("Pers_Nombre", hoja.Cell(1, 7).GetString());
                // One header row, then one row per movement of today.
                Assert.Equal(int.Parse(Db.Sql("SELECT count(*) FROM CD_ES WHERE Fecha::date = CURRENT_DATE")), hoja.LastRowUsed().RowNumber() - 1);
            }
            File.Delete(guardar.FileName);
        }

        [Fact]
        public void Reporte_log_del_dia()
        {
            string linea = "Prueba " + Guid.NewGuid();
            // A unique line, so it is found whatever else the log holds today.
            Db.Sql($"INSERT INTO CD_Log (Tipo, Descripcion) VALUES ('INFO', '{linea}')");
            var form = Mostrar();

            Ui.Control<Button>(form, "btnRptLog").PerformClick();
            Application.DoEvents();

            var grid = Ui.Control<DataGridView>(Ui.Form<frmRptLog>(), "dgvLog");
            Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), x => (string)x.Cells["Descripcion"].Value == linea);
        }

        static string ClaveNueva()
        {
            string clave = Guid.NewGuid().ToString();
            using (var sha = SHA256.Create())
            {
                // Stores the hash as uppercase hex with no separators, and returns the clear key
                // for typing.
                Ajustes.Set("Admin_Clave_SHA256", BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(clave))).Replace("-", ""));
            }
            return clave;
        }

        static Action<Form> Teclear(string clave) => prompt =>
        {
            // The prompt must have exactly one text box.
            prompt.Controls.OfType<TextBox>().Single().Text = clave;
            prompt.DialogResult = DialogResult.OK;
        };

        [Fact]
        public void Admin_edita_la_configuracion_y_la_vuelve_a_proteger()
        {
            var form = Mostrar();
            string clave = ClaveNueva();
            string editor = Path.Combine(Path.GetTempPath(), "editor-prueba.sh");
            File.WriteAllText(editor, "#!/bin/sh\nsed -i 's/key=\"Tiempo_Seg_Visor\" value=\"[0-9]*\"/key=\"Tiempo_Seg_Visor\" value=\"7\"/' \"$1\"\n");
            System.Diagnostics.Process.Start("chmod", "+x " + editor).WaitForExit();
            Environment.SetEnvironmentVariable("EDITOR", editor);
            string mensaje = null;
            try
            {
                // Three dialogs, in order: the key, the choice (Yes edits), and the closing
                // message.
                using (Ui.Answer(Teclear(clave), opcion => opcion.DialogResult = DialogResult.Yes, aviso => { mensaje = Ui.MessageText(aviso); aviso.DialogResult = DialogResult.OK; }))
                {
                    Ui.Control<Button>(form, "btnAdmin").PerformClick();
                }

                Assert.Equal("Configuración protegida nuevamente.", mensaje);
                Assert.True(Config().AppSettings.SectionInformation.IsProtected);
                Assert.True(Config().ConnectionStrings.SectionInformation.IsProtected);
                // The edit took effect on the decrypted file, and the sections were then protected
                // again.
                Assert.Equal("7", Config().AppSettings.Settings["Tiempo_Seg_Visor"].Value);
            }
            finally
            {
                Environment.SetEnvironmentVariable("EDITOR", null);
                Ajustes.Set("Tiempo_Seg_Visor", "10");
            }
        }

        [Fact]
        public void Admin_exporta_una_copia_en_plano()
        {
            var form = Mostrar();
            string clave = ClaveNueva();
            string copia = Path.Combine(Path.GetDirectoryName(Config().FilePath), "CaldaLia.config.plano.xml");
            // Removes any earlier copy, so the assertions read only this run's export.
            File.Delete(copia);

            // No chooses the plain copy instead of editing.
            using (Ui.Answer(Teclear(clave), opcion => opcion.DialogResult = DialogResult.No, aviso => aviso.DialogResult = DialogResult.OK))
            {
                Ui.Control<Button>(form, "btnAdmin").PerformClick();
            }

            Assert.Contains("key=\"Tipo_Acceso\" value=\"ES\"", File.ReadAllText(copia));
            Assert.Contains("Initial Catalog=SCA", File.ReadAllText(copia));
            // The exported copy is plain text, while the configuration itself stays protected.
            Assert.True(Config().AppSettings.SectionInformation.IsProtected);
        }

        [Fact]
        public void Admin_con_clave_erronea_o_vacia_no_hace_nada()
        {
            var form = Mostrar();
            ClaveNueva();
            string mensaje = null;

            using (var dialogos = Ui.Answer(Teclear("no es la clave"), aviso => { mensaje = Ui.MessageText(aviso); aviso.DialogResult = DialogResult.OK; }))
            {
                Ui.Control<Button>(form, "btnAdmin").PerformClick();
                // A wrong key shows the prompt and then a message: two dialogs.
                Assert.Equal(2, dialogos.Seen.Count);
            }
            Assert.Equal("Clave inválida.", mensaje);

            using (var dialogos = Ui.Answer(Teclear("")))
            {
                Ui.Control<Button>(form, "btnAdmin").PerformClick();
                // An empty key shows no message. Pumps for a second to make sure none follows.
                Ui.Until(() => false, 1);
                Assert.Single(dialogos.Seen);
            }
        }

        [Fact]
        public void Cerrar_detiene_los_timers_y_cierra()
        {
            var form = Mostrar();

            Ui.Control<Button>(form, "btnCerrar").PerformClick();

            Assert.False(Ui.Field<Timer>(form, "timerIngreso").Enabled);
            Assert.False(Ui.Field<Timer>(form, "timerEgreso").Enabled);
            Assert.True(form.IsDisposed);
        }
    }
}
