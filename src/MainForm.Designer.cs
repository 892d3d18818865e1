using System.Drawing;
using System.Windows.Forms;

namespace MuseumWinForms
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null!;
        private DataGridView dgvExhibits = null!;
        private Button btnRefresh = null!;
        private Button btnAdd = null!;
        private Button btnUpdate = null!;
        private Button btnDelete = null!;
        private Button btnTestProcedure = null!;
        private GroupBox gbInput = null!;
        private TextBox txtId = null!;
        private TextBox txtType = null!;
        private DateTimePicker dtpDate = null!;
        private TextBox txtPrice = null!;
        private TextBox txtCost = null!;
        private ComboBox cmbCreator = null!;
        private TextBox txtMuseumId = null!;
        private Label lblId = null!;
        private Label lblType = null!;
        private Label lblDate = null!;
        private Label lblPrice = null!;
        private Label lblCost = null!;
        private Label lblCreator = null!;
        private Label lblMuseumId = null!;
        private Label lblResult = null!;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgvExhibits = new DataGridView();
            this.btnRefresh = new Button();
            this.btnAdd = new Button();
            this.btnUpdate = new Button();
            this.btnDelete = new Button();
            this.btnTestProcedure = new Button();
            this.gbInput = new GroupBox();
            this.txtId = new TextBox();
            this.txtType = new TextBox();
            this.dtpDate = new DateTimePicker();
            this.txtPrice = new TextBox();
            this.txtCost = new TextBox();
            this.cmbCreator = new ComboBox();
            this.txtMuseumId = new TextBox();
            this.lblId = new Label();
            this.lblType = new Label();
            this.lblDate = new Label();
            this.lblPrice = new Label();
            this.lblCost = new Label();
            this.lblCreator = new Label();
            this.lblMuseumId = new Label();
            this.lblResult = new Label();
            
            ((System.ComponentModel.ISupportInitialize)(this.dgvExhibits)).BeginInit();
            this.gbInput.SuspendLayout();
            this.SuspendLayout();
            
            // dgvExhibits
            this.dgvExhibits.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            this.dgvExhibits.AllowUserToAddRows = false;
            this.dgvExhibits.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvExhibits.Location = new Point(12, 12);
            this.dgvExhibits.Size = new Size(860, 300);
            this.dgvExhibits.TabIndex = 0;
            this.dgvExhibits.SelectionChanged += dgvExhibits_SelectionChanged;
            
            // btnRefresh
            this.btnRefresh.Location = new Point(12, 320);
            this.btnRefresh.Size = new Size(100, 35);
            this.btnRefresh.Text = "Обновить";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += btnRefresh_Click;
            
            // btnAdd
            this.btnAdd.Location = new Point(118, 320);
            this.btnAdd.Size = new Size(100, 35);
            this.btnAdd.Text = "Добавить";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += btnAdd_Click;
            
            // btnUpdate
            this.btnUpdate.Location = new Point(224, 320);
            this.btnUpdate.Size = new Size(100, 35);
            this.btnUpdate.Text = "Изменить цену";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += btnUpdate_Click;
            
            // btnDelete
            this.btnDelete.Location = new Point(330, 320);
            this.btnDelete.Size = new Size(100, 35);
            this.btnDelete.Text = "Удалить";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += btnDelete_Click;
            
            // btnTestProcedure
            this.btnTestProcedure.Location = new Point(436, 320);
            this.btnTestProcedure.Size = new Size(150, 35);
            this.btnTestProcedure.Text = "Тест процедуры";
            this.btnTestProcedure.UseVisualStyleBackColor = true;
            this.btnTestProcedure.Click += btnTestProcedure_Click;
            
            // gbInput
            this.gbInput.Controls.Add(this.txtId);
            this.gbInput.Controls.Add(this.txtType);
            this.gbInput.Controls.Add(this.dtpDate);
            this.gbInput.Controls.Add(this.txtPrice);
            this.gbInput.Controls.Add(this.txtCost);
            this.gbInput.Controls.Add(this.cmbCreator);
            this.gbInput.Controls.Add(this.txtMuseumId);
            this.gbInput.Controls.Add(this.lblId);
            this.gbInput.Controls.Add(this.lblType);
            this.gbInput.Controls.Add(this.lblDate);
            this.gbInput.Controls.Add(this.lblPrice);
            this.gbInput.Controls.Add(this.lblCost);
            this.gbInput.Controls.Add(this.lblCreator);
            this.gbInput.Controls.Add(this.lblMuseumId);
            this.gbInput.Location = new Point(12, 370);
            this.gbInput.Size = new Size(860, 150);
            this.gbInput.TabIndex = 1;
            this.gbInput.TabStop = false;
            this.gbInput.Text = "Данные для добавления";
            
            // txtId
            this.txtId.Location = new Point(100, 25);
            this.txtId.Size = new Size(120, 22);
            
            // txtType
            this.txtType.Location = new Point(100, 55);
            this.txtType.Size = new Size(120, 22);
            
            // dtpDate
            this.dtpDate.Location = new Point(100, 85);
            this.dtpDate.Size = new Size(120, 22);
            
            // txtPrice
            this.txtPrice.Location = new Point(320, 25);
            this.txtPrice.Size = new Size(120, 22);
            
            // txtCost
            this.txtCost.Location = new Point(320, 55);
            this.txtCost.Size = new Size(120, 22);
            
            // cmbCreator
            this.cmbCreator.Location = new Point(320, 85);
            this.cmbCreator.Size = new Size(120, 24);
            
            // txtMuseumId
            this.txtMuseumId.Location = new Point(560, 25);
            this.txtMuseumId.Size = new Size(120, 22);
            
            // lblId
            this.lblId.Location = new Point(20, 28);
            this.lblId.Text = "ID:";
            
            // lblType
            this.lblType.Location = new Point(20, 58);
            this.lblType.Text = "Тип:";
            
            // lblDate
            this.lblDate.Location = new Point(20, 88);
            this.lblDate.Text = "Дата:";
            
            // lblPrice
            this.lblPrice.Location = new Point(240, 28);
            this.lblPrice.Text = "Цена:";
            
            // lblCost
            this.lblCost.Location = new Point(240, 58);
            this.lblCost.Text = "Себестоимость:";
            
            // lblCreator
            this.lblCreator.Location = new Point(240, 88);
            this.lblCreator.Text = "Автор:";
            
            // lblMuseumId
            this.lblMuseumId.Location = new Point(480, 28);
            this.lblMuseumId.Text = "ID музея:";
            
            // lblResult
            this.lblResult.Location = new Point(600, 320);
            this.lblResult.Size = new Size(250, 35);
            this.lblResult.Text = "";
            
            // MainForm
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(884, 541);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.gbInput);
            this.Controls.Add(this.btnTestProcedure);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.dgvExhibits);
            this.Text = "Музей изобразительных искусств - Учет экспонатов";
            
            ((System.ComponentModel.ISupportInitialize)(this.dgvExhibits)).EndInit();
            this.gbInput.ResumeLayout(false);
            this.gbInput.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
