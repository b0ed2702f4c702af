// A stand-in for the Dapper copy OrmLite ships under ServiceStack.OrmLite.Dapper, written for this project: the calls
// the project makes, handed on to the served Dapper package (joining a transaction opened with OpenTransaction).
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace ServiceStack.OrmLite.Dapper
{
    public static class SqlMapper
    {
        /// <summary>
        /// Unlike Dapper, which uses only the transaction passed in, a null transaction here is
        /// replaced by the one OpenTransaction left open on this connection.
        /// </summary>
        private static IDbTransaction Tx(IDbConnection cnn, IDbTransaction transaction) => transaction ?? OrmLiteTransactions.Current(cnn);

        public static IEnumerable<T> Query<T>(this IDbConnection cnn, string sql, object param = null, IDbTransaction transaction = null,
            bool buffered = true, int? commandTimeout = null, CommandType? commandType = null) =>
            global::Dapper.SqlMapper.Query<T>(cnn, sql, param, Tx(cnn, transaction), buffered, commandTimeout, commandType);

        public static Task<IEnumerable<T>> QueryAsync<T>(this IDbConnection cnn, string sql, object param = null, IDbTransaction transaction = null,
            int? commandTimeout = null, CommandType? commandType = null) =>
            global::Dapper.SqlMapper.QueryAsync<T>(cnn, sql, param, Tx(cnn, transaction), commandTimeout, commandType);

        public static T QueryFirstOrDefault<T>(this IDbConnection cnn, string sql, object param = null, IDbTransaction transaction = null,
            int? commandTimeout = null, CommandType? commandType = null) =>
            global::Dapper.SqlMapper.QueryFirstOrDefault<T>(cnn, sql, param, Tx(cnn, transaction), commandTimeout, commandType);

        public static int Execute(this IDbConnection cnn, string sql, object param = null, IDbTransaction transaction = null,
            int? commandTimeout = null, CommandType? commandType = null) =>
            global::Dapper.SqlMapper.Execute(cnn, sql, param, Tx(cnn, transaction), commandTimeout, commandType);
    }
}
