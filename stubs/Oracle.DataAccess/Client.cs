// Stand-in for Oracle's ODP.NET (assembly Oracle.DataAccess), which can't be had on these machines.
// It holds only the members that the program calls and hands the work to PostgreSQL through Npgsql,
// doing with the program's SQL what Oracle would do: VARCHAR2 casts and "rownum <= N" run, dates are
// read day-first (d/M/yyyy), every command on a connection runs inside its open transaction, and a
// failed statement is undone on its own without ending that transaction.
using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Npgsql;

namespace Oracle.DataAccess.Client
{
    public sealed class OracleConnection : IDisposable
    {
        internal readonly NpgsqlConnection Inner;
        internal OracleTransaction Current;

        public OracleConnection(string connectionString)
        {
            var builder = new NpgsqlConnectionStringBuilder { Options = "-c DateStyle=ISO,DMY" };
            foreach (string pair in connectionString.Split(';'))
            {
                string[] kv = pair.Split(new[] { '=' }, 2);
                if (kv.Length < 2) continue;
                string value = kv[1].Trim();
                switch (kv[0].Trim().ToLowerInvariant())
                {
                    case "data source":
                        string[] hostPort = value.Split('/')[0].Split(':');
                        builder.Host = hostPort[0];
                        if (hostPort.Length > 1 && hostPort[1].Length > 0) builder.Port = int.Parse(hostPort[1]);
                        break;
                    case "user id": builder.Username = value; builder.Database = value; break;
                    case "password": builder.Password = value; break;
                }
            }
            Inner = new NpgsqlConnection(builder.ConnectionString);
        }

        public ConnectionState State { get { return Inner.State; } }

        public void Open() { OracleException.Run(() => Inner.Open()); }

        public void Close() { Current = null; Inner.Close(); }

        public void Dispose() { Inner.Dispose(); }

        public OracleTransaction BeginTransaction()
        {
            Current = new OracleTransaction(this, OracleException.Run(() => Inner.BeginTransaction()));
            return Current;
        }

        /// <summary>Runs one statement; inside a transaction a failure undoes that statement alone, as Oracle does.</summary>
        internal T Execute<T>(Func<T> statement)
        {
            NpgsqlTransaction tx = Current == null ? null : Current.Inner;
            if (tx == null) return OracleException.Run(statement);
            tx.Save("statement");
            try
            {
                T result = OracleException.Run(statement);
                tx.Release("statement");
                return result;
            }
            catch
            {
                tx.Rollback("statement");
                throw;
            }
        }

        /// <summary>Rewrites the Oracle-only parts of the program's SQL for PostgreSQL.</summary>
        internal static string Translate(string sql)
        {
            sql = Regex.Replace(sql, @"\bvarchar2\b", "varchar", RegexOptions.IgnoreCase);
            Match rownum = Regex.Match(sql, @"\s+and\s+rownum\s*<=\s*(\d+)", RegexOptions.IgnoreCase);
            if (rownum.Success)
            {
                sql = sql.Remove(rownum.Index, rownum.Length) + " limit " + rownum.Groups[1].Value;
            }
            return sql;
        }
    }

    public sealed class OracleTransaction : IDisposable
    {
        private readonly OracleConnection mConnection;
        internal readonly NpgsqlTransaction Inner;

        internal OracleTransaction(OracleConnection connection, NpgsqlTransaction inner)
        {
            mConnection = connection;
            Inner = inner;
        }

        public void Commit() { End(); OracleException.Run(() => Inner.Commit()); }

        public void Rollback() { End(); OracleException.Run(() => Inner.Rollback()); }

        public void Dispose() { End(); Inner.Dispose(); }

        private void End()
        {
            if (mConnection.Current == this) mConnection.Current = null;
        }
    }

    public sealed class OracleCommand : IDisposable
    {
        internal readonly OracleConnection Connection;
        internal readonly NpgsqlCommand Inner;

        public OracleCommand(string sql, OracleConnection connection)
        {
            Connection = connection;
            Inner = new NpgsqlCommand(OracleConnection.Translate(sql), connection.Inner);
        }

        public int ExecuteNonQuery() { return Connection.Execute(() => Inner.ExecuteNonQuery()); }

        public void Dispose() { Inner.Dispose(); }
    }

    public sealed class OracleDataAdapter : IDisposable
    {
        private readonly OracleConnection mConnection;
        internal readonly NpgsqlDataAdapter Inner;

        public OracleDataAdapter(OracleCommand command)
        {
            mConnection = command.Connection;
            Inner = new NpgsqlDataAdapter(command.Inner);
        }

        public OracleDataAdapter(string sql, OracleConnection connection)
            : this(new OracleCommand(sql, connection))
        {
        }

        public int Fill(DataTable table) { return mConnection.Execute(() => Inner.Fill(table)); }

        public int Update(DataTable table) { return mConnection.Execute(() => Inner.Update(table)); }

        public void Dispose() { Inner.Dispose(); }
    }

    public sealed class OracleCommandBuilder : IDisposable
    {
        private readonly NpgsqlCommandBuilder mInner;

        public OracleCommandBuilder(OracleDataAdapter adapter) { mInner = new NpgsqlCommandBuilder(adapter.Inner); }

        public void Dispose() { mInner.Dispose(); }
    }

    public sealed class OracleException : DbException
    {
        private OracleException(string message, Exception inner) : base(message, inner) { }

        internal static void Run(Action action) { Run(() => { action(); return 0; }); }

        internal static T Run<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (NpgsqlException ex)
            {
                throw new OracleException(ex.Message, ex);
            }
        }
    }
}

namespace Oracle.DataAccess.Types
{
    // The program imports this namespace and uses none of its types; a namespace exists only with a type in it.
    internal static class NamespaceMarker
    {
    }
}
