/*
 * Launches stubs/sqlserver.py with a fresh temporary database file as an xUnit collection fixture,
 * and gives tests a helper that runs statements over an ordinary SqlClient connection.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace VideoDB.Tests
{
    /// <summary>Starts the SQL Server stand-in of stubs/ on a new database for the tests, and stops it after.</summary>
    public class StandIn : IDisposable
    {
        public const string ConnectionString = "Server=localhost; Database=videodb; User ID=tests; Password=tests";
        readonly Process server;
        readonly string database = Path.Combine(Path.GetTempPath(), "videodb-tests-" + Guid.NewGuid() + ".sqlite3");

        public StandIn()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs from the test binaries' folder until a folder holding stubs is found;
            // trimming the trailing slash makes GetDirectoryName step up instead of returning the
            // same folder.
            while (!Directory.Exists(Path.Combine(root, "stubs")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(root, "stubs", "sqlserver.py") + "\" --db \"" + database + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // Blocks until the script prints its first line; null means its output closed before
            // any line was written.
            if (server.StandardOutput.ReadLine() == null)
                throw new InvalidOperationException("the SQL Server stand-in did not start; is port 1433 free?");
        }

        /// <summary>Runs a statement with the test's own SqlCommand and gives each row's values joined by '|'.</summary>
        public static List<string> Rows(string query, params string[] values)
        {
            var rows = new List<string>();
            using (var connection = new SqlConnection(ConnectionString))
            {
                connection.Open();
                var command = new SqlCommand(query, connection);
                // Values bind to @p0, @p1 and so on by position, matching the names the tests
                // write in their queries.
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                // Statements that return no rows, such as INSERT or ALTER, still run here and give
                // an empty list.
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        var fields = new string[reader.FieldCount];
                        for (int i = 0; i < fields.Length; i++)
                            fields[i] = reader.GetValue(i).ToString();
                        rows.Add(string.Join("|", fields));
                    }
            }
            return rows;
        }

        public void Dispose()
        {
            // The process is stopped and waited for before the file is deleted, so the server no
            // longer has the file open.
            server.Kill();
            server.WaitForExit();
            File.Delete(database);
        }
    }

    /// <summary>
    /// One StandIn is created for all classes in the Database collection and disposed after the
    /// last of them.
    /// </summary>
    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<StandIn> { }
}
