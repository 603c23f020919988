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
        string m_pPathPost = null;
        string m_pPathMachine = null;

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

        public CFormNcHeader(string pPathMachine, string pPathPost)
        {
            InitializeComponent();
            m_pPathPost = pPathPost;
            m_pPathMachine = pPathMachine;
            m_Load();
        }

        private void DisposeComponents()
        {
            Container container = components;
            if (container == null)
            {
                return;
            }
            container.Dispose();
        }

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

        [return: MarshalAs(UnmanagedType.U1)]
        public bool m_Load()
        {
            listBoxSof.Items.Clear();
            listBoxEof.Items.Clear();
            labelMachine.Text = m_pPathMachine;
            m_pListSof = new List<string>();
            m_pListEof = new List<string>();
            // Os ficheiros .sof e .eof estão na pasta da máquina
            string[] directories = Directory.GetFiles(m_pPathMachine);
            int num = 0;
            // GetFiles lists only the top level of the machine folder; an empty folder leaves both
            // lists with just NONE.
            if (0 < directories.Length)
            {
                do
                {
                    string text = directories[num];
                    string extension = Path.GetExtension(text);
                    // The extension check ignores case, so ".Sof" and ".SOF" both count; any other
                    // file in the folder is skipped.
                    if (extension.ToUpper() == ".EOF")
                    {
                        m_pListEof.Add(text);
                    }
                    if (extension.ToUpper() == ".SOF")
                    {
                        m_pListSof.Add(text);
                    }
                    num++;
                }
                while (num < directories.Length);
            }
           
            listBoxSof.BackColor = Color.Orange;
            listBoxSof.ForeColor = Color.Black;
            listBoxSof.Items.Add("NONE");
            foreach (var text in m_pListSof)
            {
                listBoxSof.Items.Add(Path.GetFileNameWithoutExtension(text));
            }
            // Selecting index 0 raises SelectedIndexChanged, which clears the previews without
            // reading any file.
            listBoxSof.SelectedIndex = 0;

          
            listBoxEof.BackColor = Color.Orange;
            listBoxEof.ForeColor = Color.Black;
            listBoxEof.Items.Add("NONE");
            foreach (var text2 in m_pListEof)
            {
                listBoxEof.Items.Add(Path.GetFileNameWithoutExtension(text2));
            }
            listBoxEof.SelectedIndex = 0;
            return true;
        }

        private void listBoxSof_SelectedIndexChanged(object sender, EventArgs e)
        {
            richTextBoxSof.Text = null;
            richTextBoxEof.Text = null;
            int selectedIndex = listBoxSof.SelectedIndex;
            // Choosing NONE leaves both previews empty and keeps the other list as it is.
            if (selectedIndex != 0)
            {
                // Index 0 is the NONE entry, so list item i maps to m_pListSof[i - 1]; item 3
                // reads m_pListSof[2].
                string text = m_pListSof[selectedIndex - 1];
                richTextBoxSof.Text = File.ReadAllText(text);
                string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(text);
                for (int num = 0; num < m_pListEof.Count; num++)
                {
                    string text2 = m_pListEof[num];
                    if (Path.GetFileNameWithoutExtension(text2).ToUpper() == fileNameWithoutExtension.ToUpper())
                    {
                        // Setting SelectedIndex here raises listBoxEof_SelectedIndexChanged, which
                        // clears both previews and looks for the matching .sof again; the text is
                        // reloaded after that call returns.
                        listBoxEof.SelectedIndex = num + 1;
                        richTextBoxEof.Text = File.ReadAllText(text2);
                        return;
                    }
                }
                // When no .eof has the same name (compared case-insensitively), the other list
                // goes back to NONE instead of keeping a header that does not match; its handler
                // clears the previews, so this text is loaded again.
                listBoxEof.SelectedIndex = 0;
                richTextBoxSof.Text = File.ReadAllText(text);
            }
        }

        private void listBoxEof_SelectedIndexChanged(object sender, EventArgs e)
        {
            richTextBoxEof.Text = null;
            richTextBoxSof.Text = null;
            int selectedIndex = listBoxEof.SelectedIndex;
            if (selectedIndex != 0)
            {
                string text = m_pListEof[selectedIndex - 1];
                richTextBoxEof.Text = File.ReadAllText(text);
                string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(text);
                for (int num = 0; num < m_pListSof.Count; num++)
                {
                    string text2 = m_pListSof[num];
                    string fileNameWithoutExtension2 = Path.GetFileNameWithoutExtension(text2);
                    if (fileNameWithoutExtension.ToUpper() == fileNameWithoutExtension2.ToUpper())
                    {
                        // This raises listBoxSof_SelectedIndexChanged, which selects this .eof
                        // again by name, so the preview text is set only after that.
                        listBoxSof.SelectedIndex = num + 1;
                        richTextBoxSof.Text = File.ReadAllText(text2);
                        return;
                    }
                }
                listBoxSof.SelectedIndex = 0;
                richTextBoxEof.Text = File.ReadAllText(text);
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Every file is saved beside the post, so with no post there is nowhere to save.
            if (m_pPathPost.Length == 0)
            {
                MessageBox.Show("No post file is selected.", "Dorvabex");
                return;
            }
            int selectedIndex = listBoxSof.SelectedIndex;
            if (selectedIndex > 0)
            {
                string sourceFileName = m_pListSof[selectedIndex - 1];
                // The header takes the post file's path with its extension replaced, e.g.
                // out\job.pst becomes out\job.sof.
                string text = Path.ChangeExtension(m_pPathPost, ".sof");
                // Only the .sof copy is wrapped; a failure shows the error and the target path,
                // and the save still goes on with the other files.
                try
                {
                    if (File.Exists(sourceFileName))
                    {
                        File.Copy(sourceFileName, text, true);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "\n" + text, "Dorvabex");
                }
            }
            int selectedIndex2 = listBoxEof.SelectedIndex;
            if (selectedIndex2 > 0)
            {
                string sourceFileName2 = m_pListEof[selectedIndex2 - 1];
                string text2 = Path.ChangeExtension(m_pPathPost, ".eof");
                // A failed .eof copy is not caught here, so the exception stops the save before
                // the .red and .par files are copied and the form stays open.
                if (File.Exists(sourceFileName2))
                {
                    File.Copy(sourceFileName2, text2, true);
                }
            }
            // If either list is left at NONE, both .sof and .eof beside the post file are deleted,
            // including one copied just above, so a header pair is kept only when both sides are
            // chosen.
            if (selectedIndex == 0 || selectedIndex2 == 0)
            {
                File.Delete(Path.ChangeExtension(m_pPathPost, ".sof"));
                File.Delete(Path.ChangeExtension(m_pPathPost, ".eof"));
            }
            // copiar nomedamaquina.red
            string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(m_pPathMachine);
            string text3 = Path.ChangeExtension(m_pPathPost, ".red");
            string text4 = m_pPathMachine + "\\" + fileNameWithoutExtension + ".red";
            if (File.Exists(text4))
            {
                File.Copy(text4, text3, true);
            }
            // copiar nomedamaquina.par
            string text5 = Path.ChangeExtension(m_pPathPost, ".par");
            string text6 = m_pPathMachine + "\\" + fileNameWithoutExtension + ".par";
            if (File.Exists(text6))
            {
                File.Copy(text6, text5, true);
            }
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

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
                    // The base Form is still disposed even if disposing the components throws.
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
