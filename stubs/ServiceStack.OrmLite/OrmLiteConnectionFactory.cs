// A stand-in for OrmLite's connection factory and transactions, written for this project: plain ADO.NET connections of
// the dialect's provider, each remembered with its dialect; the open transaction of a connection is remembered so the
// commands of this assembly join it.
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using ServiceStack.Data;

namespace ServiceStack.OrmLite
{
    public class OrmLiteConnectionFactory : IDbConnectionFactory
    {
        public OrmLiteConnectionFactory(string connectionString, IOrmLiteDialectProvider dialectProvider)
        {
            ConnectionString = connectionString;
            DialectProvider = dialectProvider;
        }

        public string ConnectionString { get; set; }

        public IOrmLiteDialectProvider DialectProvider { get; set; }

        /// <summary>A new connection, not yet open.</summary>
        public IDbConnection CreateDbConnection()
        {
            // Unlike OrmLite, which wraps the connection in an OrmLiteConnection that carries its
            // dialect, this stub returns the provider's own connection and remembers the dialect
            // in a table keyed by that connection.
            var connection = DialectProvider.CreateConnection(ConnectionString);
            OrmLiteDialects.Register(connection, DialectProvider);
            return connection;
        }

        public IDbConnection OpenDbConnection()
        {
            var connection = CreateDbConnection();
            connection.Open();
            return connection;
        }

        public async Task<IDbConnection> OpenDbConnectionAsync(CancellationToken token = default(CancellationToken))
        {
            var connection = CreateDbConnection();
            await ((DbConnection)connection).OpenAsync(token).ConfigureAwait(false);
            return connection;
        }
    }

    public static class OrmLiteConnectionFactoryExtensions
    {
        public static Task<IDbConnection> OpenDbConnectionAsync(this IDbConnectionFactory factory, CancellationToken token = default(CancellationToken)) =>
            factory is OrmLiteConnectionFactory ormLiteFactory
                ? ormLiteFactory.OpenDbConnectionAsync(token)
                : Task.FromResult(factory.OpenDbConnection());
    }

    /// <summary>Which dialect a connection speaks: as registered by the factory, else by its provider's type.</summary>
    public static class OrmLiteDialects
    {
        private static readonly ConditionalWeakTable<IDbConnection, IOrmLiteDialectProvider> Dialects =
            new ConditionalWeakTable<IDbConnection, IOrmLiteDialectProvider>();

        internal static void Register(IDbConnection connection, IOrmLiteDialectProvider dialect)
        {
            Dialects.Remove(connection);
            Dialects.Add(connection, dialect);
        }

        public static IOrmLiteDialectProvider Get(IDbConnection connection)
        {
            if (Dialects.TryGetValue(connection, out var dialect)) return dialect;
            switch (connection)
            {
                case System.Data.SQLite.SQLiteConnection _: return SqliteDialect.Provider;
                case global::MySql.Data.MySqlClient.MySqlConnection _: return MySqlDialect.Provider;
                case Npgsql.NpgsqlConnection _: return PostgreSqlDialect.Provider;
                default: throw new NotSupportedException("No OrmLite dialect for " + connection.GetType());
            }
        }
    }

    /// <summary>The transaction opened on a connection by OpenTransaction, until it is committed, rolled back or disposed.</summary>
    public static class OrmLiteTransactions
    {
        private static readonly ConditionalWeakTable<IDbConnection, IDbTransaction> Open =
            new ConditionalWeakTable<IDbConnection, IDbTransaction>();

        public static IDbTransaction Current(IDbConnection connection) =>
            Open.TryGetValue(connection, out var transaction) ? transaction : null;

        internal static IDbTransaction Begin(IDbConnection connection, IsolationLevel? isolationLevel)
        {
            if (connection.State != ConnectionState.Open) connection.Open();
            var transaction = isolationLevel.HasValue ? connection.BeginTransaction(isolationLevel.Value) : connection.BeginTransaction();
            var wrapper = new OrmLiteTransaction(connection, transaction);
            Open.Remove(connection);
            Open.Add(connection, transaction);
            return wrapper;
        }

        internal static void End(IDbConnection connection) => Open.Remove(connection);

        /// <summary>Ends the remembered transaction with the ADO one; ending it twice does nothing.</summary>
        private sealed class OrmLiteTransaction : IDbTransaction
        {
            private readonly IDbTransaction _transaction;
            private bool _done;

            public OrmLiteTransaction(IDbConnection connection, IDbTransaction transaction)
            {
                Connection = connection;
                _transaction = transaction;
            }

            public IDbConnection Connection { get; }

            public IsolationLevel IsolationLevel => _transaction.IsolationLevel;

            public void Commit()
            {
                // A second Commit or Rollback returns without touching the ADO.NET transaction,
                // whereas calling Commit again on an ADO.NET transaction that has completed
                // throws.
                if (_done) return;
                _done = true;
                End(Connection);
                _transaction.Commit();
            }

            public void Rollback()
            {
                if (_done) return;
                _done = true;
                End(Connection);
                _transaction.Rollback();
            }

            public void Dispose()
            {
                _done = true;
                End(Connection);
                _transaction.Dispose();
            }
        }
    }
}
