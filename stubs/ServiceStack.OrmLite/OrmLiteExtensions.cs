// A stand-in for OrmLite's IDbConnection extension methods, written for this project: the typed reads and writes the
// project calls, built as parameterised SQL of the connection's dialect and run through Dapper.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using Dapper;

namespace ServiceStack.OrmLite
{
    public static class OrmLiteReadWriteExtensions
    {
        public static IOrmLiteDialectProvider GetDialectProvider(this IDbConnection dbConn) => OrmLiteDialects.Get(dbConn);

        public static SqlExpression<T> From<T>(this IDbConnection dbConn) => new SqlExpression<T>(dbConn.GetDialectProvider());

        public static IDbTransaction OpenTransaction(this IDbConnection dbConn) => OrmLiteTransactions.Begin(dbConn, null);

        public static IDbTransaction OpenTransaction(this IDbConnection dbConn, IsolationLevel isolationLevel) =>
            OrmLiteTransactions.Begin(dbConn, isolationLevel);

        private static IDbTransaction Tx(IDbConnection dbConn) => OrmLiteTransactions.Current(dbConn);

        // ---- raw SQL

        public static int ExecuteSql(this IDbConnection dbConn, string sql) => dbConn.Execute(sql, null, Tx(dbConn));

        public static int ExecuteSql(this IDbConnection dbConn, string sql, object dbParams) => dbConn.Execute(sql, dbParams, Tx(dbConn));

        // ---- tables

        public static bool TableExists<T>(this IDbConnection dbConn)
        {
            var dialect = dbConn.GetDialectProvider();
            return dialect.DoesTableExist(dbConn, dialect.GetTableName(ModelDefinition.For(typeof(T))));
        }

        /// <summary>Creates the table of T unless it exists; true when it was created.</summary>
        public static bool CreateTableIfNotExists<T>(this IDbConnection dbConn)
        {
            if (dbConn.TableExists<T>()) return false;
            dbConn.ExecuteSql(dbConn.GetDialectProvider().ToCreateTableStatement(typeof(T)));
            return true;
        }

        // ---- reads

        public static List<T> Select<T>(this IDbConnection dbConn) => dbConn.Select(dbConn.From<T>());

        public static List<T> Select<T>(this IDbConnection dbConn, Expression<Func<T, bool>> predicate) =>
            dbConn.Select(dbConn.From<T>().Where(predicate));

        public static List<T> Select<T>(this IDbConnection dbConn, SqlExpression<T> expression) =>
            dbConn.Query<T>(expression.ToSelectStatement(), expression.Params.Parameters, Tx(dbConn)).ToList();

        /// <summary>As Select: the mapped classes here have no references to load.</summary>
        public static List<T> LoadSelect<T>(this IDbConnection dbConn, SqlExpression<T> expression) => dbConn.Select(expression);

        public static List<T> LoadSelect<T>(this IDbConnection dbConn, Expression<Func<T, bool>> predicate) => dbConn.Select(predicate);

        public static async Task<List<T>> SelectAsync<T>(this IDbConnection dbConn, SqlExpression<T> expression, CancellationToken token = default(CancellationToken)) =>
            (await dbConn.QueryAsync<T>(new CommandDefinition(expression.ToSelectStatement(), expression.Params.Parameters, Tx(dbConn), cancellationToken: token))
                .ConfigureAwait(false)).ToList();

        public static Task<List<T>> SelectAsync<T>(this IDbConnection dbConn, Expression<Func<T, bool>> predicate, CancellationToken token = default(CancellationToken)) =>
            dbConn.SelectAsync(dbConn.From<T>().Where(predicate), token);

        public static Task<List<T>> SelectAsync<T>(this IDbConnection dbConn, CancellationToken token = default(CancellationToken)) =>
            dbConn.SelectAsync(dbConn.From<T>(), token);

        /// <summary>First matching row, or default when none.</summary>
        public static T Single<T>(this IDbConnection dbConn, Expression<Func<T, bool>> predicate) =>
            dbConn.Select(predicate).FirstOrDefault();

        /// <summary>
        /// Like the predicate overload above, this reads every matching row and keeps the first
        /// one. OrmLite's Single instead limits the query to one row.
        /// </summary>
        public static T Single<T>(this IDbConnection dbConn, SqlExpression<T> expression) => dbConn.Select(expression).FirstOrDefault();

        public static async Task<T> SingleAsync<T>(this IDbConnection dbConn, Expression<Func<T, bool>> predicate, CancellationToken token = default(CancellationToken)) =>
            (await dbConn.SelectAsync(predicate, token).ConfigureAwait(false)).FirstOrDefault();

        public static async Task<T> SingleAsync<T>(this IDbConnection dbConn, SqlExpression<T> expression, CancellationToken token = default(CancellationToken)) =>
            (await dbConn.SelectAsync(expression, token).ConfigureAwait(false)).FirstOrDefault();

        public static async Task<T> SingleByIdAsync<T>(this IDbConnection dbConn, object idValue, CancellationToken token = default(CancellationToken)) =>
            (await dbConn.SelectAsync(ByPrimaryKey<T>(dbConn, idValue), token).ConfigureAwait(false)).FirstOrDefault();

        /// <summary>Rows whose columns equal every property of the anonymous filter.</summary>
        public static List<T> Where<T>(this IDbConnection dbConn, object anonType) => dbConn.Select(ByFields<T>(dbConn, anonType));

        public static Task<List<T>> WhereAsync<T>(this IDbConnection dbConn, object anonType, CancellationToken token = default(CancellationToken)) =>
            dbConn.SelectAsync(ByFields<T>(dbConn, anonType), token);

        public static long Count<T>(this IDbConnection dbConn, Expression<Func<T, bool>> predicate)
        {
            var expression = dbConn.From<T>().Where(predicate);
            return dbConn.ExecuteScalar<long>(expression.ToCountStatement(), expression.Params.Parameters, Tx(dbConn));
        }

        public static long Count<T>(this IDbConnection dbConn)
        {
            var expression = dbConn.From<T>();
            return dbConn.ExecuteScalar<long>(expression.ToCountStatement(), expression.Params.Parameters, Tx(dbConn));
        }

        public static bool Exists<T>(this IDbConnection dbConn, Expression<Func<T, bool>> predicate) => dbConn.Count(predicate) > 0;

        // ---- writes

        /// <summary>Inserts the row (auto-increment columns left to the database); the new id when selectIdentity, else the rows inserted.</summary>
        public static long Insert<T>(this IDbConnection dbConn, T obj, bool selectIdentity = false)
        {
            var dialect = dbConn.GetDialectProvider();
            var modelDef = ModelDefinition.For(typeof(T));
            var sqlParams = new SqlParams();
            var fields = modelDef.FieldDefinitions.Where(f => !f.AutoIncrement).ToList();
            var sql = "INSERT INTO " + dialect.GetQuotedTableName(modelDef)
                      + " (" + string.Join(", ", fields.Select(dialect.GetQuotedColumnName)) + ") VALUES ("
                      + string.Join(", ", fields.Select(f => sqlParams.Add(dialect, f.GetValue(obj)))) + ")";
            if (!selectIdentity) return dbConn.Execute(sql, sqlParams.Parameters, Tx(dbConn));

            var pk = modelDef.PrimaryKey;
            sql += dialect.SelectIdentitySql == null ? " RETURNING " + dialect.GetQuotedColumnName(pk) : "; " + dialect.SelectIdentitySql;
            return dbConn.ExecuteScalar<long>(sql, sqlParams.Parameters, Tx(dbConn));
        }

        /// <summary>
        /// Runs the insert synchronously and hands back a task that has already completed.
        /// OrmLite's InsertAsync sends the command asynchronously instead.
        /// </summary>
        public static Task<long> InsertAsync<T>(this IDbConnection dbConn, T obj, bool selectIdentity = false) =>
            Task.FromResult(dbConn.Insert(obj, selectIdentity));

        /// <summary>Inserts a new row (reading back an auto-increment id) or updates the row with the same key; true when inserted.</summary>
        public static bool Save<T>(this IDbConnection dbConn, T obj)
        {
            var modelDef = ModelDefinition.For(typeof(T));
            var pk = modelDef.PrimaryKey;
            var id = pk.GetValue(obj);
            var isNew = pk.AutoIncrement
                ? id == null || Convert.ToInt64(id) == 0
                : dbConn.Select(ByPrimaryKey<T>(dbConn, id)).Count == 0;
            if (!isNew)
            {
                dbConn.Update(obj);
                return false;
            }

            if (pk.AutoIncrement)
            {
                var newId = dbConn.Insert(obj, selectIdentity: true);
                pk.SetValue(obj, Convert.ChangeType(newId, Nullable.GetUnderlyingType(pk.FieldType) ?? pk.FieldType));
            }
            else
            {
                dbConn.Insert(obj);
            }

            return true;
        }

        /// <summary>Updates every column of the row with the object's key.</summary>
        public static int Update<T>(this IDbConnection dbConn, T obj)
        {
            var dialect = dbConn.GetDialectProvider();
            var modelDef = ModelDefinition.For(typeof(T));
            var sqlParams = new SqlParams();
            var pk = modelDef.PrimaryKey;
            var sql = "UPDATE " + dialect.GetQuotedTableName(modelDef) + " SET "
                      + string.Join(", ", modelDef.FieldDefinitions.Where(f => !f.IsPrimaryKey)
                          .Select(f => dialect.GetQuotedColumnName(f) + " = " + sqlParams.Add(dialect, f.GetValue(obj))))
                      + " WHERE " + dialect.GetQuotedColumnName(pk) + " = " + sqlParams.Add(dialect, pk.GetValue(obj));
            return dbConn.Execute(sql, sqlParams.Parameters, Tx(dbConn));
        }

        /// <summary>Sets the columns named by the properties of updateOnly on the rows matching where.</summary>
        public static int Update<T>(this IDbConnection dbConn, object updateOnly, Expression<Func<T, bool>> where)
        {
            var dialect = dbConn.GetDialectProvider();
            var expression = dbConn.From<T>().Where(where);
            var set = string.Join(", ", updateOnly.GetType().GetProperties().Select(p =>
            {
                var field = expression.ModelDef.GetFieldDefinition(p.Name)
                            ?? throw new ArgumentException(p.Name + " is not a column of " + expression.ModelDef.ModelName, nameof(updateOnly));
                return dialect.GetQuotedColumnName(field) + " = " + expression.Params.Add(dialect, p.GetValue(updateOnly));
            }));
            var sql = "UPDATE " + dialect.GetQuotedTableName(expression.ModelDef) + " SET " + set + " " + expression.WhereExpression;
            return dbConn.Execute(sql, expression.Params.Parameters, Tx(dbConn));
        }

        /// <summary>Sets the columns assigned in "() => new T { ... }" on the rows matching where (all rows when null).</summary>
        public static int UpdateOnly<T>(this IDbConnection dbConn, Expression<Func<T>> updateFields, Expression<Func<T, bool>> where = null)
        {
            var dialect = dbConn.GetDialectProvider();
            var expression = dbConn.From<T>();
            var set = new PredicateVisitor(dialect, expression.ModelDef, Expression.Parameter(typeof(T)), expression.Params).Assignments(updateFields.Body);
            if (where != null) expression.Where(where);
            var sql = "UPDATE " + dialect.GetQuotedTableName(expression.ModelDef) + " SET " + set + " " + expression.WhereExpression;
            return dbConn.Execute(sql, expression.Params.Parameters, Tx(dbConn));
        }

        public static int Delete<T>(this IDbConnection dbConn, Expression<Func<T, bool>> where)
        {
            var expression = dbConn.From<T>().Where(where);
            return dbConn.Execute("DELETE FROM " + expression.DialectProvider.GetQuotedTableName(expression.ModelDef) + " " + expression.WhereExpression,
                expression.Params.Parameters, Tx(dbConn));
        }

        /// <summary>Deletes the rows equal to the filter in every column.</summary>
        public static int Delete<T>(this IDbConnection dbConn, T allFieldsFilter)
        {
            var dialect = dbConn.GetDialectProvider();
            var expression = dbConn.From<T>();
            expression.WhereExpression = "WHERE " + string.Join(" AND ", expression.ModelDef.FieldDefinitions.Select(f =>
            {
                var value = f.GetValue(allFieldsFilter);
                return value == null
                    ? dialect.GetQuotedColumnName(f) + " IS NULL"
                    : dialect.GetQuotedColumnName(f) + " = " + expression.Params.Add(dialect, value);
            }));
            return dbConn.Execute("DELETE FROM " + dialect.GetQuotedTableName(expression.ModelDef) + " " + expression.WhereExpression,
                expression.Params.Parameters, Tx(dbConn));
        }

        /// <summary>Deletes the rows equal to the filter in each of the filter's properties.</summary>
        public static int Delete<T>(this IDbConnection dbConn, object anonFilter)
        {
            if (anonFilter is T item) return dbConn.Delete(item);
            var dialect = dbConn.GetDialectProvider();
            var expression = dbConn.From<T>();
            expression.WhereExpression = "WHERE " + string.Join(" AND ", anonFilter.GetType().GetProperties().Select(p =>
            {
                var field = expression.ModelDef.FieldDefinitions.First(f => f.Name == p.Name);
                var value = p.GetValue(anonFilter);
                return value == null
                    ? dialect.GetQuotedColumnName(field) + " IS NULL"
                    : dialect.GetQuotedColumnName(field) + " = " + expression.Params.Add(dialect, value);
            }));
            return dbConn.Execute("DELETE FROM " + dialect.GetQuotedTableName(expression.ModelDef) + " " + expression.WhereExpression,
                expression.Params.Parameters, Tx(dbConn));
        }

        // ---- helpers

        private static SqlExpression<T> ByPrimaryKey<T>(IDbConnection dbConn, object id)
        {
            var expression = dbConn.From<T>();
            var pk = expression.ModelDef.PrimaryKey;
            expression.WhereExpression = "WHERE " + expression.DialectProvider.GetQuotedColumnName(pk) + " = " + expression.Params.Add(expression.DialectProvider, id);
            return expression;
        }

        private static SqlExpression<T> ByFields<T>(IDbConnection dbConn, object anonType)
        {
            var expression = dbConn.From<T>();
            var dialect = expression.DialectProvider;
            var conditions = anonType.GetType().GetProperties().Select(p =>
            {
                var field = expression.ModelDef.GetFieldDefinition(p.Name)
                            ?? throw new ArgumentException(p.Name + " is not a column of " + expression.ModelDef.ModelName, nameof(anonType));
                var value = p.GetValue(anonType);
                return value == null
                    ? dialect.GetQuotedColumnName(field) + " IS NULL"
                    : dialect.GetQuotedColumnName(field) + " = " + expression.Params.Add(dialect, value);
            }).ToList();
            if (conditions.Count > 0) expression.WhereExpression = "WHERE " + string.Join(" AND ", conditions);
            return expression;
        }
    }
}
