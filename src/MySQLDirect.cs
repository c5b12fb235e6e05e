/*
 * Runs raw SQL text against MySQL through MySqlConnector, opening and disposing a new connection
 * per call, using the decrypted "default" connection string.
 */
using MySqlConnector;
using System;
using System.Configuration;
using System.Data;

namespace JalveNor
{
    public class MySQLDirect
    {
        /// <summary>
        /// Decrypts the configured string on every access.
        /// </summary>
        private static string connectionString { get => Utils.Decrypt(ConfigurationManager.ConnectionStrings["default"].ToString()); }

        /// <summary>
        /// Returns the scalar result as an int; a null scalar (no rows) converts to 0.
        /// </summary>
        public static int SelectCount(string query)
        {
            int count = 0;
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            {
                connection.Open();

                using (MySqlCommand command = new MySqlCommand(query, connection))
                {
                    count = Convert.ToInt32(command.ExecuteScalar());
                }
            }
            return count;
        }

        /// <summary>
        /// Reads only the first row; returns null when there is no row or the column is DBNull.
        /// </summary>
        public static object GetColumnValue(string query, string columnName)
        {
            object columnValue = null;
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            {
                connection.Open();

                using (MySqlCommand command = new MySqlCommand(query, connection))
                {
                    using (MySqlDataReader reader = command.ExecuteReader())
                    {
                        if (reader.Read() && reader[columnName] != DBNull.Value)
                        {
                            columnValue = reader[columnName];
                        }
                    }
                }
            }
            return columnValue;
        }

        /// <summary>
        /// Fills a DataTable with the query's result set.
        /// </summary>
        public static DataTable Select(string query)
        {
            DataTable dataTable = new DataTable();

            using (MySqlConnection connection = new MySqlConnection(connectionString))
            {
                connection.Open();

                using (MySqlCommand command = new MySqlCommand(query, connection))
                {
                    using (MySqlDataAdapter adapter = new MySqlDataAdapter(command))
                    {
                        adapter.Fill(dataTable);
                    }
                }
            }

            return dataTable;
        }
    }
}
