// A stand-in for OrmLite's dialect providers (SQLite, MySQL/MariaDB, PostgreSQL), written for this project: names,
// quoting, column types and connections of each database, over System.Data.SQLite, MySql.Data and Npgsql.
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace ServiceStack.OrmLite
{
    /// <summary>What differs between databases.</summary>
    public interface IOrmLiteDialectProvider
    {
        /// <summary>
        /// Only the members the project calls are declared here; OrmLite's own dialect interface
        /// also has a naming strategy, type converters and SQL expression support, among many more.
        /// </summary>
        string ParamString { get; }

        IDbConnection CreateConnection(string connectionString);

        string GetTableName(ModelDefinition modelDef);

        string GetColumnName(string fieldName);

        string GetQuotedName(string name);

        string GetQuotedTableName(ModelDefinition modelDef);

        string GetQuotedColumnName(FieldDefinition fieldDef);

        string GetQuotedValue(string paramValue);

        string GetQuotedValue(object value, Type fieldType);

        string GetColumnDefinition(FieldDefinition fieldDef);

        string ToCreateTableStatement(Type tableType);

        bool DoesTableExist(IDbConnection db, string tableName);

        /// <summary>SQL run after an INSERT (same command) to read the generated key; null when the INSERT returns it itself.</summary>
        string SelectIdentitySql { get; }
    }

    /// <summary>Shared behaviour; each dialect sets its quoting, types and connection.</summary>
    public abstract class OrmLiteDialectProviderBase : IOrmLiteDialectProvider
    {
        public virtual string ParamString => "@";

        public abstract IDbConnection CreateConnection(string connectionString);

        public virtual string GetTableName(ModelDefinition modelDef) => GetColumnName(modelDef.Name);

        public virtual string GetColumnName(string fieldName) => fieldName;

        public virtual string GetQuotedName(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        public string GetQuotedTableName(ModelDefinition modelDef) => GetQuotedName(GetTableName(modelDef));

        public string GetQuotedColumnName(FieldDefinition fieldDef) => GetQuotedName(GetColumnName(fieldDef.FieldName));

        public virtual string GetQuotedValue(string paramValue) => "'" + paramValue.Replace("'", "''") + "'";

        public virtual string GetQuotedValue(object value, Type fieldType)
        {
            if (value == null) return "NULL";
            switch (value)
            {
                case string s: return GetQuotedValue(s);
                case bool b: return b ? "1" : "0";
                case DateTime d: return GetQuotedValue(d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture));
                case Enum e: return GetQuotedValue(e.ToString());
                case IFormattable f: return f.ToString(null, CultureInfo.InvariantCulture);
                default: return GetQuotedValue(value.ToString());
            }
        }

        public virtual string SelectIdentitySql => null;

        /// <summary>
        /// Column types are fixed per dialect in this stub; OrmLite chooses them through per-type
        /// converters that can be replaced.
        /// </summary>
        protected abstract string GetColumnType(FieldDefinition fieldDef, Type type);

        protected virtual string AutoIncrementDefinition(FieldDefinition fieldDef, Type type) => null;

        protected virtual string FormatDefault(FieldDefinition fieldDef, Type type) =>
            type == typeof(string) && !fieldDef.DefaultValue.StartsWith("'") ? GetQuotedValue(fieldDef.DefaultValue) : fieldDef.DefaultValue;

        public string GetColumnDefinition(FieldDefinition fieldDef)
        {
            var type = Nullable.GetUnderlyingType(fieldDef.FieldType) ?? fieldDef.FieldType;
            var sql = new StringBuilder(GetQuotedColumnName(fieldDef)).Append(' ');
            var autoIncrement = fieldDef.AutoIncrement ? AutoIncrementDefinition(fieldDef, type) : null;
            if (autoIncrement != null) return sql.Append(autoIncrement).ToString();

            sql.Append(GetColumnType(fieldDef, type));
            if (fieldDef.IsPrimaryKey) sql.Append(" PRIMARY KEY");
            if (!fieldDef.IsNullable) sql.Append(" NOT NULL");
            if (fieldDef.DefaultValue != null) sql.Append(" DEFAULT ").Append(FormatDefault(fieldDef, type));
            return sql.ToString();
        }

        public string ToCreateTableStatement(Type tableType)
        {
            var modelDef = ModelDefinition.For(tableType);
            return "CREATE TABLE " + GetQuotedTableName(modelDef) + " (\n  "
                   + string.Join(",\n  ", modelDef.FieldDefinitions.Select(GetColumnDefinition)) + "\n)";
        }

        public abstract bool DoesTableExist(IDbConnection db, string tableName);

        protected static string StringType(FieldDefinition fieldDef, string unlimited) =>
            fieldDef.FieldLength.HasValue && fieldDef.FieldLength.Value < 65535 ? "VARCHAR(" + fieldDef.FieldLength.Value + ")" : unlimited;

        protected static bool IsInteger(Type type) =>
            type == typeof(int) || type == typeof(short) || type == typeof(byte) || type == typeof(sbyte) || type == typeof(ushort);

        protected static bool IsLong(Type type) => type == typeof(long) || type == typeof(uint) || type == typeof(ulong);

        protected static long Count(IDbConnection db, string sql, string name)
        {
            using (var cmd = db.CreateCommand())
            {
                cmd.CommandText = sql;
                var p = cmd.CreateParameter();
                p.ParameterName = "name";
                p.Value = name;
                cmd.Parameters.Add(p);
                if (db.State != ConnectionState.Open) db.Open();
                cmd.Transaction = OrmLiteTransactions.Current(db);
                return Convert.ToInt64(cmd.ExecuteScalar());
            }
        }
    }

    public static class SqliteDialect
    {
        public static IOrmLiteDialectProvider Provider => Sqlite.SqliteOrmLiteDialectProvider.Instance;
    }

    public static class MySqlDialect
    {
        public static IOrmLiteDialectProvider Provider => MySql.MySqlDialectProvider.Instance;
    }

    public static class PostgreSqlDialect
    {
        public static IOrmLiteDialectProvider Provider => PostgreSQL.PostgreSqlDialectProvider.Instance;
    }
}

namespace ServiceStack.OrmLite.Sqlite
{
    /// <summary>SQLite over System.Data.SQLite; a bare file path is taken as the data source.</summary>
    public class SqliteOrmLiteDialectProvider : OrmLiteDialectProviderBase
    {
        public static readonly SqliteOrmLiteDialectProvider Instance = new SqliteOrmLiteDialectProvider();

        public override IDbConnection CreateConnection(string connectionString)
        {
            if (!connectionString.Contains("=")) connectionString = "Data Source=" + connectionString + ";Version=3";
            return new System.Data.SQLite.SQLiteConnection(connectionString);
        }

        public override string SelectIdentitySql => "SELECT last_insert_rowid()";

        protected override string AutoIncrementDefinition(FieldDefinition fieldDef, Type type) => "INTEGER PRIMARY KEY AUTOINCREMENT";

        protected override string GetColumnType(FieldDefinition fieldDef, Type type)
        {
            if (type == typeof(string)) return StringType(fieldDef, "VARCHAR(8000)");
            if (type.IsEnum) return StringType(fieldDef, "VARCHAR(255)");
            if (type == typeof(bool)) return "BOOLEAN";
            if (IsInteger(type) || IsLong(type)) return "INTEGER";
            if (type == typeof(decimal)) return "DECIMAL";
            if (type == typeof(double) || type == typeof(float)) return "REAL";
            if (type == typeof(DateTime) || type == typeof(DateTimeOffset)) return "DATETIME";
            if (type == typeof(Guid)) return "CHAR(36)";
            if (type == typeof(byte[])) return "BLOB";
            if (type == typeof(TimeSpan)) return "BIGINT";
            throw new NotSupportedException("No SQLite column type for " + type);
        }

        public override bool DoesTableExist(IDbConnection db, string tableName) =>
            Count(db, "SELECT COUNT(*) FROM sqlite_master WHERE type='table' AND name=@name", tableName) > 0;
    }
}

namespace ServiceStack.OrmLite.MySql
{
    /// <summary>MySQL / MariaDB over MySql.Data; names quoted with backticks.</summary>
    public class MySqlDialectProvider : OrmLiteDialectProviderBase
    {
        public static readonly MySqlDialectProvider Instance = new MySqlDialectProvider();

        public override IDbConnection CreateConnection(string connectionString) =>
            new global::MySql.Data.MySqlClient.MySqlConnection(connectionString);

        public override string GetQuotedName(string name) => "`" + name.Replace("`", "``") + "`";

        public override string GetQuotedValue(string paramValue) =>
            "'" + paramValue.Replace("\\", "\\\\").Replace("'", "''") + "'";

        public override string SelectIdentitySql => "SELECT LAST_INSERT_ID()";

        protected override string AutoIncrementDefinition(FieldDefinition fieldDef, Type type) =>
            (IsLong(type) ? "BIGINT" : "INT") + " PRIMARY KEY AUTO_INCREMENT";

        protected override string GetColumnType(FieldDefinition fieldDef, Type type)
        {
            if (type == typeof(string)) return StringType(fieldDef, "LONGTEXT");
            if (type.IsEnum) return StringType(fieldDef, "VARCHAR(255)");
            if (type == typeof(bool)) return "TINYINT(1)";
            if (IsInteger(type)) return "INT";
            if (IsLong(type) || type == typeof(TimeSpan)) return "BIGINT";
            if (type == typeof(decimal)) return "DECIMAL(38,6)";
            if (type == typeof(double) || type == typeof(float)) return "DOUBLE";
            if (type == typeof(DateTime) || type == typeof(DateTimeOffset)) return "DATETIME";
            if (type == typeof(Guid)) return "CHAR(36)";
            if (type == typeof(byte[])) return "LONGBLOB";
            throw new NotSupportedException("No MySQL column type for " + type);
        }

        public override bool DoesTableExist(IDbConnection db, string tableName) =>
            Count(db, "SELECT COUNT(*) FROM information_schema.tables WHERE table_schema = DATABASE() AND table_name = @name", tableName) > 0;
    }
}

namespace ServiceStack.OrmLite.PostgreSQL
{
    /// <summary>PostgreSQL over Npgsql; names become lower case with underscores (IsLocked → is_locked).</summary>
    public class PostgreSqlDialectProvider : OrmLiteDialectProviderBase
    {
        public static readonly PostgreSqlDialectProvider Instance = new PostgreSqlDialectProvider();

        public override IDbConnection CreateConnection(string connectionString) => new Npgsql.NpgsqlConnection(connectionString);

        public override string GetColumnName(string fieldName)
        {
            var sb = new StringBuilder();
            for (var i = 0; i < fieldName.Length; i++)
            {
                var c = fieldName[i];
                if (char.IsUpper(c) && i > 0 && fieldName[i - 1] != '_'
                    && (char.IsLower(fieldName[i - 1]) || (i + 1 < fieldName.Length && char.IsLower(fieldName[i + 1]))))
                {
                    sb.Append('_');
                }

                sb.Append(char.ToLowerInvariant(c));
            }

            return sb.ToString();
        }

        public override string GetQuotedValue(object value, Type fieldType) =>
            value is bool b ? (b ? "true" : "false") : base.GetQuotedValue(value, fieldType);

        protected override string FormatDefault(FieldDefinition fieldDef, Type type) =>
            type == typeof(bool) && (fieldDef.DefaultValue == "0" || fieldDef.DefaultValue == "1")
                ? (fieldDef.DefaultValue == "1" ? "true" : "false")
                : base.FormatDefault(fieldDef, type);

        protected override string AutoIncrementDefinition(FieldDefinition fieldDef, Type type) =>
            (IsLong(type) ? "BIGSERIAL" : "SERIAL") + " PRIMARY KEY";

        protected override string GetColumnType(FieldDefinition fieldDef, Type type)
        {
            if (type == typeof(string)) return StringType(fieldDef, "TEXT");
            if (type.IsEnum) return StringType(fieldDef, "VARCHAR(255)");
            if (type == typeof(bool)) return "BOOLEAN";
            if (IsInteger(type)) return "INTEGER";
            if (IsLong(type) || type == typeof(TimeSpan)) return "BIGINT";
            if (type == typeof(decimal)) return "NUMERIC(38,6)";
            if (type == typeof(double) || type == typeof(float)) return "DOUBLE PRECISION";
            if (type == typeof(DateTime)) return "TIMESTAMP";
            if (type == typeof(DateTimeOffset)) return "TIMESTAMPTZ";
            if (type == typeof(Guid)) return "UUID";
            if (type == typeof(byte[])) return "BYTEA";
            throw new NotSupportedException("No PostgreSQL column type for " + type);
        }

        public override bool DoesTableExist(IDbConnection db, string tableName) =>
            Count(db, "SELECT COUNT(*) FROM information_schema.tables WHERE table_schema = current_schema() AND table_name = @name", tableName) > 0;
    }
}
