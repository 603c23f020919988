/*
 * Shows a parameter file in two grids and writes it back. m_RedLoad reads the lines through
 * CRedFile at m_pPath. List indices 0 to 99 go to the left grid as a value and a comment. Indices
 * 100 to 199 go to the right grid as six space-separated axis values and a comment. m_RedSave
 * rebuilds the lines from the grids in the same order and writes them through a new CRedFile at
 * the same path. SET DEFAULT deletes the file and reloads, and SAVE writes and then closes the
 * form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CxCompress;

namespace EvraZoNet
{
    public partial class CFormParameter : Form
    {
        #region Variable private

        private string m_pPath;

        #endregion

        #region Controls

        private DataGridView dataGridView1;
        private DataGridView dataGridView2;
        private Button buttonDelete;
        private Button buttonSave;
        private TextBox textBoxPath;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column4;
        private System.ComponentModel.Container components;

        #endregion

        #region Inizitialize 

        /// <summary>
        /// m_pPath must be set before m_RedLoad, which opens the file from it, and
        /// InitializeComponent must run first because m_RedLoad fills the controls it creates.
        /// </summary>
        public CFormParameter(string pPath)
        {
            InitializeComponent();

            // Save path
            m_pPath = pPath;

            // Load red
            m_RedLoad(); 
        }

        /// <summary>
        /// Column order fixes the cell indices that load and save use: the left grid has N, VALUE,
        /// COMMENT at 0 to 2, and the right grid has N, X, Y, Z, A, B, C, COMMENT at 0 to 7.
        /// AllowUserToAddRows is off, so Rows holds no blank new row for m_RedSave to write.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.Column10 = new DataGridViewTextBoxColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.dataGridView2 = new DataGridView();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.Column9 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.buttonDelete = new Button();
            this.buttonSave = new Button();
            this.textBoxPath = new TextBox();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.BackgroundColor = SystemColors.Control;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.Column10,
            this.Column1,
            this.Column2});
            this.dataGridView1.Location = new Point(13, 51);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(420, 506);
            this.dataGridView1.TabIndex = 0;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "N";
            this.Column10.Name = "Column10";
            this.Column10.Width = 30;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "VALUE";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "COMMENT";
            this.Column2.Name = "Column2";
            this.Column2.Width = 400;
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.BackgroundColor = SystemColors.Control;
            this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.Column3,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column4});
            this.dataGridView2.Location = new Point(439, 51);
            this.dataGridView2.MultiSelect = false;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.RowTemplate.Height = 24;
            this.dataGridView2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.Size = new Size(659, 506);
            this.dataGridView2.TabIndex = 1;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "N";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 40;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "X";
            this.Column3.Name = "Column3";
            this.Column3.Width = 60;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Y";
            this.Column5.Name = "Column5";
            this.Column5.Width = 60;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Z";
            this.Column6.Name = "Column6";
            this.Column6.Width = 60;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "A";
            this.Column7.Name = "Column7";
            this.Column7.Width = 60;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "B";
            this.Column8.Name = "Column8";
            this.Column8.Width = 60;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "C";
            this.Column9.Name = "Column9";
            this.Column9.Width = 60;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "COMMENT";
            this.Column4.Name = "Column4";
            this.Column4.Width = 400;
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new Point(1104, 51);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new Size(138, 27);
            this.buttonDelete.TabIndex = 2;
            this.buttonDelete.Text = "SET DEFAULT";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new Point(1104, 524);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(138, 33);
            this.buttonSave.TabIndex = 3;
            this.buttonSave.Text = "SAVE";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // textBoxPath
            // 
            this.textBoxPath.Location = new Point(13, 13);
            this.textBoxPath.Name = "textBoxPath";
            this.textBoxPath.ReadOnly = true;
            this.textBoxPath.Size = new Size(1085, 22);
            this.textBoxPath.TabIndex = 4;
            // 
            // CFormParameter
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ActiveCaption;
            this.ClientSize = new Size(1254, 567);
            this.Controls.Add(this.textBoxPath);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.dataGridView1);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(1272, 614);
            this.MinimumSize = new Size(1272, 614);
            this.Name = "CFormParameter";
            this.Text = "Parameters";
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            ((ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Methods Red

        public void m_RedLoad()
        {
            // Create red file
            CRedFile pRedFile = new CRedFile(m_pPath);

            // Show path
            textBoxPath.Text = pRedFile.m_pPath;

            // Read red
            List<string> pCmdLine = new List<string>();

            pRedFile.m_Read(pCmdLine); 

            // Clear the datagrid
            dataGridView1.Rows.Clear();
            // Both grids are emptied first, so a reload after SET DEFAULT replaces the rows
            // instead of appending to them.
            dataGridView2.Rows.Clear(); 

            // Show red in GUI
            for (int i = 0; i < pCmdLine.Count && i < 100; i++)
            {
                // Get one line
                List<string> pToken;

                // Example: the line "5#feed" at index 0 splits into 5 and feed, and the inserted
                // number makes the row 1, 5, feed.
                pToken = new List<string>(pCmdLine[i].Split('#'));

                // Insert the number of line
                pToken.Insert(0, (i + 1).ToString());
                
                // Show red
                dataGridView1.Rows.Add(pToken.ToArray());
            }

            // Show annotation
            for (int i = 100; i < pCmdLine.Count && i < 200; i++)
            {
                // Get one line
                string[] pCmd;

                pCmd = pCmdLine[i].Split('#');

                // Exit
                if (pCmd.Length == 0)
                    continue; 

                // Split cmd
                List<string> pTokenList;

                // The part before # splits on spaces into the axis cells. Example: "10 20 30 0 0
                // 90#home" at index 100 gives 10 through 90, then home, then 101 in front, which
                // is eight values for eight columns.
                pTokenList = new List<string>(pCmd[0].Split(' ')); 

                // Add description
                if (pCmd.Length > 1)
                    pTokenList.Add(pCmd[1]);

                // Insert the number of line
                pTokenList.Insert(0, (i + 1).ToString()); 
                
                // Show annotation
                dataGridView2.Rows.Add(pTokenList.ToArray()); 
            }
        }

        /// <summary>
        /// Writes both grids back in the form m_RedLoad reads: value#comment, then the six axis
        /// values separated by spaces, #comment.
        /// </summary>
        public void m_RedSave()
        {
            List<string> pCmdLine = new List<string>();

            // Cell 0 holds only the shown line number and is not saved. A null cell concatenates
            // as empty text, so the row 1, 5, feed writes "5#feed".
            foreach (DataGridViewRow pRow in dataGridView1.Rows)
                pCmdLine.Add(pRow.Cells[1].Value + "#" + pRow.Cells[2].Value);

            // Right-grid lines follow the left ones. m_RedLoad reads indices 100 to 199 as axis
            // lines, so they return to this grid only when the left grid holds 100 rows.
            foreach (DataGridViewRow pRow in dataGridView2.Rows)
            {
                List<string> pAxes = new List<string>();
                for (int i = 1; i <= 6; i++)
                    pAxes.Add(Convert.ToString(pRow.Cells[i].Value));

                pCmdLine.Add(string.Join(" ", pAxes) + "#" + pRow.Cells[7].Value);
            }

            new CRedFile(m_pPath).m_Write(pCmdLine);
        }

        #endregion

        #region Triggers

        /// <summary>
        /// SET DEFAULT: the file is deleted and created again with the default lines.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // File.Delete does not throw when the file is already missing, so the button can be
            // pressed again.
            System.IO.File.Delete(m_pPath);
            m_RedLoad();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Save red
            m_RedSave();

            // Close GUI
            Close(); 
        }

        #endregion
    }
}
