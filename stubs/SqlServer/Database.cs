// Stand-in for SQL Server, its database side: runs the T-SQL of db/ma5zen.sql and of the site's
// commands on a SQLite file. Stored procedures are read from the script at every start; the tables
// are made from it when the file is new.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    public class ResultSet
    {
        public List<string> Names = new List<string>();
        public List<string> Types = new List<string>();
        public List<object[]> Rows = new List<object[]>();
    }

    public class Database
    {
        private readonly SqliteConnection connection;
        private readonly Dictionary<string, string> procedures = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Database(string file, string script, bool fresh)
        {
            if (fresh)
                File.Delete(file);
            bool create = !File.Exists(file);
            connection = new SqliteConnection("Data Source=" + file);
            connection.Open();
            foreach (string batch in Regex.Split(File.ReadAllText(script), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                Match procedure = Regex.Match(batch, @"^\s*CREATE\s+PROC(?:EDURE)?\s+(\w+)\b.*?\bAS\b(.*)$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                if (procedure.Success)
                    procedures[procedure.Groups[1].Value] = procedure.Groups[2].Value;
                else if (create && batch.Trim().Length > 0)
                    Execute(batch, new Dictionary<string, object>(), out _);
            }
        }

        public List<ResultSet> Procedure(string name, Dictionary<string, object> parameters, out int affected)
        {
            if (!procedures.TryGetValue(name.Trim(), out string body))
                throw new InvalidOperationException("Could not find stored procedure '" + name.Trim() + "'.");
            return Execute(body, parameters, out affected);
        }

        // Runs T-SQL, with the few changes SQLite needs, and reads every result set with its column types.
        public List<ResultSet> Execute(string sql, Dictionary<string, object> parameters, out int affected)
        {
            sql = Regex.Replace(sql, @"\bint\s+IDENTITY\s*\(\s*1\s*,\s*1\s*\)\s+PRIMARY\s+KEY", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\b(?:n?var)?char\s*\(\s*\d+\s*\)", "$0 COLLATE RTRIM", RegexOptions.IgnoreCase); // trailing blanks don't count
            sql = Regex.Replace(sql, @"(?<![\w'])N'", "'");
            sql = Regex.Replace(sql, @"\bSCOPE_IDENTITY\s*\(\s*\)", "last_insert_rowid()", RegexOptions.IgnoreCase);
            var results = new List<ResultSet>();
            // All clients' statements run one at a time under this lock on a single connection,
            // unlike SQL Server, which runs sessions concurrently.
            lock (connection)
            {
                using (SqliteCommand command = new SqliteCommand(sql, connection))
                {
                    foreach (var parameter in parameters)
                        command.Parameters.AddWithValue(parameter.Key, Bindable(parameter.Value));
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        do
                        {
                            if (reader.FieldCount == 0)
                                continue;
                            var result = new ResultSet();
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                result.Names.Add(reader.GetName(i));
                                result.Types.Add(reader.GetDataTypeName(i).ToLowerInvariant());
                            }
                            while (reader.Read())
                            {
                                object[] row = new object[reader.FieldCount];
                                reader.GetValues(row);
                                result.Rows.Add(row);
                            }
                            for (int i = 0; i < result.Types.Count; i++)
                                result.Types[i] = TypeOf(result.Types[i], result.Rows.Select(r => r[i]).FirstOrDefault(v => v != DBNull.Value));
                            results.Add(result);
                        } while (reader.NextResult());
                        affected = reader.RecordsAffected;
                    }
                }
            }
            return results;
        }

        // The declared type where there is one, else the kind of the column's values (MAX(...) and the like).
        private static string TypeOf(string declared, object value)
        {
            foreach (string type in new[] { "int", "money", "float", "datetime", "bit", "char" })
                if (declared.Contains(type))
                    return type;
            if (declared.Contains("real"))
                return "float";
            // A column with no declared type, such as MAX(...), takes its type from its first
            // non-null value. If it has no such value it is reported as int, where SQL Server
            // gives the expression's own type.
            return value is double ? "float" : value is string ? "char" : "int";
        }

        private static object Bindable(object value)
        {
            switch (value)
            {
                case null: return DBNull.Value;
                // Decimals are bound as double, so money reaches SQLite as binary floating point
                // rather than as SQL Server's exact fixed-point money.
                case decimal number: return (double)number;
                case DateTime time: return time.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
                default: return value;
            }
        }
    }
}
