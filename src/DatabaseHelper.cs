/*
 * Provides the form's database access outside exhibit editing: it creates unopened PostgreSQL
 * connections, calls a server-side function that counts an author's exhibits, and loads the
 * creator list for the author drop-down. Each query method opens its own connection and disposes
 * it before returning.
 */
using System;
using System.Data;
using Npgsql;

namespace MuseumWinForms
{
    public static class DatabaseHelper
    {
        private static string connectionString = "Server=localhost;Port=5432;Database=dbwork;UserId=museum_user;Password=museum_pass;";
        
        public static NpgsqlConnection GetConnection()
        {
            // Returns a new, unopened connection on every call, and the caller opens and disposes
            // it, as both methods below do with using.
            return new NpgsqlConnection(connectionString);
        }
        
        // Вызов хранимой процедуры get_exhibit_count_by_author
        public static int GetExhibitCountByAuthor(int authorId)
        {
            using (var connection = GetConnection())
            {
                connection.Open();
                string query = "SELECT get_exhibit_count_by_author(@author_id)";
                using (var command = new NpgsqlCommand(query, connection))
                {
                    command.Parameters.AddWithValue("@author_id", authorId);
                    // The function's single result comes back as one object, which Convert.ToInt32
                    // turns into the count shown on the form.
                    object result = command.ExecuteScalar();
                    return Convert.ToInt32(result);
                }
            }
        }
        
        // Получить список авторов для выпадающего меню
        public static DataTable GetAllCreators()
        {
            using (var connection = GetConnection())
            {
                connection.Open();
                // MainForm binds its combo box to these two column names, so renaming either one
                // breaks author selection.
                string query = "SELECT id_creator, full_name FROM Creator ORDER BY id_creator";
                using (var command = new NpgsqlCommand(query, connection))
                using (var adapter = new NpgsqlDataAdapter(command))
                {
                    var table = new DataTable();
                    adapter.Fill(table);
                    return table;
                }
            }
        }
    }
}
