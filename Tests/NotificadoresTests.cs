/*
 * Tests for the two query notifiers. Each test seeds movements at one access and calls
 * Inicializar. It then reads the current rows through ControlarActualizacionesIngresos, which also
 * registers the handler, inserts a new movement, waits for the handler and reads again. Finalizar
 * runs in finally, so the subscription ends even when an assertion fails.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using CapaLogica_CSCAVisor;
using Xunit;

namespace CaldaLia.Tests
{
    /// <summary>
    /// The query notifiers as a caller uses them: subscribe, see the handler called after a new
    /// movement at the access, and the new row on the next call.
    /// </summary>
    public class NotificadoresTests
    {
        public NotificadoresTests()
        {
            Db.Fixture();
        }

        [Fact]
        public void NotificadorIngresos_avisa_una_vez_y_trae_las_ultimas_20_entradas()
        {
            Db.Sql("DELETE FROM CD_ES WHERE Id_Acceso = 53");
            // Twenty-one entries and one exit make both the 20-row limit and the type filter show
            // in the first read.
            for (int i = 0; i < 21; i++) Db.Movimiento("E", 500, 53, 530, "S");
            Db.Movimiento("S", 500, 53, 530, "S");
            var notificador = new NotificadorIngresos(53);
            int avisos = 0;
            SqlNotificationEventArgs aviso = null;
            Action<object, SqlNotificationEventArgs> manejador = (s, e) => { aviso = e; Interlocked.Increment(ref avisos); };

            notificador.Inicializar();
            try
            {
                DataTable filas = notificador.ControlarActualizacionesIngresos(manejador);
                Assert.Equal(20, filas.Rows.Count);
                Assert.Equal(new[] { "Fecha", "Apellido_Nombre", "Resultado", "Acceso", "Controlador" }, filas.Columns.Cast<DataColumn>().Select(x => x.ColumnName));

                Db.Movimiento("E", 501, 53, 531, "N");
                Assert.True(SpinWait.SpinUntil(() => avisos > 0, 10000));
                // The second insert must not call the handler again before the next read registers
                // it once more; the one-second sleep leaves time for a late notice to show up.
                Db.Movimiento("E", 501, 53, 531, "N");
                Thread.Sleep(1000);

                Assert.Equal(1, avisos);
                Assert.Equal(SqlNotificationType.Change, aviso.Type);
                Assert.Equal(SqlNotificationInfo.Insert, aviso.Info);
                filas = notificador.ControlarActualizacionesIngresos(manejador);
                Assert.Equal(20, filas.Rows.Count);
                // The rejected entry by 501 comes back first, so rows are newest first.
                Assert.Equal("ZZPRUEBA, IMPAGO", filas.Rows[0]["Apellido_Nombre"]);
                Assert.Equal("ERRONEO", filas.Rows[0]["Resultado"]);
            }
            finally
            {
                notificador.Finalizar();
            }
        }

        [Fact]
        public void NotificadorEgresos_avisa_y_trae_todas_las_salidas_desde_2018()
        {
            Db.Sql("DELETE FROM CD_ES WHERE Id_Acceso = 52");
            Db.Movimiento("S", 500, 52, 520, "S", "'2018-12-04 23:00:00'");
            // Only the exit at 08:00 on 2018-12-05 is returned: the one at 23:00 the day before
            // falls outside the rows the notifier reads, and the entry is left out by type.
            Db.Movimiento("S", 500, 52, 520, "S", "'2018-12-05 08:00:00'");
            Db.Movimiento("E", 500, 52, 520, "S");
            var notificador = new NotificadorEgresos(52);
            int avisos = 0;
            SqlNotificationEventArgs aviso = null;
            Action<object, SqlNotificationEventArgs> manejador = (s, e) => { aviso = e; Interlocked.Increment(ref avisos); };

            notificador.Inicializar();
            try
            {
                DataTable filas = notificador.ControlarActualizacionesIngresos(manejador);
                Assert.Equal(new[] { "2018-12-05 08:00:00" }, filas.Rows.Cast<DataRow>().Select(x => x["Fecha"]));

                Db.Movimiento("S", 501, 52, 521, "S");
                Assert.True(SpinWait.SpinUntil(() => avisos > 0, 10000));
                Assert.Equal(SqlNotificationType.Change, aviso.Type);

                filas = notificador.ControlarActualizacionesIngresos(manejador);
                // After the new exit the read holds two rows, with the newest first.
                Assert.Equal(2, filas.Rows.Count);
                Assert.Equal("ZZPRUEBA, IMPAGO", filas.Rows[0]["Apellido_Nombre"]);
                Assert.Equal("Controlador 521", filas.Rows[0]["Controlador"]);
            }
            finally
            {
                notificador.Finalizar();
            }
        }
    }
}
