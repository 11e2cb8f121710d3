/*
 * Shared test scaffolding. Db rebuilds a PostgreSQL schema from schema.sql and runs single SQL
 * commands, while Ui keeps one STA thread for window code. Db.Reset also sets the module's
 * connection string and user initials, so each test calls it first. Tests run one at a time
 * because they share the database and these static settings.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NASA.CONSOFT.CoreFoundation.gSecurity.Security;
using NASA.PROCNASA.GLOBAL;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Brarovo.Tests
{
    /// <summary>The test database: the host's schema laid anew for each test, and the rows a test puts in.</summary>
    public static class Db
    {
        /// <summary>
        /// Setting BRAROVO_TEST_CONNECTION points the tests at another server; otherwise a local
        /// database is used.
        /// </summary>
        public static readonly string ConnectionString = Environment.GetEnvironmentVariable("BRAROVO_TEST_CONNECTION")
            ?? "Host=localhost;Database=brarovo_test;Username=brarovo;Password=brarovo";

        /// <summary>
        /// ANA, the default user, is the one the filter tests assign series and branches to.
        /// </summary>
        public static void Reset(string user = "ANA")
        {
            CONFIG.SystemConnectionString = ConnectionString;
            gUsuario.Iniciales = user;
            // Dropping and recreating the schema also recreates its sequences, so generated
            // NUM_DOC values start at 1 again, and tests rely on that.
            Exec("DROP SCHEMA public CASCADE; CREATE SCHEMA public;" + File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")));
        }

        public static object Exec(string sql, params object[] values)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            {
                connection.Open();
                var command = new NpgsqlCommand(sql, connection);
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
                return command.ExecuteScalar();
            }
        }

        /// <summary>A gMaestra record of January 2026; returns its NUM_DOC.</summary>
        public static int Maestra(string origen, string serie = "A", string sucursal = "CEN", string uuid = null, string mes = "01")
        {
            // A new GUID keeps UUIDs distinct unless the test names one.
            return (int)Exec("INSERT INTO gMaestra (Año, Mes, Origen, Serie, Sucursal, Folio, FolioSAT, UUID, Total, Cancelado, IsValid, XML, TipoComprobante) " +
                "VALUES (2026, @p0, @p1, @p2, @p3, 'F1', 'S1', @p4, 116.5, false, true, '<xml/>', 'I') RETURNING NUM_DOC", mes, origen, serie, sucursal, uuid ?? Guid.NewGuid().ToString());
        }
    }

    /// <summary>Runs window code on one thread of its own, as the host's UI thread, and pumps its messages.
    /// One thread serves every test: Windows Forms posts to the thread that first made a synchronization context.</summary>
    public static class Ui
    {
        /// <summary>
        /// Actions queued here run one at a time, in order, on the UI thread.
        /// </summary>
        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        static Ui()
        {
            var thread = new Thread(() =>
            {
                // This is set on the thread before any action runs, so Windows Forms posts back to
                // it.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (var action in Work.GetConsumingEnumerable()) action();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action action)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            Work.Add(() =>
            {
                try { action(); }
                catch (Exception ex) { error = ex; }
                finally
                {
                    // Forms left open are disposed even when the action fails, so none carries
                    // into the next test.
                    foreach (var form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
                    done.Set();
                }
            });
            done.Wait();
            // The error is rethrown on the caller's thread as a new Exception with the same
            // message, keeping the original as the inner exception.
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>
        /// Must run on the UI thread, since DoEvents pumps the calling thread's messages. It checks
        /// every 20 ms and times out after 20 seconds by default.
        /// </summary>
        public static void PumpUntil(Func<bool> condition, int seconds = 20)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) throw new TimeoutException("The window did not get there in time.");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static IEnumerable<Control> All(Control root)
        {
            // Depth-first: each child comes before its descendants, and the root itself is not
            // included.
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        public static T Field<T>(object owner, string name)
        {
            // Reads a private instance field declared on the object's runtime type. An unknown
            // name makes GetField return null, and the call then throws NullReferenceException.
            return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);
        }
    }
}
