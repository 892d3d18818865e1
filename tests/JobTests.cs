/*
 * Integration tests that run the exhibit repository, the database helper and the main form against
 * a live PostgreSQL database. TestAuthors is an xUnit class fixture, built once for JobTests, that
 * inserts creators 9001 and 9002 and removes them, exhibits first, on dispose. Most tests add
 * exhibits with their own ids from 9101 to 9110 under author 9001, so they never collide, and read
 * the results back through GetAllExhibits or the form's controls.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Npgsql;
using Xunit;

namespace MuseumWinForms.Tests
{
    /// <summary>
    /// Adds two authors of the tests' own (one to be given exhibits, one never) and removes them,
    /// with every exhibit of theirs, before and after the tests, so runs repeat.
    /// </summary>
    public class TestAuthors : IDisposable
    {
        /// <summary>
        /// Add gives exhibits to 9001 only, so 9002 always counts zero.
        /// </summary>
        public const int WithExhibits = 9001;
        public const int WithoutExhibits = 9002;

        public TestAuthors()
        {
            // Clean runs first so rows left by an aborted earlier run don't collide with the
            // insert below.
            Clean();
            // One statement adds both authors; Exec binds all four parameters to every statement.
            Exec("INSERT INTO Creator (id_creator, full_name) VALUES (@a, @nameA), (@b, @nameB)");
        }

        public void Dispose() => Clean();

        private static void Clean()
        {
            // Exhibits go before creators because they refer to them through id_creator.
            Exec("DELETE FROM Exhibit WHERE id_creator IN (@a, @b)");
            Exec("DELETE FROM Creator WHERE id_creator IN (@a, @b)");
        }

        private static void Exec(string sql)
        {
            using (var connection = DatabaseHelper.GetConnection())
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                command.Parameters.AddWithValue("@a", WithExhibits);
                command.Parameters.AddWithValue("@b", WithoutExhibits);
                command.Parameters.AddWithValue("@nameA", "Тестовый автор");
                command.Parameters.AddWithValue("@nameB", "Автор без экспонатов");
                command.ExecuteNonQuery();
            }
        }
    }

    public class JobTests : IClassFixture<TestAuthors>
    {
        /// <summary>
        /// Only id and price vary: every exhibit is "Картина", dated 1 March 1885, cost 40, author
        /// 9001, museum 7.
        /// </summary>
        private static void Add(int id, decimal price = 100m) =>
            ExhibitRepository.AddExhibit(id, "Картина", new DateTime(1885, 3, 1), price, 40m, TestAuthors.WithExhibits, 7);

        /// <summary>
        /// Scans the whole list; null once the exhibit is deleted, and throws if two rows share the
        /// id.
        /// </summary>
        private static DataRow? Row(int id) =>
            ExhibitRepository.GetAllExhibits().Rows.Cast<DataRow>().SingleOrDefault(r => Convert.ToInt32(r["ID"]) == id);

        [Fact]
        public void ListsExhibitsUnderTheirAliasesWithTheAuthorsName()
        {
            Add(9101);
            DataTable table = ExhibitRepository.GetAllExhibits();

            // Exactly these seven columns, in this order, with the author's name in place of the
            // author's id.
            Assert.Equal(new[] { "ID", "Тип", "Дата создания", "Цена", "Себестоимость", "Автор", "ID музея" },
                table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal("Тестовый автор", Row(9101)!["Автор"]);
        }

        [Fact]
        public void ListsAuthorsWithIntegerIds()
        {
            DataTable creators = DatabaseHelper.GetAllCreators();

            // The type check matters because the combo box test casts id_creator straight to int.
            Assert.Equal(typeof(int), creators.Columns["id_creator"].DataType);
            DataRow author = creators.Rows.Cast<DataRow>().Single(r => (int)r["id_creator"] == TestAuthors.WithExhibits);
            Assert.Equal("Тестовый автор", author["full_name"]);
        }

        [Fact]
        public void AddStoresEveryFieldAndRejectsADuplicateId()
        {
            Add(9102, 1500.50m);

            DataRow row = Row(9102)!;
            // ItemArray follows the column order above, so 1500.50 is the price, 40 the cost and 7
            // the museum.
            Assert.Equal(new object[] { 9102, "Картина", new DateTime(1885, 3, 1), 1500.50m, 40m, "Тестовый автор", 7 }, row.ItemArray);
            // The second insert with id 9102 must reach the caller as a PostgresException.
            Assert.Throws<PostgresException>(() => Add(9102));
        }

        [Fact]
        public void ChangesThePriceOfOneExhibit()
        {
            Add(9103);
            Add(9104);

            ExhibitRepository.UpdateExhibitPrice(9103, 2750m);

            Assert.Equal(2750m, Row(9103)!["Цена"]);
            // 9104 keeping its price of 100 shows the update touched one row only.
            Assert.Equal(100m, Row(9104)!["Цена"]);
        }

        [Fact]
        public void DeletesOneExhibit()
        {
            Add(9105);
            Add(9106);

            ExhibitRepository.DeleteExhibit(9105);

            Assert.Null(Row(9105));
            Assert.NotNull(Row(9106));
        }

        [Fact]
        public void CountsAnAuthorsExhibitsThroughTheStoredFunction()
        {
            // Counted from before, not zero, since exhibits other tests add under 9001 stay until
            // the fixture is disposed.
            int before = DatabaseHelper.GetExhibitCountByAuthor(TestAuthors.WithExhibits);
            Add(9107);
            Add(9108);

            Assert.Equal(before + 2, DatabaseHelper.GetExhibitCountByAuthor(TestAuthors.WithExhibits));
            Assert.Equal(0, DatabaseHelper.GetExhibitCountByAuthor(TestAuthors.WithoutExhibits));
        }

        [Fact]
        public void StartShowsTheExhibitsAndTheAuthors()
        {
            Add(9109);
            using (var form = new MainForm())
            {
                form.Show();
                // Processes pending messages so the shown form is settled before its controls are
                // read.
                Application.DoEvents();

                DataGridView grid = form.Controls.OfType<DataGridView>().Single();
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => Convert.ToInt32(r.Cells["ID"].Value) == 9109);
                // Expects the form to hold one GroupBox with one ComboBox of DataRowView items.
                ComboBox authors = form.Controls.OfType<GroupBox>().Single().Controls.OfType<ComboBox>().Single();
                Assert.Contains(authors.Items.Cast<DataRowView>(), r => (int)r["id_creator"] == TestAuthors.WithExhibits);
            }
        }

        [Fact]
        public void RefreshShowsAnExhibitAddedAfterStart()
        {
            using (var form = new MainForm())
            {
                form.Show();
                // Added after Show, so 9110 reaches the grid only if clicking "Обновить" reloads
                // the data.
                Add(9110);
                form.Controls.OfType<Button>().Single(b => b.Text == "Обновить").PerformClick();

                DataGridView grid = form.Controls.OfType<DataGridView>().Single();
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => Convert.ToInt32(r.Cells["ID"].Value) == 9110);
            }
        }
    }
}
