/*
 * Watches the exit records (Tipo 'S') of one access point through SQL Server query notifications.
 * It returns them as a table of date, client name, result text, access and controller. Call
 * Inicializar first to start the listener for the shared connection string. Then
 * ControlarActualizacionesIngresos, given a handler, loads the current rows and subscribes that
 * handler to the next change, and Finalizar stops the listener. The DataTable field is reused, so
 * each call returns the same table instance after clearing and refilling it.
 */
using System;

using System.Data.SqlClient;   
using System.Data;
using CapaDatos_CSCAVisor;


namespace CapaLogica_CSCAVisor
{
    public class NotificadorEgresos
    {
        private int Id_Acceso;
        /// <summary>
        /// Holds the dependency only during a load. It is set to null before the method returns,
        /// and each call creates a new one.
        /// </summary>
        private SqlDependency ObjSqlDependencia = null;
        /// <summary>
        /// Shared between calls and returned to the caller, so a table obtained earlier is emptied
        /// and refilled by the next call.
        /// </summary>
        private DataTable DtResultadoQuery = new DataTable();

        public NotificadorEgresos(int pId_Acceso)
        {
            Id_Acceso = pId_Acceso;

        }

        public void Inicializar()
        {
            // Stop runs before Start so that a repeated Inicializar restarts the listener for this
            // connection string instead of adding another Start.
            SqlDependency.Stop(CapaDatos_CSCAVisor.Conexion.strConexion);
            SqlDependency.Start(CapaDatos_CSCAVisor.Conexion.strConexion);

        } // Fin Metodo Inicializar

        public DataTable ControlarActualizacionesIngresos(Action<Object, SqlNotificationEventArgs> pManejador)
        {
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
            Consulta += " AND CE.Tipo = 'S'";
            // Id_Acceso is an int and is written as its decimal digits, so 7 yields "AND
            // CE.Id_Acceso = 7".
            Consulta += " AND CE.Id_Acceso = " + Id_Acceso.ToString();
            Consulta += " AND CE.Fecha >= CONVERT(DATE, '20181205')";
            // Unlike the entries notifier, which keeps the latest 20, every matching exit from the
            // date above onward is loaded.
            Consulta += " ORDER BY CE.Id_Es DESC";

            using (SqlConnection ObjSqlConexion = new SqlConnection(CapaDatos_CSCAVisor.Conexion.strConexion))
            {
                using (SqlCommand ObjSqlComando = new SqlCommand(Consulta, ObjSqlConexion))
                {
                    // A SqlDependency raises OnChange once. To keep watching, the handler has to
                    // call this method again, which registers a fresh subscription.
                    ObjSqlDependencia = new SqlDependency();
                    // Notification is cleared so the command carries no earlier request, and
                    // AddCommandDependency then attaches this dependency's request.
                    ObjSqlComando.Notification = null;
                    ObjSqlDependencia.AddCommandDependency(ObjSqlComando);
                    // The caller's handler is subscribed before the query runs, so a change right
                    // after the load still reaches it.
                    ObjSqlDependencia.OnChange += new OnChangeEventHandler(pManejador);

                    // The connection was created just above and is closed, so this always opens
                    // it.
                    if (ObjSqlConexion.State != ConnectionState.Open)
                        ObjSqlConexion.Open();

                    // Query notifications need these session SET options. Without them the server
                    // does not accept the subscription, and the handler gets an invalid
                    // notification instead of later changes.
                    string Consulta_Valores = "SET ANSI_NULLS, ANSI_PADDING, ANSI_WARNINGS, CONCAT_NULL_YIELDS_NULL, QUOTED_IDENTIFIER, ARITHABORT ON";
                    string Consulta_Valores2 = "SET NUMERIC_ROUNDABORT OFF";
                    SqlCommand ObjSqlComando_Valores = new SqlCommand(Consulta_Valores, ObjSqlConexion);
                    SqlCommand ObjSqlComando_Valores2 = new SqlCommand(Consulta_Valores2, ObjSqlConexion);

                    // LOS EJECUTO:
                    ObjSqlComando_Valores.ExecuteNonQuery();
                    ObjSqlComando_Valores2.ExecuteNonQuery();

                    // Clear removes the previous rows but keeps the columns from an earlier load,
                    // which match this query.
                    DtResultadoQuery.Clear();
                    // CloseConnection ties the connection to the reader, and DataTable.Load closes
                    // the reader after reading, so the connection is closed here. The using blocks
                    // then dispose the already closed objects.
                    DtResultadoQuery.Load(ObjSqlComando.ExecuteReader(CommandBehavior.CloseConnection));

                    ObjSqlDependencia = null;
                    return DtResultadoQuery;

                }
            }



        } // Fin Metodo ControlarActualizacionesIngresos
        public void Finalizar()
        {
            // Stops the listener that Inicializar started for the same connection string. Call it
            // once notifications are no longer needed.
            SqlDependency.Stop(CapaDatos_CSCAVisor.Conexion.strConexion);

        } // Fin Metodo Finalizar

        public bool TienePermisoNotificacionesSQL()
        {
            try
            {
                // Demands unrestricted SqlClientPermission under code access security. Any
                // exception from the demand is reported as false rather than thrown.
                SqlClientPermission ObjSqlPermiso = new SqlClientPermission(System.Security.Permissions.PermissionState.Unrestricted);
                ObjSqlPermiso.Demand();
                return true; // OK
            }
            catch
            {
                return false;
            }
        }
    }  // Fin Clase NotificadorEgresos

} // Fin Namespace CapaLogica_CSCAVisor
