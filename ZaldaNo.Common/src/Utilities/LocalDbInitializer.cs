using System;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace ZaldaNo.Common.Utilities
{
    /// <summary>
    /// Creates the database file named in the connection string and then runs embedded scripts
    /// against it.
    /// </summary>
    public static class LocalDbInitializer
    {
        public static void CreateIfDoesNotExist(string connectionString, Assembly scriptAssembly = null, params string[] scriptResources)
        {
            var connectionStringBuilder = new SqlConnectionStringBuilder(connectionString);
            var initialCatalog = connectionStringBuilder.InitialCatalog;
            var dbFile = connectionStringBuilder.AttachDBFilename;
            // Expands |DataDirectory| here because File.Exists and CREATE DATABASE need a real
            // path. If the AppDomain has no DataDirectory, the token is left in place.
            if (dbFile.Contains("|DataDirectory|") && AppDomain.CurrentDomain.GetData("DataDirectory") != null)
            {
                dbFile = dbFile.Replace("|DataDirectory|", AppDomain.CurrentDomain.GetData("DataDirectory") + Path.DirectorySeparatorChar.ToString());
            }

            // Creates a connection to use to create database file (the target database must not be specified).
            connectionStringBuilder.InitialCatalog = "";
            // Both are cleared so that this connection opens the server's default database,
            // because the target database does not exist yet.
            connectionStringBuilder.AttachDBFilename = "";

            // If the db file exists, do nothing.
            if (File.Exists(dbFile))
            {
                // Only the file's presence is checked. An existing file gets no scripts at all.
                return;
            }

            // Create new db file.
            using (var createDbConnection = new SqlConnection(connectionStringBuilder.ToString()))
            {
                createDbConnection.Open();
                var command = createDbConnection.CreateCommand();
                // Closing brackets are doubled inside the identifier and single quotes inside the
                // literals, so the names stay quoted.
                var quotedCatalog = initialCatalog.Replace("]", "]]");
                command.CommandText = string.Format(CultureInfo.InvariantCulture, "CREATE DATABASE [{0}] ON (NAME = N'{1}', FILENAME = '{2}')", quotedCatalog, initialCatalog.Replace("'", "''"), dbFile.Replace("'", "''"));
                command.ExecuteNonQuery();
            }

            // If no scripts were specified, we're done because the above created an empty db!
            if (scriptResources.Length == 0)
            {
                // With no scripts, the database is left empty and the assembly is never looked up.
                return;
            }

            if (scriptAssembly == null)
            {
                // Because it is called here, this resolves to the assembly that called
                // CreateIfDoesNotExist.
                scriptAssembly = Assembly.GetCallingAssembly();
            }

            // Now create connection to just created db to apply scripts.
            using (var createSchemaConnection = new SqlConnection(connectionString))
            {
                createSchemaConnection.Open();
                // Apply all schema changes defined in the given scripts.
                foreach (var resource in scriptResources)
                {
                    // Each resource runs as a single command, in the order given. An unknown
                    // resource name gives a null stream, and the StreamReader constructor throws
                    // on it.
                    var applySchemaCommand = createSchemaConnection.CreateCommand();
                    using (var reader = new StreamReader(scriptAssembly.GetManifestResourceStream(resource)))
                    {
                        applySchemaCommand.CommandText = reader.ReadToEnd();
                    }

                    applySchemaCommand.ExecuteNonQuery();
                }
            }
        }
    }
}
