// A stand-in for DbUp's MySQL support, written for this project: DeployChanges.To.MySqlDatabase
// builds a dbup-core upgrade engine that runs scripts through MySql.Data and journals them in a
// `schemaversions` table, the way dbup-core's other database providers do.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using DbUp.Builder;
using DbUp.Engine;
using DbUp.Engine.Output;
using DbUp.Engine.Transactions;
using DbUp.Support;
using MySql.Data.MySqlClient;

namespace DbUp
{
    public static class MySqlExtensions
    {
        public static UpgradeEngineBuilder MySqlDatabase(this SupportedDatabases supported, string connectionString)
        {
            return MySqlDatabase(supported, connectionString, "schemaversions");
        }

        public static UpgradeEngineBuilder MySqlDatabase(this SupportedDatabases supported, string connectionString, string journalTable)
        {
            var builder = new UpgradeEngineBuilder();
            builder.Configure(c => c.ConnectionManager = new DbUp.MySql.MySqlConnectionManager(connectionString));
            builder.Configure(c => c.Journal = new DbUp.MySql.MySqlTableJournal(() => c.ConnectionManager, () => c.Log, journalTable));
            builder.Configure(c => c.ScriptExecutor = new DbUp.MySql.MySqlScriptExecutor(() => c.ConnectionManager, () => c.Log, null,
                () => c.VariablesEnabled, c.ScriptPreprocessors, () => c.Journal));
            return builder;
        }
    }
}

namespace DbUp.MySql
{
    public class MySqlObjectParser : SqlObjectParser
    {
        public MySqlObjectParser() : base("`", "`")
        {
        }
    }

    public class MySqlConnectionManager : DatabaseConnectionManager
    {
        public MySqlConnectionManager(string connectionString)
            : base(new DelegateConnectionFactory(log => new MySqlConnection(connectionString)))
        {
        }

        /// <summary>Splits on the current delimiter (";" unless a DELIMITER line changes it).</summary>
        public override IEnumerable<string> SplitScriptIntoCommands(string scriptContents)
        {
            var commands = new List<string>();
            var delimiter = ";";
            var current = new StringBuilder();

            foreach (var rawLine in scriptContents.Replace("\r\n", "\n").Split('\n'))
            {
                var line = rawLine.TrimEnd();
                if (line.TrimStart().StartsWith("DELIMITER ", StringComparison.OrdinalIgnoreCase))
                {
                    delimiter = line.TrimStart().Substring("DELIMITER ".Length).Trim();
                    continue;
                }

                // A command ends only where a trimmed line ends with the delimiter. DbUp's own
                // MySQL command reader reads character by character and splits wherever the
                // delimiter appears outside quotes and comments. Here the line "SELECT 1; SELECT
                // 2;" loses its final ";" and goes out as the single command "SELECT 1; SELECT 2".
                if (line.EndsWith(delimiter))
                {
                    current.AppendLine(line.Substring(0, line.Length - delimiter.Length));
                    AddCommand(commands, current);
                }
                else
                {
                    current.AppendLine(line);
                }
            }

            AddCommand(commands, current);
            return commands;
        }

        private static void AddCommand(List<string> commands, StringBuilder current)
        {
            var text = current.ToString().Trim();
            current.Clear();
            if (text.Split('\n').Any(l => l.Trim().Length > 0 && !l.Trim().StartsWith("--")))
                commands.Add(text);
        }
    }

    public class MySqlTableJournal : TableJournal
    {
        public MySqlTableJournal(Func<IConnectionManager> connectionManager, Func<IUpgradeLog> logger, string table)
            : base(connectionManager, logger, new MySqlObjectParser(), null, table)
        {
        }

        protected override string GetInsertJournalEntrySql(string scriptName, string applied)
        {
            return $"INSERT INTO {FqSchemaTableName} (ScriptName, Applied) VALUES ({scriptName}, {applied})";
        }

        protected override string GetJournalEntriesSql()
        {
            return $"SELECT ScriptName FROM {FqSchemaTableName} ORDER BY ScriptName";
        }

        protected override string CreateSchemaTableSql(string quotedPrimaryKeyName)
        {
            return $@"CREATE TABLE {FqSchemaTableName}
(
    `schemaversionid` INT NOT NULL AUTO_INCREMENT,
    `scriptname` VARCHAR(255) NOT NULL,
    `applied` TIMESTAMP NOT NULL,
    PRIMARY KEY (`schemaversionid`)
)";
        }

        protected override string DoesTableExistSql()
        {
            return $"SELECT 1 FROM information_schema.tables WHERE table_schema = DATABASE() AND table_name = '{UnquotedSchemaTableName}'";
        }
    }

    public class MySqlScriptExecutor : ScriptExecutor
    {
        public MySqlScriptExecutor(Func<IConnectionManager> connectionManagerFactory, Func<IUpgradeLog> log, string schema,
            Func<bool> variablesEnabled, IEnumerable<IScriptPreprocessor> scriptPreprocessors, Func<IJournal> journalFactory)
            : base(connectionManagerFactory, new MySqlObjectParser(), log, schema, variablesEnabled, scriptPreprocessors, journalFactory)
        {
        }

        protected override string GetVerifySchemaSql(string schema)
        {
            return $"CREATE SCHEMA IF NOT EXISTS {QuoteSqlObjectName(schema)}";
        }

        protected override void ExecuteCommandsWithinExceptionHandler(int index, SqlScript script, Action executeCommand)
        {
            try
            {
                executeCommand();
            }
            catch (MySqlException exception)
            {
                Log().LogInformation("MySql exception has occurred in script: '{0}'", script.Name);
                Log().LogError("Script block number: {0}; MySql error code: {1}; Number {2}; Message: {3}", index, exception.ErrorCode, exception.Number, exception.Message);
                Log().LogError(exception.ToString());
                throw;
            }
        }
    }
}
