/*
 * A dialog that picks a start-of-file (.sof) and an end-of-file (.eof) text fragment from a
 * machine folder and copies them next to a post file. The constructor builds the controls, stores
 * both paths and calls m_Load, which scans the folder and fills two list boxes, each starting with
 * a NONE item. Each list's selection handler shows the chosen file and moves the other list to the
 * file with the same base name, so a pair stays together. Save copies the chosen fragments and the
 * machine's .red and .par files to the post path with its extension swapped, then closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CxCompress;
using EvraZoNet;

namespace EvraZoNet
{
    public class CFormNcHeader : Form
    {
        /// <summary>
        /// Destination path; only its extension is replaced for each copied file, e.g.
        /// C:\jobs\part.nc gives C:\jobs\part.sof.
        /// </summary>
        string m_pPathPost = null;
        string m_pPathMachine = null;

        /// <summary>
        /// Full paths of the .sof files; entry k is list box item k+1, because item 0 is NONE.
        /// </summary>
        List<string> m_pListSof = null;
        List<string> m_pListEof = null;
        
        private ListBox listBoxSof;
        private ListBox listBoxEof;
        private RichTextBox richTextBoxSof;
        private RichTextBox richTextBoxEof;
        private Button buttonSave;
        private Button buttonCancel;
        private Label labelMachine;
        private Container components;

        /// <summary>
        /// The paths are stored after the controls exist and before m_Load, which fills those
        /// controls and reads m_pPathMachine.
        /// </summary>
        public CFormNcHeader(string pPathMachine, string pPathPost)
        {
            InitializeComponent();
            m_pPathPost = pPathPost;
            m_pPathMachine = pPathMachine;
            m_Load();
        }

        /// <summary>
        /// Returns without doing anything when components is null.
        /// </summary>
        private void DisposeComponents()
        {
            Container container = components;
            if (container == null)
            {
                return;
            }
            container.Dispose();
        }

        /// <summary>
        /// Minimum and maximum size are equal and MaximizeBox is off, so the form keeps a fixed
        /// size.
        /// </summary>
        private void InitializeComponent()
        {
            listBoxSof = new ListBox();
            listBoxEof = new ListBox();
            richTextBoxSof = new RichTextBox();
            richTextBoxEof = new RichTextBox();
            buttonSave = new Button();
            buttonCancel = new Button();
            labelMachine = new Label();
            SuspendLayout();

            
            listBoxSof.FormattingEnabled = true;
            listBoxSof.ItemHeight = 16;
            listBoxSof.Location = new Point(16, 47);
            listBoxSof.Name = "listBoxSof";
            listBoxSof.Size = new Size(379, 164);
            listBoxSof.TabIndex = 2;
            listBoxSof.SelectedIndexChanged += new EventHandler(listBoxSof_SelectedIndexChanged);

            
            listBoxEof.FormattingEnabled = true;
            listBoxEof.ItemHeight = 16;
            listBoxEof.Location = new Point(401, 47);
            listBoxEof.Name = "listBoxEof";
            listBoxEof.Size = new Size(379, 164);
            listBoxEof.TabIndex = 3;
            listBoxEof.SelectedIndexChanged += new EventHandler(listBoxEof_SelectedIndexChanged);

            
            richTextBoxSof.Location = new Point(16, 217);
            richTextBoxSof.Name = "richTextBoxSof";
            richTextBoxSof.ReadOnly = true;
            richTextBoxSof.Size = new Size(379, 325);
            richTextBoxSof.TabIndex = 4;
            richTextBoxSof.Text = "";

           
            richTextBoxEof.Location = new Point(402, 217);
            richTextBoxEof.Name = "richTextBoxEof";
            richTextBoxEof.Size = new Size(378, 325);
            richTextBoxEof.TabIndex = 5;
            richTextBoxEof.Text = "";

            
            buttonSave.Location = new Point(787, 519);
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new Size(109, 28);
            buttonSave.TabIndex = 6;
            buttonSave.Text = "SAVE";
            buttonSave.UseVisualStyleBackColor = true;
            buttonSave.Click += new EventHandler(buttonSave_Click);

            
            buttonCancel.Location = new Point(787, 490);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(109, 28);
            buttonCancel.TabIndex = 7;
            buttonCancel.Text = "CANCEL";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);

            
            labelMachine.AutoSize = true;
            labelMachine.Location = new Point(16, 13);
            labelMachine.Name = "labelMachine";
            labelMachine.Size = new Size(48, 17);
            labelMachine.TabIndex = 8;
            labelMachine.Text = "NONE";

            
            AutoScaleDimensions = new SizeF(8f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ActiveCaption;
            ClientSize = new Size(905, 554);
            Controls.Add(labelMachine);
            Controls.Add(buttonCancel);
            Controls.Add(buttonSave);
            Controls.Add(richTextBoxEof);
            Controls.Add(richTextBoxSof);
            Controls.Add(listBoxEof);
            Controls.Add(listBoxSof);
            MaximizeBox = false;
            MaximumSize = new Size(923, 601);
            MinimumSize = new Size(923, 601);
            Name = "CFormNcHeader";
            Text = "Nc Header";
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Rebuilds both lists from scratch, so a second call brings them back in line with the
        /// folder. The extension is compared in upper case, so .sof and .SOF both match; files with
        /// any other extension are skipped. The shown code always returns true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool m_Load()
        {
            listBoxSof.Items.Clear();
            listBoxEof.Items.Clear();
            labelMachine.Text = m_pPathMachine;
            m_pListSof = new List<string>();
            m_pListEof = new List<string>();
            // Os ficheiros .sof e .eof estão na pasta da máquina
            string[] pFiles = Directory.GetFiles(m_pPathMachine);
            int i = 0;
            // This guard stops the do-while from reading pFiles[0] when the folder is empty.
            if (0 < pFiles.Length)
            {
                do
                {
                    string pFile = pFiles[i];
                    string extension = Path.GetExtension(pFile);
                    if (extension.ToUpper() == ".EOF")
                    {
                        m_pListEof.Add(pFile);
                    }
                    if (extension.ToUpper() == ".SOF")
                    {
                        m_pListSof.Add(pFile);
                    }
                    i++;
                }
                while (i < pFiles.Length);
            }
           
            listBoxSof.BackColor = Color.Orange;
            listBoxSof.ForeColor = Color.Black;
            listBoxSof.Items.Add("NONE");
            foreach (var pFile in m_pListSof)
            {
                listBoxSof.Items.Add(Path.GetFileNameWithoutExtension(pFile));
            }
            // Selecting NONE first means no preview is shown and Save copies nothing until the
            // user picks a file.
            listBoxSof.SelectedIndex = 0;

          
            listBoxEof.BackColor = Color.Orange;
            listBoxEof.ForeColor = Color.Black;
            listBoxEof.Items.Add("NONE");
            foreach (var pFile in m_pListEof)
            {
                listBoxEof.Items.Add(Path.GetFileNameWithoutExtension(pFile));
            }
            listBoxEof.SelectedIndex = 0;
            return true;
        }

        /// <summary>
        /// Item 0 (NONE) leaves both previews empty. Any other item n reads m_pListSof[n-1], e.g.
        /// item 2 reads the second .sof found. The .eof list is then moved to the .eof with the
        /// same base name, compared case-insensitively. Setting listBoxEof.SelectedIndex runs the
        /// other handler, which clears both previews, so the text is read again afterwards.
        /// </summary>
        private void listBoxSof_SelectedIndexChanged(object sender, EventArgs e)
        {
            richTextBoxSof.Text = null;
            richTextBoxEof.Text = null;
            int selectedIndex = listBoxSof.SelectedIndex;
            if (selectedIndex != 0)
            {
                string pPathSof = m_pListSof[selectedIndex - 1];
                richTextBoxSof.Text = File.ReadAllText(pPathSof);
                string pName = Path.GetFileNameWithoutExtension(pPathSof);
                for (int i = 0; i < m_pListEof.Count; i++)
                {
                    string pPathEof = m_pListEof[i];
                    if (Path.GetFileNameWithoutExtension(pPathEof).ToUpper() == pName.ToUpper())
                    {
                        listBoxEof.SelectedIndex = i + 1;
                        richTextBoxEof.Text = File.ReadAllText(pPathEof);
                        return;
                    }
                }
                // When no .eof has the same name (compared case-insensitively), the other list
                // goes back to NONE instead of keeping a header that does not match; its handler
                // clears the previews, so this text is loaded again.
                listBoxEof.SelectedIndex = 0;
                richTextBoxSof.Text = File.ReadAllText(pPathSof);
            }
        }

        /// <summary>
        /// Mirror of the .sof handler: it shows the chosen .eof and moves the .sof list to the
        /// matching base name, or to NONE when there is none.
        /// </summary>
        private void listBoxEof_SelectedIndexChanged(object sender, EventArgs e)
        {
            richTextBoxEof.Text = null;
            richTextBoxSof.Text = null;
            int selectedIndex = listBoxEof.SelectedIndex;
            if (selectedIndex != 0)
            {
                string pPathEof = m_pListEof[selectedIndex - 1];
                richTextBoxEof.Text = File.ReadAllText(pPathEof);
                string pName = Path.GetFileNameWithoutExtension(pPathEof);
                for (int i = 0; i < m_pListSof.Count; i++)
                {
                    string pPathSof = m_pListSof[i];
                    if (pName.ToUpper() == Path.GetFileNameWithoutExtension(pPathSof).ToUpper())
                    {
                        listBoxSof.SelectedIndex = i + 1;
                        richTextBoxSof.Text = File.ReadAllText(pPathSof);
                        return;
                    }
                }
                // Returning to NONE clears both previews through the .sof handler, so the .eof
                // text is read again on the next line.
                listBoxSof.SelectedIndex = 0;
                richTextBoxEof.Text = File.ReadAllText(pPathEof);
            }
        }

        /// <summary>
        /// Copies overwrite any file already at the destination. A .sof copy failure is shown in a
        /// message box, and saving goes on with the remaining files.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Every file is saved beside the post, so with no post there is nowhere to save.
            if (m_pPathPost.Length == 0)
            {
                MessageBox.Show("No post file is selected.", "Dorvabex");
                return;
            }
            int pSofIndex = listBoxSof.SelectedIndex;
            if (pSofIndex > 0)
            {
                string pSourceSof = m_pListSof[pSofIndex - 1];
                string pPathSof = Path.ChangeExtension(m_pPathPost, ".sof");
                try
                {
                    if (File.Exists(pSourceSof))
                    {
                        File.Copy(pSourceSof, pPathSof, true);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "\n" + pPathSof, "Dorvabex");
                }
            }
            int pEofIndex = listBoxEof.SelectedIndex;
            if (pEofIndex > 0)
            {
                string pSourceEof = m_pListEof[pEofIndex - 1];
                string pPathEof = Path.ChangeExtension(m_pPathPost, ".eof");
                if (File.Exists(pSourceEof))
                {
                    File.Copy(pSourceEof, pPathEof, true);
                }
            }
            // If either side is NONE, both the .sof and the .eof beside the post are removed,
            // including one just copied. As a result, the post ends up with a complete pair of
            // headers or with no headers at all.
            if (pSofIndex == 0 || pEofIndex == 0)
            {
                File.Delete(Path.ChangeExtension(m_pPathPost, ".sof"));
                File.Delete(Path.ChangeExtension(m_pPathPost, ".eof"));
            }
            // copiar nomedamaquina.red
            string pMachineName = Path.GetFileNameWithoutExtension(m_pPathMachine);
            string pPathRed = Path.ChangeExtension(m_pPathPost, ".red");
            // The machine name is the last segment of the folder path, e.g. folder C:\m\Mill5
            // gives C:\m\Mill5\Mill5.red. A missing .red or .par is skipped without a message.
            string pSourceRed = m_pPathMachine + "\\" + pMachineName + ".red";
            if (File.Exists(pSourceRed))
            {
                File.Copy(pSourceRed, pPathRed, true);
            }
            // copiar nomedamaquina.par
            string pPathPar = Path.ChangeExtension(m_pPathPost, ".par");
            string pSourcePar = m_pPathMachine + "\\" + pMachineName + ".par";
            if (File.Exists(pSourcePar))
            {
                File.Copy(pSourcePar, pPathPar, true);
            }
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The finally block makes sure the base form is disposed even if disposing the components
        /// throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
