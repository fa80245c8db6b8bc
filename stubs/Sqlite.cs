// Stand-in for System.Data.SQLite's native SQLite.Interop (x64 only): runs the SQL that System.Data.SQLite.EF6 writes through Microsoft.Data.Sqlite.
namespace Competition_Blasts_Project.Models
{
    using System;
    using System.Data.Common;
    using System.Data.Entity;
    using System.Data.Entity.Core.Common;
    using System.Data.Entity.Core.Common.CommandTrees;
    using System.Data.Entity.Core.Metadata.Edm;
    using System.Data.SQLite.EF6;
    using System.Linq;
    using Microsoft.Data.Sqlite;

    public class SqliteConfiguration : DbConfiguration
    {
        public SqliteConfiguration()
        {
            SetProviderFactory("System.Data.SQLite.EF6", SqliteFactory.Instance);
            SetProviderServices("System.Data.SQLite.EF6", new SqliteServices());
        }
    }

    public class SqliteServices : DbProviderServices
    {
        static DbProviderServices sqlite = (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices));

        protected override DbProviderManifest GetDbProviderManifest(string token) => sqlite.GetProviderManifest(token);

        /// <summary>
        /// Always gives "ISO8601" whatever the connection's settings, where System.Data.SQLite
        /// takes the token from the connection.
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection) => "ISO8601";

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest manifest, DbCommandTree tree)
        {
            var command = sqlite.CreateCommandDefinition(manifest, tree).CreateCommand();
            command.CommandText = command.CommandText.Replace("last_rows_affected()", "changes()");
            return CreateCommandDefinition(CloneDbCommand(command));
        }

        protected override DbCommand CloneDbCommand(DbCommand from)
        {
            var command = new SqliteCommand(from.CommandText);
            foreach (DbParameter p in from.Parameters)
                command.Parameters.Add(new SqliteParameter(p.ParameterName, p.Value ?? DBNull.Value));
            return command;
        }

        protected override bool DbDatabaseExists(DbConnection connection, int? timeout, StoreItemCollection items)
            => (long)Run(connection, "SELECT count(*) FROM sqlite_master WHERE type = 'table'") > 0;

        /// <summary>
        /// Creates one table per entity set, with keys as INTEGER PRIMARY KEY and no other
        /// constraints; System.Data.SQLite's EF6 provider does not create databases.
        /// </summary>
        protected override void DbCreateDatabase(DbConnection connection, int? timeout, StoreItemCollection items)
        {
            foreach (var set in items.GetItems<EntityContainer>().SelectMany(c => c.BaseEntitySets))
                Run(connection, "CREATE TABLE \"" + (set.Table ?? set.Name) + "\" (" + string.Join(", ", set.ElementType.Members.OfType<EdmProperty>().Select(p =>
                    "\"" + p.Name + "\" " + (set.ElementType.KeyMembers.Contains(p) ? "INTEGER PRIMARY KEY" : p.TypeName))) + ")");
        }

        static object Run(DbConnection connection, string sql)
        {
            using (var open = new SqliteConnection(connection.ConnectionString))
            {
                open.Open();
                return new SqliteCommand(sql, open).ExecuteScalar();
            }
        }
    }
}
