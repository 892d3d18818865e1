/*
 * Drives the exhibit window. On construction it fills the grid from ExhibitRepository and the
 * author combo from DatabaseHelper. Each button handler then reads the inputs or the selected grid
 * row, calls one repository or helper method, and reloads the grid so it shows the database state.
 * Every handler catches its own exceptions and reports them in a message box, so a failed query or
 * bad input leaves the form open, and lblResult holds the last success message.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace MuseumWinForms
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            // The controls must exist before the loaders bind data to them. Each loader catches
            // its own errors, so the window still opens when the database is unreachable.
            InitializeComponent();
            LoadData();
            LoadCreators();
        }

        private void LoadData()
        {
            try
            {
                DataTable dt = ExhibitRepository.GetAllExhibits();
                dgvExhibits.DataSource = dt;
                // Sizes every column to fit both its header and its cell contents.
                dgvExhibits.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка загрузки: " + ex.Message);
            }
        }

        private void LoadCreators()
        {
            try
            {
                DataTable creators = DatabaseHelper.GetAllCreators();
                // DisplayMember and ValueMember are set before DataSource so the combo binds with
                // them at once, and SelectedValue then yields id_creator rather than the row
                // object.
                cmbCreator.DisplayMember = "full_name";
                cmbCreator.ValueMember = "id_creator";
                cmbCreator.DataSource = creators;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка загрузки авторов: " + ex.Message);
            }
        }

        private void btnRefresh_Click(object? sender, EventArgs e)
        {
            LoadData();
            lblResult.Text = "Данные обновлены";
        }

        private void btnAdd_Click(object? sender, EventArgs e)
        {
            try
            {
                // All parsing happens before AddExhibit, so a FormatException on an empty or
                // non-numeric field stops the handler before anything is inserted. decimal.Parse
                // uses the current culture: under ru-RU "12,50" parses and "12.50" throws.
                int id = int.Parse(txtId.Text);
                string type = txtType.Text;
                DateTime date = dtpDate.Value;
                decimal price = decimal.Parse(txtPrice.Text);
                decimal cost = decimal.Parse(txtCost.Text);
                // The unboxing cast expects id_creator as Int32. With no creators loaded,
                // SelectedValue is null and the cast throws, which the catch reports.
                int creatorId = (int)cmbCreator.SelectedValue!;
                int museumId = int.Parse(txtMuseumId.Text);

                ExhibitRepository.AddExhibit(id, type, date, price, cost, creatorId, museumId);
                LoadData();
                // Inputs are cleared only after a successful insert, so a failed attempt keeps the
                // entered values for correction.
                ClearInputs();
                lblResult.Text = "Экспонат добавлен!";
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка добавления: " + ex.Message);
            }
        }

        private void btnUpdate_Click(object? sender, EventArgs e)
        {
            if (dgvExhibits.CurrentRow == null)
            {
                MessageBox.Show("Выберите экспонат для изменения");
                return;
            }

            try
            {
                int exhibitId = Convert.ToInt32(dgvExhibits.CurrentRow.Cells["ID"].Value);
                string? newPriceStr = InputBox.Show("Введите новую цену:", "Изменение цены");
                
                // An empty string means the dialog was cancelled. Both that and an unparsable
                // price end the handler with no message and no database call.
                if (!string.IsNullOrEmpty(newPriceStr) && decimal.TryParse(newPriceStr, out decimal newPrice))
                {
                    ExhibitRepository.UpdateExhibitPrice(exhibitId, newPrice);
                    LoadData();
                    lblResult.Text = "Цена обновлена!";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка изменения: " + ex.Message);
            }
        }

        private void btnDelete_Click(object? sender, EventArgs e)
        {
            if (dgvExhibits.CurrentRow == null)
            {
                MessageBox.Show("Выберите экспонат для удаления");
                return;
            }

            // The row id is read only after confirmation.
            DialogResult result = MessageBox.Show("Удалить выбранный экспонат?", "Подтверждение", 
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            
            if (result == DialogResult.Yes)
            {
                try
                {
                    int exhibitId = Convert.ToInt32(dgvExhibits.CurrentRow.Cells["ID"].Value);
                    ExhibitRepository.DeleteExhibit(exhibitId);
                    LoadData();
                    lblResult.Text = "Экспонат удален!";
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Ошибка удаления: " + ex.Message);
                }
            }
        }

        private void btnTestProcedure_Click(object? sender, EventArgs e)
        {
            try
            {
                // The same cancel rule applies as in the price dialog, and the prompt starts with
                // 1 filled in.
                string? authorIdStr = InputBox.Show("Введите ID автора:", "Тест хранимой процедуры", "1");
                if (!string.IsNullOrEmpty(authorIdStr) && int.TryParse(authorIdStr, out int authorId))
                {
                    int count = DatabaseHelper.GetExhibitCountByAuthor(authorId);
                    lblResult.Text = $"Автор с ID {authorId} создал {count} экспонатов";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка: " + ex.Message);
            }
        }

        private void ClearInputs()
        {
            txtId.Text = "";
            txtType.Text = "";
            txtPrice.Text = "";
            txtCost.Text = "";
            txtMuseumId.Text = "";
            dtpDate.Value = DateTime.Now;
            // Setting SelectedIndex to 0 on an empty combo throws ArgumentOutOfRangeException, so
            // the count is checked first.
            if (cmbCreator.Items.Count > 0)
                cmbCreator.SelectedIndex = 0;
        }

        private void dgvExhibits_SelectionChanged(object? sender, EventArgs e)
        {
        }
    }
}
