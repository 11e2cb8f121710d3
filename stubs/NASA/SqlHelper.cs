// Stand-in for the host's data access: runs the module's SQL Server SQL on PostgreSQL (Npgsql), rewriting only
// the SQL Server forms that the module uses; stored procedures live in the table StoredProcedures.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NASA.PROCNASA.Clases;
using NASA.PROCNASA.GLOBAL;

namespace NASA.PROCNASA.DataAccess
{
    public static class SqlHelper
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        private static readonly Regex Procedure = new Regex(@"^\s*CREATE\s+OR\s+ALTER\s+PROCEDURE\s+(\w+)\s*(.*?)\s+AS\s+(.*)$", Options);
        private static readonly Regex IfSelect = new Regex(@"^\s*if\s+(.+?)\s+select\s+1\s*;\s*else\s+select\s+0\s*;?\s*$", Options);
        private static readonly Regex StatementStart = new Regex(@"^(select|update|insert|delete|drop|declare|create|if|with)\b", RegexOptions.IgnoreCase);
        private static readonly Regex Declare = new Regex(@"^\s*declare\s+@(\w+)\s+(.+?)\s*$", Options);
        private static readonly Regex SelectIntoVariable = new Regex(@"^\s*select\s+@(\w+)\s*=\s*(.+?)\s+from\s", Options);

        /// <summary>While set, every command runs on its connection and transaction.</summary>
        public static CLS_CHKConnections CHKConnections { get; set; }

        public static int ExecuteNonQuery(string sql, string connectionString, int timeout = 30, IDictionary parameters = null)
        {
            var procedure = Procedure.Match(sql);
            if (procedure.Success)
            {
                // Unlike SQL Server, nothing is compiled here. Only the text after the first AS is
                // stored, under the lower-cased name, and the parameter list between the name and
                // AS is dropped.
                return ExecuteNonQuery("INSERT INTO StoredProcedures (Name, Body) VALUES (@name, @body) ON CONFLICT (Name) DO UPDATE SET Body = excluded.Body",
                    connectionString, timeout, new Hashtable { { "@name", procedure.Groups[1].Value.ToLowerInvariant() }, { "@body", procedure.Groups[3].Value } });
            }
            return Run(sql, connectionString, timeout, parameters, command => command.ExecuteNonQuery());
        }

        public static DataTable ExecuteDatatable(string sql, string connectionString, int timeout = 30, IDictionary parameters = null)
        {
            return Run(sql, connectionString, timeout, parameters, command =>
            {
                var table = new DataTable();
                new NpgsqlDataAdapter(command).Fill(table);
                return table;
            });
        }

        public static object ExecuteScalar(string sql, string connectionString, int timeout = 30, IDictionary parameters = null)
        {
            return Run(sql, connectionString, timeout, parameters, command => command.ExecuteScalar());
        }

        /// <summary>Runs the select stored under the procedure's name with the parameters bound.</summary>
        public static DataTable GetTableFromStoredProcedure(string name, Hashtable parameters, string connectionString, int timeout)
        {
            var body = ExecuteScalar("SELECT Body FROM StoredProcedures WHERE Name = @name", connectionString, timeout,
                new Hashtable { { "@name", name.ToLowerInvariant() } }) as string;
            if (body == null) throw new Exception(string.Format("Could not find stored procedure '{0}'.", name));
            // The body runs as a plain batch with the caller's parameters bound by name, not as a
            // procedure call. Defaults declared in the procedure therefore do not apply, and an
            // omitted parameter is left unbound.
            return ExecuteDatatable(body, connectionString, timeout, parameters);
        }

        private static T Run<T>(string sql, string connectionString, int timeout, IDictionary parameters, Func<NpgsqlCommand, T> action)
        {
            var command = new NpgsqlCommand(Translate(sql)) { CommandTimeout = timeout };
            if (parameters != null)
            {
                foreach (DictionaryEntry parameter in parameters)
                {
                    var name = parameter.Key.ToString().TrimStart('@');
                    command.CommandText = Regex.Replace(command.CommandText, "@" + name + @"\b", "@" + name.ToLowerInvariant(), RegexOptions.IgnoreCase);
                    command.Parameters.AddWithValue(name.ToLowerInvariant(), parameter.Value ?? DBNull.Value);
                }
            }
            if (CHKConnections != null)
            {
                command.Connection = CHKConnections.SystemConnection;
                command.Transaction = CHKConnections.SystemTransaction;
                return action(command);
            }
            using (var connection = new NpgsqlConnection(string.IsNullOrEmpty(connectionString) ? CONFIG.SystemConnectionString : connectionString))
            {
                connection.Open();
                command.Connection = connection;
                return action(command);
            }
        }

        /// <summary>Rewrites the SQL Server forms: #temp tables, if/select 1/else select 0, statements on lines of their own,
        /// and declared variables (run as one PL/pgSQL DO block).</summary>
        private static string Translate(string sql)
        {
            sql = Regex.Replace(sql, @"\binto\s+#(\w+)", "INTO TEMP TABLE $1", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"#(\w+)", "$1");
            sql = IfSelect.Replace(sql, "select case when $1 then 1 else 0 end");

            var statements = new List<StringBuilder>();
            int depth = 0;
            string previous = "";
            foreach (var raw in sql.Split('\n'))
            {
                var line = raw.TrimEnd('\r');
                var trimmed = line.Trim();
                if (trimmed.Length == 0) continue;
                if (statements.Count == 0 || (depth == 0 && StatementStart.IsMatch(trimmed) && !Regex.IsMatch(previous, @"\bunion(\s+all)?$", RegexOptions.IgnoreCase)))
                    statements.Add(new StringBuilder());
                statements[statements.Count - 1].AppendLine(line);
                bool quoted = false;
                foreach (char c in trimmed)
                {
                    if (c == '\'') quoted = !quoted;
                    else if (!quoted && c == '(') depth++;
                    else if (!quoted && c == ')') depth--;
                }
                previous = trimmed;
            }
            var texts = statements.Select(s => s.ToString().Trim().TrimEnd(';')).ToList();

            var declares = texts.Select(t => Declare.Match(t)).Where(m => m.Success).ToList();
            if (declares.Count == 0) return string.Join(";\n", texts);
            // Once any DECLARE appears, the whole batch becomes one PL/pgSQL DO block. A DO block
            // returns no rows, so, unlike in SQL Server, such a batch gives ExecuteDatatable or
            // ExecuteScalar no result set.
            var body = new StringBuilder("DO $do$ DECLARE ");
            foreach (var declare in declares) body.AppendFormat("v_{0} {1}; ", declare.Groups[1].Value, declare.Groups[2].Value);
            body.AppendLine("BEGIN");
            foreach (var text in texts.Where(t => !Declare.IsMatch(t)))
            {
                var statement = SelectIntoVariable.Replace(text, "SELECT $2 INTO v_$1 FROM ");
                foreach (var declare in declares)
                    statement = Regex.Replace(statement, "@" + declare.Groups[1].Value + @"\b", "v_" + declare.Groups[1].Value, RegexOptions.IgnoreCase);
                body.Append(statement).AppendLine(";");
            }
            return body.Append("END $do$").ToString();
        }
    }
}

namespace NASA.PROCNASA.Clases
{
    using NASA.PROCNASA.DataAccess;

    /// <summary>The connection and transaction that a module's check runs in.</summary>
    public class CLS_CHKConnections
    {
        public NpgsqlConnection SystemConnection { get; private set; }
        public NpgsqlTransaction SystemTransaction { get; private set; }

        /// <summary>Opens a connection and a transaction on CONFIG.SystemConnectionString; none when it is not set.</summary>
        public void StartConnectionsAndTransactions()
        {
            if (string.IsNullOrEmpty(CONFIG.SystemConnectionString)) return;
            SystemConnection = new NpgsqlConnection(CONFIG.SystemConnectionString);
            SystemConnection.Open();
            SystemTransaction = SystemConnection.BeginTransaction();
        }

        public void CloseWithCommit()
        {
            SystemTransaction?.Commit();
            Close();
        }

        public void CloseWithRollBack()
        {
            SystemTransaction?.Rollback();
            Close();
        }

        private void Close()
        {
            SystemConnection?.Dispose();
            SystemConnection = null;
            SystemTransaction = null;
            SqlHelper.CHKConnections = null;
        }
    }
}
