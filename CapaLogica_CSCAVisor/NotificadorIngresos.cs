/*
 * Tracks through SQL Server query notifications the entry records (Tipo 'E') of one access point,
 * and keeps only the most recent rows in a DataTable of date, client name, result text, access and
 * controller. Inicializar starts the listener for the shared connection string.
 * ControlarActualizacionesIngresos then loads the rows and subscribes the given handler to the
 * next change, and Finalizar stops the listener. Each call refills and returns the same DataTable
 * field, so earlier references see the new contents.
 */
using System;

using System.Data.SqlClient;   // SqlDependency
using System.Data;
using CapaDatos_CSCAVisor;


namespace CapaLogica_CSCAVisor
{
    public class NotificadorIngresos
    {
        private int Id_Acceso;
        private SqlDependency ObjSqlDependencia = null;
        private DataTable DtResultadoQuery = new DataTable();

        public NotificadorIngresos(int pId_Acceso)
        {
            Id_Acceso = pId_Acceso;

        }

        public void Inicializar()
        {
            SqlDependency.Stop(CapaDatos_CSCAVisor.Conexion.strConexion);
            SqlDependency.Start(CapaDatos_CSCAVisor.Conexion.strConexion);

        } // Fin Metodo Inicializar

        public DataTable ControlarActualizacionesIngresos(Action<Object, SqlNotificationEventArgs> pManejador)
        {
            // Query notifications accept only two-part table names and no TOP, so the 20 most recent
            // entries (ORDER BY CE.Id_Es DESC, assuming ids grow over time) are kept after loading.
            string Consulta = "SELECT";
            Consulta += " CONVERT(VARCHAR(20), CE.Fecha, 120) AS Fecha,";
            Consulta += " CL.Razon_Social AS Apellido_Nombre,";
            Consulta += " CASE";
            Consulta += "     WHEN CE.Resultado =  'S' THEN 'Satisfactorio'";
            Consulta += "     ELSE 'ERRONEO'";
            Consulta += " END AS Resultado,";
            Consulta += " CA.Descripcion AS Acceso,";
            Consulta += " CC.Descripcion AS Controlador";
            Consulta += " FROM";
            Consulta += " dbo.CD_ES CE, dbo.Clientes CL, dbo.CD_Accesos CA, dbo.CD_Controladores CC";
            Consulta += " WHERE";
            Consulta += " CE.Id_Cliente = CL.Id_Cliente";
            Consulta += " AND CE.Id_Acceso = CA.Id_Acceso";
            Consulta += " AND CE.Id_Controlador = CC.Id_Controlador";
            // Tipo 'E' selects entries. Apart from this value and the row limit below, the query
            // matches the exits notifier.
            Consulta += " AND CE.Tipo = 'E'";
            // The int access id is written into the text as digits, so an id of 12 gives "AND
            // CE.Id_Acceso = 12".
            Consulta += " AND CE.Id_Acceso = " + Id_Acceso.ToString();
            Consulta += " AND CE.Fecha >= CONVERT(DATE, '20181205')";
            Consulta += " ORDER BY CE.Id_Es DESC";

            using (SqlConnection ObjSqlConexion = new SqlConnection(CapaDatos_CSCAVisor.Conexion.strConexion))
            {
                using (SqlCommand ObjSqlComando = new SqlCommand(Consulta, ObjSqlConexion))
                {
                    // A new dependency is made per call because each SqlDependency fires OnChange
                    // only once. The handler must call this method again to keep being notified.
                    ObjSqlDependencia = new SqlDependency();
                    ObjSqlComando.Notification = null;
                    ObjSqlDependencia.AddCommandDependency(ObjSqlComando);
                    // The handler is attached before the query executes, so a change that follows
                    // the load still triggers it.
                    ObjSqlDependencia.OnChange += new OnChangeEventHandler(pManejador);

                    // The connection was just created, so it is always closed at this point and
                    // gets opened.
                    if (ObjSqlConexion.State != ConnectionState.Open)
                        ObjSqlConexion.Open();

                    // These session SET options are required for the server to register the
                    // notification. Without them the handler receives an invalid notification
                    // right away.
                    string Consulta_Valores = "SET ANSI_NULLS, ANSI_PADDING, ANSI_WARNINGS, CONCAT_NULL_YIELDS_NULL, QUOTED_IDENTIFIER, ARITHABORT ON";
                    string Consulta_Valores2 = "SET NUMERIC_ROUNDABORT OFF";
                    SqlCommand ObjSqlComando_Valores = new SqlCommand(Consulta_Valores, ObjSqlConexion);
                    SqlCommand ObjSqlComando_Valores2 = new SqlCommand(Consulta_Valores2, ObjSqlConexion);

                    // LOS EJECUTO:
                    ObjSqlComando_Valores.ExecuteNonQuery();
                    ObjSqlComando_Valores2.ExecuteNonQuery();

                    // Clear drops the rows from the previous call while keeping the columns from
                    // the first load.
                    DtResultadoQuery.Clear();
                    // With CloseConnection, the connection closes when Load finishes and closes
                    // the reader.
                    DtResultadoQuery.Load(ObjSqlComando.ExecuteReader(CommandBehavior.CloseConnection));
                    // Row 20 (the 21st) is removed repeatedly until 20 remain. With 23 rows it is
                    // removed three times, and with 20 rows or fewer nothing is removed.
                    while (DtResultadoQuery.Rows.Count > 20)
                        DtResultadoQuery.Rows.RemoveAt(20);

                    // The field does not keep the dependency between calls, and the next call
                    // builds a new one.
                    ObjSqlDependencia = null;
                    return DtResultadoQuery;

                }
            }



        } // Fin Metodo ControlarActualizacionesIngresos
        public void Finalizar()
        {
            // Stops the listener started by Inicializar for the shared connection string.
            SqlDependency.Stop(CapaDatos_CSCAVisor.Conexion.strConexion);

        } // Fin Metodo Finalizar

        public bool TienePermisoNotificacionesSQL()
        {
            try
            {
                // Demands unrestricted SqlClientPermission. If the demand fails, the method
                // returns false instead of throwing.
                SqlClientPermission ObjSqlPermiso = new SqlClientPermission(System.Security.Permissions.PermissionState.Unrestricted);
                ObjSqlPermiso.Demand();
                return true; // OK
            }
            catch
            {
                return false;
            }
        }
    }  // Fin Clase NotificadorIngresos

} // Fin Namespace CapaLogica_CSCAVisor
