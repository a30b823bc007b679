/*
 * Query, QueryFirst and Scalar each open their own connection from the configured string, bind the
 * arguments by position and dispose the connection when done. Command leaves the connection to its
 * caller, which lets Order run several commands in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;
using NorriTo.Configuration;

namespace NorriTo.BLL
{
    // Runs SQL on the site's SQLite database; the arguments are bound to @p0, @p1, ...
    internal static class SqlHelper
    {
        public static SqliteConnection Open()
        {
            SqliteConnection conn = new SqliteConnection(NorriToConfiguration.ConnectionString);
            conn.Open();
            return conn;
        }

        public static SqliteCommand Command(SqliteConnection conn, string sql, params object[] args)
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            for (int i = 0; i < args.Length; i++)
            {
                // Argument i becomes parameter @p{i}, so the SQL must name them in that order; one
                // parameter may appear several times in the SQL.
                cmd.Parameters.AddWithValue("@p" + i, args[i]);
            }
            return cmd;
        }

        public static List<T> Query<T>(string sql, Func<IDataRecord, T> read, params object[] args)
        {
            List<T> list = new List<T>();
            using (SqliteConnection conn = Open())
            using (IDataReader reader = Command(conn, sql, args).ExecuteReader())
            {
                while (reader.Read())
                {
                    // Every row is read into the list before the reader and connection are
                    // disposed, so the result no longer needs the database.
                    list.Add(read(reader));
                }
            }
            return list;
        }

        public static T QueryFirst<T>(string sql, Func<IDataRecord, T> read, params object[] args) where T : class
        {
            List<T> list = Query(sql, read, args);
            // Reads all rows and keeps the first; returns null when there are none.
            return list.Count > 0 ? list[0] : null;
        }

        public static object Scalar(string sql, params object[] args)
        {
            using (SqliteConnection conn = Open())
            {
                return Command(conn, sql, args).ExecuteScalar();
            }
        }
    }
}
