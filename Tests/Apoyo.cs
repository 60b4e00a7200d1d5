/*
 * Helpers that the test classes share. Db runs SQL through the psql client and seeds one fixed set
 * of accesses, controllers and people. Ui reaches into live WinForms forms by control name, and by
 * private field or method through reflection, and it answers modal dialogs from a timer. Ajustes
 * rewrites a setting in the executable's configuration file. Parallel runs are turned off for the
 * assembly, since every test uses the same database and the same set of open forms.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CaldaLia.Tests
{
    /// <summary>
    /// Writes into the SCA database straight through PostgreSQL, as the controllers' system does.
    /// </summary>
    static class Db
    {
        public static string Sql(string sql)
        {
            // -q -t -A print bare unaligned tuples with no header, so a query such as RETURNING
            // Id_Es comes back as just the number; ON_ERROR_STOP makes the first failing statement
            // end psql with a nonzero exit code.
            var info = new ProcessStartInfo("psql", "-h 127.0.0.1 -U sca -d sca -q -t -A -v ON_ERROR_STOP=1")
            {
                RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false
            };
            info.EnvironmentVariables["PGPASSWORD"] = "sca";
            using (var p = Process.Start(info))
            {
                // Stdin is closed after the script so that psql sees the end of its input and
                // exits.
                p.StandardInput.Write(sql);
                p.StandardInput.Close();
                string output = p.StandardOutput.ReadToEnd(), error = p.StandardError.ReadToEnd();
                p.WaitForExit();
                // On a nonzero exit the stderr text becomes the exception message; otherwise the
                // trimmed stdout is returned.
                if (p.ExitCode != 0) throw new InvalidOperationException(error);
                return output.Trim();
            }
        }

        /// <summary>Accesses 50-54 with controllers a*10 and a*10+1; people 500 (paid, photo), 501 (unpaid), 502 (legal person).</summary>
        public static void Fixture()
        {
            // ON CONFLICT DO NOTHING lets this run before every test, because existing rows are
            // kept as they are. Each controller c belongs to access c / 10, so 531 belongs to 53.
            Sql(@"INSERT INTO CD_Accesos SELECT a, 'Acceso ' || a FROM generate_series(50, 54) a ON CONFLICT DO NOTHING;
                  INSERT INTO CD_Controladores SELECT c, 'Controlador ' || c, c / 10 FROM generate_series(50, 54) a, LATERAL (VALUES (a * 10), (a * 10 + 1)) v(c) ON CONFLICT DO NOTHING;
                  INSERT INTO Clientes VALUES (500, 'X-500', 'ZZPRUEBA, PAGO', 'F', '', '2020-05-06', 'ACTIVO'),
                    (501, 'X-501', 'ZZPRUEBA, IMPAGO', 'F', '/no/existe.jpg', NULL, 'CADETE'),
                    (502, 'X-502', 'ZZPRUEBA S.A.', 'J', '', NULL, 'EMPRESA') ON CONFLICT DO NOTHING;
                  INSERT INTO Clientes_Fotos VALUES (500, decode('" + FotoPng + "', 'hex')) ON CONFLICT DO NOTHING;");
        }

        /// <summary>A 1x1 PNG, the photo of person 500.</summary>
        public const string FotoPng = "89504e470d0a1a0a0000000d494844520000000100000001080300000028cb34bb00000003504c54457e7e7eff1470c30000000a4944415408d76360000000020001e221bc330000000049454e44ae426082";

        /// <summary>
        /// fecha is put into the SQL as raw text, so callers pass an expression or a quoted literal
        /// such as '2021-07-08 09:10:11'.
        /// </summary>
        public static int Movimiento(string tipo, int cliente, int acceso, int controlador, string resultado, string fecha = "LOCALTIMESTAMP(0)", string observacion = "prueba")
        {
            return int.Parse(Sql($"INSERT INTO CD_ES (Tipo, Fecha, Id_Cliente, Id_Acceso, Id_Controlador, Resultado, Observacion, Origen, Credencial) " +
                                 $"VALUES ('{tipo}', {fecha}, {cliente}, {acceso}, {controlador}, '{resultado}', '{observacion}', 'TARJETA', 'C{cliente}') RETURNING Id_Es"));
        }
    }

    /// <summary>
    /// Drives the real forms in this process: pumps their messages and answers the dialogs they open.
    /// </summary>
    static class Ui
    {
        public static T Control<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        public static T Field<T>(object target, string name) =>
            (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);

        public static void Call(object target, string name, params object[] args) =>
            target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);

        public static T Form<T>() where T : Form => Application.OpenForms.OfType<T>().LastOrDefault();

        public static string MessageText(Form box) => (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);

        /// <summary>
        /// Polls the condition and pumps the message loop every 20 ms, so form events and timers
        /// keep running on this thread; returns false once the time is up.
        /// </summary>
        public static bool Until(Func<bool> condition, int seconds = 10)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Hands each modal dialog that opens from now on to the next answer, in order, and again
        /// every half second while it stays open; one past the answers is cancelled. Seen lists their
        /// captions; Dispose stops answering.
        /// </summary>
        public static Dialogos Answer(params Action<Form>[] answers) => new Dialogos(answers);

        public sealed class Dialogos : IDisposable
        {
            public readonly List<string> Seen = new List<string>();
            readonly HashSet<Form> done = new HashSet<Form>();
            readonly Timer timer = new Timer { Interval = 100 };
            readonly Action<Form>[] answers;
            Form current;
            int index, ticks;

            public Dialogos(Action<Form>[] answers)
            {
                this.answers = answers;
                timer.Tick += (s, e) =>
                {
                    // done holds every dialog already handled, so a dialog that stays open is not
                    // counted as new again.
                    var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !done.Contains(f));
                    if (dialog != null)
                    {
                        done.Add(dialog);
                        Seen.Add(dialog.Text);
                        current = dialog;
                        // index is the dialog's zero-based place among all dialogs seen, so the
                        // third dialog gets answers[2] however long the earlier ones stayed open.
                        index = Seen.Count - 1;
                        ticks = 0;
                        Answer();
                    }
                    else if (current != null && !current.IsDisposed && current.Visible && ++ticks % 5 == 0) Answer();
                };
                timer.Start();
            }

            // Answered after the tick returns, so that a dialog the answer opens is seen by later ticks.
            void Answer()
            {
                Form dialog = current;
                Action<Form> answer = index < answers.Length ? answers[index] : (f => f.DialogResult = DialogResult.Cancel);
                dialog.BeginInvoke((Action)(() => answer(dialog)));
            }

            public void Dispose() => timer.Dispose();
        }

        public static void Close()
        {
            // ToList copies the collection first, because disposing a form takes it out of
            // Application.OpenForms during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
        }
    }

    /// <summary>
    /// The settings of the configuration file that the program reads (this assembly's .config).
    /// </summary>
    static class Ajustes
    {
        public static string Set(string key, string value)
        {
            // The key must already exist in the file. The saved file and the refreshed section let
            // later OpenExeConfiguration calls, such as the one in the frmVisor constructor, read
            // the new value; the old value is returned so the caller can put it back.
            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            string before = config.AppSettings.Settings[key].Value;
            config.AppSettings.Settings[key].Value = value;
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
            return before;
        }
    }
}
