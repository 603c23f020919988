/*
 * Edits the startup section of the ini reached through CIniFile. m_Load copies two 0/1 flags and
 * three paths into the controls, and m_Save writes them back only when SAVE is pressed, while
 * CANCEL closes without writing. SET DEFAULT copies a default ini over the current one and reloads
 * it. CREATE INFO copies the ini and the configured dorvabex folder into an info folder beside the
 * ini. m_CopyFile and m_DirectoryCopy do the copying and skip sources that are missing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace EvraZoNet
{
    public partial class CFormSettings : Form
    {
        #region Variable parameters

        CDorvabex m_pDorvabex;

        #endregion

        #region Controls

        private Button buttonCancel;
        private Button buttonSave;
        private Button buttonsetDefault;
        private CheckBox checkBoxShowInterface;
        private CheckBox checkBoxShowSimulation;
        private TextBox textBoxPathDorvabex;
        private TextBox textBoxPathCncMachines;
        private TextBox textBoxPathMwmachsim;
        private Label label1;
        private Label label2;
        private Label label3;
        private Button buttonSelectPathDorvabex;
        private Button buttonSelectPathCnc;
        private Button buttonSelectPathMwmachsim;
        private GroupBox groupBoxInterface;
        private Button buttonCreateInfo;
        private System.ComponentModel.Container components;

        #endregion

        #region Inizitialize

        /// <summary>
        /// InitializeComponent must run before m_Load, which fills the controls it creates from the
        /// ini.
        /// </summary>
        public CFormSettings()
        {
            InitializeComponent();

            // Load parameters
            m_Load();
        }

        /// <summary>
        /// Only the buttons get Click handlers; the check boxes and text boxes are read only when
        /// m_Save runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCancel = new Button();
            this.buttonSave = new Button();
            this.buttonsetDefault = new Button();
            this.checkBoxShowInterface = new CheckBox();
            this.checkBoxShowSimulation = new CheckBox();
            this.textBoxPathDorvabex = new TextBox();
            this.textBoxPathCncMachines = new TextBox();
            this.textBoxPathMwmachsim = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.buttonSelectPathDorvabex = new Button();
            this.buttonSelectPathCnc = new Button();
            this.buttonSelectPathMwmachsim = new Button();
            this.groupBoxInterface = new GroupBox();
            this.buttonCreateInfo = new Button();
            this.groupBoxInterface.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new Point(969, 594);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(134, 33);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "CANCEL";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new Point(957, 237);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(118, 33);
            this.buttonSave.TabIndex = 2;
            this.buttonSave.Text = "SAVE";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // buttonsetDefault
            // 
            this.buttonsetDefault.Location = new Point(957, 204);
            this.buttonsetDefault.Name = "buttonsetDefault";
            this.buttonsetDefault.Size = new Size(118, 27);
            this.buttonsetDefault.TabIndex = 3;
            this.buttonsetDefault.Text = "SET DEFAULT";
            this.buttonsetDefault.UseVisualStyleBackColor = true;
            this.buttonsetDefault.Click += new EventHandler(this.buttonsetDefault_Click);
            // 
            // checkBoxShowInterface
            // 
            this.checkBoxShowInterface.AutoSize = true;
            this.checkBoxShowInterface.Location = new Point(16, 21);
            this.checkBoxShowInterface.Name = "checkBoxShowInterface";
            this.checkBoxShowInterface.Size = new Size(123, 21);
            this.checkBoxShowInterface.TabIndex = 4;
            this.checkBoxShowInterface.Text = "Show interface";
            this.checkBoxShowInterface.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowSimulation
            // 
            this.checkBoxShowSimulation.AutoSize = true;
            this.checkBoxShowSimulation.Location = new Point(16, 48);
            this.checkBoxShowSimulation.Name = "checkBoxShowSimulation";
            this.checkBoxShowSimulation.Size = new Size(131, 21);
            this.checkBoxShowSimulation.TabIndex = 5;
            this.checkBoxShowSimulation.Text = "Show simulation";
            this.checkBoxShowSimulation.UseVisualStyleBackColor = true;
            // 
            // textBoxPathDorvabex
            // 
            this.textBoxPathDorvabex.Location = new Point(157, 21);
            this.textBoxPathDorvabex.Name = "textBoxPathDorvabex";
            this.textBoxPathDorvabex.ReadOnly = true;
            this.textBoxPathDorvabex.Size = new Size(689, 22);
            this.textBoxPathDorvabex.TabIndex = 7;
            // 
            // textBoxPathCncMachines
            // 
            this.textBoxPathCncMachines.Location = new Point(157, 49);
            this.textBoxPathCncMachines.Name = "textBoxPathCncMachines";
            this.textBoxPathCncMachines.ReadOnly = true;
            this.textBoxPathCncMachines.Size = new Size(689, 22);
            this.textBoxPathCncMachines.TabIndex = 8;
            // 
            // textBoxPathMwmachsim
            // 
            this.textBoxPathMwmachsim.Location = new Point(157, 77);
            this.textBoxPathMwmachsim.Name = "textBoxPathMwmachsim";
            this.textBoxPathMwmachsim.ReadOnly = true;
            this.textBoxPathMwmachsim.Size = new Size(689, 22);
            this.textBoxPathMwmachsim.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(853, 25);
            this.label1.Name = "label1";
            this.label1.Size = new Size(84, 17);
            this.label1.TabIndex = 11;
            this.label1.Text = "Path dorvabex";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(853, 53);
            this.label2.Name = "label2";
            this.label2.Size = new Size(128, 17);
            this.label2.TabIndex = 12;
            this.label2.Text = "Path cnc-machines";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(853, 81);
            this.label3.Name = "label3";
            this.label3.Size = new Size(142, 17);
            this.label3.TabIndex = 13;
            this.label3.Text = "Path mwmachsim.exe";
            // 
            // buttonSelectPathDorvabex
            // 
            this.buttonSelectPathDorvabex.Location = new Point(1000, 19);
            this.buttonSelectPathDorvabex.Name = "buttonSelectPathDorvabex";
            this.buttonSelectPathDorvabex.Size = new Size(75, 25);
            this.buttonSelectPathDorvabex.TabIndex = 15;
            this.buttonSelectPathDorvabex.Text = "select";
            this.buttonSelectPathDorvabex.UseVisualStyleBackColor = true;
            this.buttonSelectPathDorvabex.Click += new EventHandler(this.buttonSelectPathDorvabex_Click);
            // 
            // buttonSelectPathCnc
            // 
            this.buttonSelectPathCnc.Location = new Point(1000, 49);
            this.buttonSelectPathCnc.Name = "buttonSelectPathCnc";
            this.buttonSelectPathCnc.Size = new Size(75, 25);
            this.buttonSelectPathCnc.TabIndex = 16;
            this.buttonSelectPathCnc.Text = "select";
            this.buttonSelectPathCnc.UseVisualStyleBackColor = true;
            this.buttonSelectPathCnc.Click += new EventHandler(this.buttonSelectPathCnc_Click);
            // 
            // buttonSelectPathMwmachsim
            // 
            this.buttonSelectPathMwmachsim.Location = new Point(1000, 77);
            this.buttonSelectPathMwmachsim.Name = "buttonSelectPathMwmachsim";
            this.buttonSelectPathMwmachsim.Size = new Size(75, 25);
            this.buttonSelectPathMwmachsim.TabIndex = 17;
            this.buttonSelectPathMwmachsim.Text = "select";
            this.buttonSelectPathMwmachsim.UseVisualStyleBackColor = true;
            this.buttonSelectPathMwmachsim.Click += new EventHandler(this.buttonSelectPathMwmachsim_Click);
            // 
            // groupBoxInterface
            // 
            this.groupBoxInterface.Controls.Add(this.textBoxPathDorvabex);
            this.groupBoxInterface.Controls.Add(this.buttonSave);
            this.groupBoxInterface.Controls.Add(this.buttonsetDefault);
            this.groupBoxInterface.Controls.Add(this.checkBoxShowSimulation);
            this.groupBoxInterface.Controls.Add(this.buttonSelectPathMwmachsim);
            this.groupBoxInterface.Controls.Add(this.checkBoxShowInterface);
            this.groupBoxInterface.Controls.Add(this.textBoxPathCncMachines);
            this.groupBoxInterface.Controls.Add(this.buttonSelectPathCnc);
            this.groupBoxInterface.Controls.Add(this.textBoxPathMwmachsim);
            this.groupBoxInterface.Controls.Add(this.buttonSelectPathDorvabex);
            this.groupBoxInterface.Controls.Add(this.label1);
            this.groupBoxInterface.Controls.Add(this.label3);
            this.groupBoxInterface.Controls.Add(this.label2);
            this.groupBoxInterface.Location = new Point(12, 12);
            this.groupBoxInterface.Name = "groupBoxInterface";
            this.groupBoxInterface.Size = new Size(1091, 286);
            this.groupBoxInterface.TabIndex = 18;
            this.groupBoxInterface.TabStop = false;
            this.groupBoxInterface.Text = "Interface";
            // 
            // buttonCreateInfo
            // 
            this.buttonCreateInfo.Location = new Point(13, 305);
            this.buttonCreateInfo.Name = "buttonCreateInfo";
            this.buttonCreateInfo.Size = new Size(138, 37);
            this.buttonCreateInfo.TabIndex = 19;
            this.buttonCreateInfo.Text = "CREATE INFO";
            this.buttonCreateInfo.UseVisualStyleBackColor = true;
            this.buttonCreateInfo.Click += new EventHandler(this.buttonCreateInfo_Click);
            // 
            // CFormSettings
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ActiveCaption;
            this.ClientSize = new Size(1115, 639);
            this.Controls.Add(this.buttonCreateInfo);
            this.Controls.Add(this.groupBoxInterface);
            this.Controls.Add(this.buttonCancel);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(1133, 686);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(1133, 686);
            this.Name = "CFormSettings";
            this.Text = "Settings";
            this.groupBoxInterface.ResumeLayout(false);
            this.groupBoxInterface.PerformLayout();
            this.ResumeLayout(false);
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

        #region Triggers
        /// <summary>
        /// Picks the dorvabex folder. On cancel the text box keeps its previous value, because it is
        /// read-only and changed only here or by m_Load.
        /// </summary>
        private void buttonSelectPathDorvabex_Click(object sender, EventArgs e)
        {
            // Define instance
            FolderBrowserDialog pFolderBrowserDialog = new FolderBrowserDialog();

            // Show dialog 
            DialogResult pDialogResult = pFolderBrowserDialog.ShowDialog();

            // Check dialog answer
            if (pDialogResult == DialogResult.OK)
            {
                // Show path
                textBoxPathDorvabex.Text = pFolderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Same as the dorvabex picker, for the cnc folder.
        /// </summary>
        private void buttonSelectPathCnc_Click(object sender, EventArgs e)
        {
            // Define instance
            FolderBrowserDialog pFolderBrowserDialog = new FolderBrowserDialog();

            // Show dialog 
            DialogResult pDialogResult = pFolderBrowserDialog.ShowDialog();

            // Check dialog answer
            if (pDialogResult == DialogResult.OK)
            {
                // Show path
                textBoxPathCncMachines.Text = pFolderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Unlike the two folder pickers, this selects a single file with no filter, so any file
        /// name can be stored as path-mwmachsim.
        /// </summary>
        private void buttonSelectPathMwmachsim_Click(object sender, EventArgs e)
        {
            // Define instance
            OpenFileDialog pOpenFileDialog = new OpenFileDialog();

            // Show dialog 
            DialogResult pDialogResult = pOpenFileDialog.ShowDialog();

            // Check dialog answer
            if (pDialogResult == DialogResult.OK)
            {
                // Show path
                textBoxPathMwmachsim.Text = pOpenFileDialog.FileName;
            }
        }

        /// <summary>
        /// m_Save runs before Close, so values reach the ini only through this button.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Save
            m_Save();

            // Close form
            Close(); 
        }

        /// <summary>
        /// Nothing is written, so the ini keeps its values and the next form reloads them through
        /// m_Load.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Close form
            Close();
        }

        /// <summary>
        /// Puts Dorvabex.default.ini, shipped beside the plug-in, over the ini and shows its values.
        /// </summary>
        private void buttonsetDefault_Click(object sender, EventArgs e)
        {
            // The default path is the ini path with its extension replaced, so Dorvabex.ini
            // becomes Dorvabex.default.ini. If that file is missing, m_CopyFile does nothing and
            // m_Load only reloads the current ini, dropping unsaved edits in the form.
            string pPathIni = CIniFile.m_GetPath();
            m_CopyFile(Path.ChangeExtension(pPathIni, "default.ini"), pPathIni);
            m_Load();
        }

        /// <summary>
        /// Copies the ini and the whole path-dorvabex folder into info beside the ini, for support.
        /// </summary>
        private void buttonCreateInfo_Click(object sender, EventArgs e)
        {
            string pPathIni = CIniFile.m_GetPath();
            // info sits in the ini's own folder, and CreateDirectory below does nothing if it
            // already exists.
            string pPathInfo = Path.Combine(Path.GetDirectoryName(pPathIni), "info");
            string pPathDorvabex = CIniFile.m_GetValueString("startup", "path-dorvabex");

            Directory.CreateDirectory(pPathInfo);
            m_CopyFile(pPathIni, Path.Combine(pPathInfo, Path.GetFileName(pPathIni)));
            // An empty path-dorvabex skips the folder copy. The copy is named after the folder's
            // last segment, so a folder named work ends up as info\work, and earlier copies are
            // overwritten, not cleared.
            if (pPathDorvabex != "")
                m_DirectoryCopy(pPathDorvabex, Path.Combine(pPathInfo, new DirectoryInfo(pPathDorvabex).Name), true);

            // The message appears only after every copy has returned.
            MessageBox.Show("Info written to " + pPathInfo, "Dorvabex");
        }

        #endregion

        #region Files Methods

        /// <summary>
        /// Flags are stored as integers, and Convert.ToBoolean turns any non-zero value into
        /// checked, so a stored 2 reads as checked and is saved back as 1.
        /// </summary>
        public void m_Load()
        {
            checkBoxShowInterface.Checked	 = Convert.ToBoolean(CIniFile.m_GetValueInt("startup", "show-interface"));
            checkBoxShowSimulation.Checked   = Convert.ToBoolean(CIniFile.m_GetValueInt("startup", "show-simulation"));
            textBoxPathDorvabex.Text			 = CIniFile.m_GetValueString("startup", "path-dorvabex");
            textBoxPathCncMachines.Text		 = CIniFile.m_GetValueString("startup", "path-cnc");
            textBoxPathMwmachsim.Text		 = CIniFile.m_GetValueString("startup", "path-mwmachsim");
        }

        /// <summary>
        /// Each value is written separately, into the same startup keys that m_Load reads.
        /// </summary>
        public void m_Save()
        {
            // Save data
            CIniFile.m_SetValueInt("startup", "show-interface", checkBoxShowInterface.Checked == true ? 1 : 0);
            CIniFile.m_SetValueInt("startup", "show-simulation", checkBoxShowSimulation.Checked == true ? 1 : 0);
            CIniFile.m_SetValueString("startup", "path-dorvabex", textBoxPathDorvabex.Text);
            CIniFile.m_SetValueString("startup", "path-cnc", textBoxPathCncMachines.Text);
            CIniFile.m_SetValueString("startup", "path-mwmachsim", textBoxPathMwmachsim.Text);
        }

        /// <summary>
        /// A missing source is skipped without error, and an existing destination is overwritten.
        /// </summary>
        private void m_CopyFile(string pPathSource, string pPathDest)
        {
            if (System.IO.File.Exists(pPathSource) == true)
                System.IO.File.Copy(pPathSource, pPathDest, true); // Copy file 
        }

        /// <summary>
        /// Copies a folder's files and, when copySubDirs is true, its subfolders by recursion. A
        /// missing source folder does nothing.
        /// </summary>
        private void m_DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            // Get the subdirectories for the specified directory.
            DirectoryInfo pDir = new DirectoryInfo(sourceDirName);
            DirectoryInfo[] pDirs;

            if (pDir.Exists == true)
            {
                // Subfolders are listed before the destination is created, so a destination folder
                // made by this call is not in the list.
                pDirs = pDir.GetDirectories();

                // If the destination directory doesn't exist, create it
                if (Directory.Exists(destDirName) == false)
                    Directory.CreateDirectory(destDirName);

                // Copy the files of the directory
                FileInfo[] pFiles = pDir.GetFiles();

                foreach (FileInfo pFile in pFiles)
                    pFile.CopyTo(Path.Combine(destDirName, pFile.Name), true);

                // Copy the subdirectories
                if (copySubDirs == true)
                {
                    // Each subfolder is copied to a folder of the same name under the destination
                    // with the same flag, so the whole tree is mirrored.
                    foreach (DirectoryInfo pSubDir in pDirs)
                        m_DirectoryCopy(pSubDir.FullName, Path.Combine(destDirName, pSubDir.Name), copySubDirs);
                }
            }
        } 

        #endregion
    }
}
