/*
 * Reads and changes rows of the Exhibit table for the main form. One query returns the whole list
 * joined to creator names, and three commands insert a row, change its copy price, or delete it by
 * id. Every method opens its own connection, runs one statement with named parameters, and
 * disposes the connection on leaving the using block, so no state is kept between calls. Database
 * errors are not caught here and reach the form's handlers.
 */
using System;
using System.Data;
using Npgsql;

namespace MuseumWinForms
{
    public static class ExhibitRepository
    {
        /// <summary>
        /// These are the same connection settings as in DatabaseHelper, kept as a separate copy, so
        /// changing one does not change the other.
        /// </summary>
        private static string connectionString = "Server=localhost;Port=5432;Database=dbwork;UserId=museum_user;Password=museum_pass;";

        // READ: Получить все экспонаты
        public static DataTable GetAllExhibits()
        {
            using (var connection = new NpgsqlConnection(connectionString))
            {
                connection.Open();
                
                // The quoted aliases become the grid's column headers. MainForm reads the id back
                // through Cells["ID"], so that alias must stay as it is. The LEFT JOIN keeps
                // exhibits that have no matching creator and leaves their author cell empty.
                string query = @"SELECT e.id_exhibit AS ""ID"", 
                                      e.type AS ""Тип"", 
                                      e.creation_date AS ""Дата создания"",
                                      e.copy_price AS ""Цена"",
                                      e.creation_cost AS ""Себестоимость"",
                                      c.full_name AS ""Автор"",
                                      e.id_museum AS ""ID музея""
                               FROM Exhibit e
                               LEFT JOIN Creator c ON e.id_creator = c.id_creator
                               ORDER BY e.id_exhibit";
                
                using (var command = new NpgsqlCommand(query, connection))
                using (var adapter = new NpgsqlDataAdapter(command))
                {
                    var table = new DataTable();
                    adapter.Fill(table);
                    return table;
                }
            }
        }

        // CREATE: Добавить экспонат
        public static void AddExhibit(int id, string type, DateTime date, decimal price, 
                                      decimal cost, int creatorId, int museumId)
        {
            using (var connection = new NpgsqlConnection(connectionString))
            {
                connection.Open();
                
                // The caller supplies the id_exhibit value, so the form's ID field decides it;
                // nothing here generates it.
                string query = @"INSERT INTO Exhibit (id_exhibit, type, creation_date, copy_price, creation_cost, id_creator, id_museum) 
                               VALUES (@id, @type, @date, @price, @cost, @creatorId, @museumId)";
                
                using (var command = new NpgsqlCommand(query, connection))
                {
                    // Parameters are matched by name, so these calls need not follow the column
                    // order in the INSERT.
                    command.Parameters.AddWithValue("@id", id);
                    command.Parameters.AddWithValue("@type", type);
                    command.Parameters.AddWithValue("@date", date);
                    command.Parameters.AddWithValue("@price", price);
                    command.Parameters.AddWithValue("@cost", cost);
                    command.Parameters.AddWithValue("@creatorId", creatorId);
                    command.Parameters.AddWithValue("@museumId", museumId);
                    command.ExecuteNonQuery();
                }
            }
        }

        // UPDATE: Изменить цену экспоната
        public static void UpdateExhibitPrice(int exhibitId, decimal newPrice)
        {
            using (var connection = new NpgsqlConnection(connectionString))
            {
                connection.Open();
                
                string query = "UPDATE Exhibit SET copy_price = @price WHERE id_exhibit = @id";
                
                using (var command = new NpgsqlCommand(query, connection))
                {
                    command.Parameters.AddWithValue("@price", newPrice);
                    command.Parameters.AddWithValue("@id", exhibitId);
                    // The affected-row count is ignored, so an id with no row changes nothing and
                    // raises no error.
                    command.ExecuteNonQuery();
                }
            }
        }

        // DELETE: Удалить экспонат
        public static void DeleteExhibit(int exhibitId)
        {
            using (var connection = new NpgsqlConnection(connectionString))
            {
                connection.Open();
                
                string query = "DELETE FROM Exhibit WHERE id_exhibit = @id";
                
                using (var command = new NpgsqlCommand(query, connection))
                {
                    command.Parameters.AddWithValue("@id", exhibitId);
                    // As with the update, deleting an id that is not present affects zero rows
                    // without an exception.
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
