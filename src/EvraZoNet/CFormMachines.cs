/*
 * Lets the user pick a machine for the active machine group from a grid built by pairing files
 * found in two configured folders. LoadForm reads both folder paths from the ini file, collects
 * .xml files from one folder tree and machine-definition files from the top level of the other,
 * then pairs them by case-insensitive base name into CMachine entries whose grid rows keep the
 * same order. The row named like the post file is selected, and the SelectionChanged handler keeps
 * m_pMachine, the preview image and both buttons in step with the chosen row. A machine that has
 * its own subfolder must go through NC-HEADER before OK is enabled, and OK hands the chosen
 * definition to the native module and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace EvraZoNet
{
    public partial class CFormMachines : System.Windows.Forms.Form
    {
        public CFormMachines()
        {
            // Both lists must exist before LoadForm runs, because the m_GetList methods only
            // append to them.
            this.m_pListXmlMachines = new List<string>();
            this.m_pListCncMachines = new List<string>();
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            bool succeeded = false;
            // If any step below throws, succeeded stays false and the finally block disposes the
            // form before the exception leaves the constructor.
            try
            {
                this.InitializeComponent();

                this.dataGridViewMachineList.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Yellow;
                this.dataGridViewMachineList.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;

                // OK stays disabled until the selection handler has set m_pMachine.
                this.buttonOk.Enabled = false;

                // LoadForm needs the grid and buttons created by InitializeComponent, so it must
                // come after it.
                this.LoadForm();
                succeeded = true;
            }
            finally
            {
                if (!succeeded)
                {
                    base.Dispose(true);
                }
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        private void DisposeComponents()
        {
            System.ComponentModel.Container container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridViewMachineList = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pictureBoxMachine = new System.Windows.Forms.PictureBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.checkBoxSave = new System.Windows.Forms.CheckBox();
            this.buttonNcHeader = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMachineList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMachine)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewMachineList
            // 
            this.dataGridViewMachineList.AllowUserToAddRows = false;
            this.dataGridViewMachineList.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewMachineList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewMachineList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.dataGridViewMachineList.Location = new System.Drawing.Point(13, 13);
            this.dataGridViewMachineList.MultiSelect = false;
            this.dataGridViewMachineList.Name = "dataGridViewMachineList";
            this.dataGridViewMachineList.ReadOnly = true;
            this.dataGridViewMachineList.RowHeadersVisible = false;
            this.dataGridViewMachineList.RowTemplate.Height = 24;
            this.dataGridViewMachineList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewMachineList.Size = new System.Drawing.Size(430, 529);
            this.dataGridViewMachineList.TabIndex = 0;
            this.dataGridViewMachineList.SelectionChanged += new System.EventHandler(this.dataGridViewMachineList_SelectionChanged);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "NAME";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 300;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "TYPE";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // pictureBoxMachine
            // 
            this.pictureBoxMachine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxMachine.Location = new System.Drawing.Point(450, 13);
            this.pictureBoxMachine.Name = "pictureBoxMachine";
            this.pictureBoxMachine.Size = new System.Drawing.Size(353, 353);
            this.pictureBoxMachine.TabIndex = 1;
            this.pictureBoxMachine.TabStop = false;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(680, 507);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(123, 34);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // checkBoxSave
            // 
            this.checkBoxSave.AutoSize = true;
            this.checkBoxSave.Location = new System.Drawing.Point(680, 480);
            this.checkBoxSave.Name = "checkBoxSave";
            this.checkBoxSave.Size = new System.Drawing.Size(95, 21);
            this.checkBoxSave.TabIndex = 4;
            this.checkBoxSave.Text = "Save MCX";
            this.checkBoxSave.UseVisualStyleBackColor = true;
            // 
            // buttonNcHeader
            // 
            this.buttonNcHeader.Location = new System.Drawing.Point(450, 507);
            this.buttonNcHeader.Name = "buttonNcHeader";
            this.buttonNcHeader.Size = new System.Drawing.Size(123, 34);
            this.buttonNcHeader.TabIndex = 5;
            this.buttonNcHeader.Text = "NC-HEADER";
            this.buttonNcHeader.UseVisualStyleBackColor = true;
            this.buttonNcHeader.Click += new System.EventHandler(this.buttonNcHeader_Click);
            // 
            // CFormMachines
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(815, 554);
            this.Controls.Add(this.buttonNcHeader);
            this.Controls.Add(this.checkBoxSave);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.pictureBoxMachine);
            this.Controls.Add(this.dataGridViewMachineList);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(833, 601);
            this.MinimumSize = new System.Drawing.Size(833, 601);
            this.Name = "CFormMachines";
            this.Text = "Machines NcX2Check";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMachineList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMachine)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private void m_GetListXmlMachines()
        {
            // A missing or unset folder leaves the list empty, so no machine can be paired.
            if (Directory.Exists(this.m_pPathXmlMachines))
            {
                DirectoryInfo pDirectoryInfo = new DirectoryInfo(this.m_pPathXmlMachines);
                // AllDirectories searches subfolders too, so two .xml files with the same name in
                // different subfolders give two grid rows.
                FileInfo[] pFileInfo = pDirectoryInfo.GetFiles("*", SearchOption.AllDirectories);
                for (int i = 0; i < pFileInfo.Length; ++i)
                {
                    var pFileMc = pFileInfo[i];
                    // The comparison is ordinal and case-sensitive, so only a lowercase ".xml"
                    // extension is collected.
                    if (Path.GetExtension(pFileMc.FullName) == ".xml")
                    {
                        this.m_pListXmlMachines.Add(pFileMc.FullName);
                    }
                }
            }
        }
        private void m_GetListCncMachines()
        {
            if (Directory.Exists(this.m_pPathCncMachines))
            {
                DirectoryInfo pDirectoryInfo = new DirectoryInfo(this.m_pPathCncMachines);
                // Unlike the XML scan, only files directly in this folder are collected, so
                // subfolders such as the per-machine header folders are not searched.
                FileInfo[] pFileInfo = pDirectoryInfo.GetFiles("*", SearchOption.TopDirectoryOnly);
                string pFilter0 = ".mcam-mmd";
                string pFilter1 = ".mcam-lmd";
                string pFilter2 = ".mcam-wmd";

                for (int i = 0; i < pFileInfo.Length; ++i)
                {
                    var pFileMd = pFileInfo[i];
                    // A file is kept when its extension equals one of the three filters exactly,
                    // including case.
                    if (Path.GetExtension(pFileMd.FullName) == pFilter0)
                    {
                        this.m_pListCncMachines.Add(pFileMd.FullName);
                    }
                    if (Path.GetExtension(pFileMd.FullName) == pFilter1)
                    {
                        this.m_pListCncMachines.Add(pFileMd.FullName);
                    }
                    if (Path.GetExtension(pFileMd.FullName) == pFilter2)
                    {
                        this.m_pListCncMachines.Add(pFileMd.FullName);
                    }
                }

            }
        }
        private void m_GetListMachines()
        {

            // The list is rebuilt on every call, and its index order becomes the grid row order.
            this.m_pListMachine = new List<CMachine>();

            foreach (string pPathXml in m_pListXmlMachines)
            {
                var pName = Path.GetFileNameWithoutExtension(pPathXml);
                foreach (string pPathMd in m_pListCncMachines)
                {
                    // Names match when their uppercase forms are equal, so "Mill1.xml" pairs with
                    // "MILL1.mcam-mmd".
                    if (string.Compare(pName.ToUpper(), Path.GetFileNameWithoutExtension(pPathMd).ToUpper()) == 0)
                    {
                        CMachine pMachine = new CMachine();
                        pMachine.m_pName = pName;
                        pMachine.m_pPathXml = pPathXml;
                        pMachine.m_pPathMd = pPathMd;
                        // The preview is expected beside the XML file with the same name, e.g.
                        // "A\\Mill1.xml" gives "A\\Mill1.bmp"; LoadBmp tolerates it being absent.
                        pMachine.m_pPathBmp = Path.ChangeExtension(pPathXml, ".bmp");
                        var mExt = Path.GetExtension(pPathMd);                       
                        // The last three letters of the extension choose the type: ".mcam-mmd" has
                        // length 9, so Substring(6, 3) gives "MMD". All three filters are long
                        // enough for this.
                        if (string.Compare(mExt.ToUpper().Substring(mExt.Length - 3, 3), "MMD") == 0)
                        {
                            pMachine.m_pType = "MILL";
                        }
                        if (string.Compare(mExt.ToUpper().Substring(mExt.Length - 3, 3), "LMD") == 0)
                        {
                            pMachine.m_pType = "LATHE";
                        }
                        if (string.Compare(mExt.ToUpper().Substring(mExt.Length - 3, 3), "WMD") == 0)
                        {
                            pMachine.m_pType = "WIRE";
                        }
                        this.m_pListMachine.Add(pMachine);
                        // Only the first matching definition file is used, so an XML name whose
                        // definition exists with two extensions still gives one machine.
                        // Definition files without an XML partner never appear.
                        break;
                    }
                }
            }

        }

        private unsafe void LoadForm()
        {
            this.m_pPathPost = new string(Module1.PostProcFileStr(Module1.OMgetActiveMachineGroup(true), null, null, null));
            // The order is required: the folder paths must be read before the scans, and both
            // scans must finish before pairing.
            this.m_GetPathXmlMachines();
            this.m_GetPathCncMachines();
            this.m_GetListXmlMachines();
            this.m_GetListCncMachines();
            this.m_GetListMachines();

            {
                this.dataGridViewMachineList.Rows.Clear();

                // Rows are added in list order and both columns are NotSortable, so a row index is
                // also an index into m_pListMachine, which the selection handler relies on.
                foreach (CMachine pM in m_pListMachine)
                {
                    object[] pRow;
                    pRow = new object[2];
                    pRow[0] = pM.m_pName;
                    pRow[1] = pM.m_pType;
                    this.dataGridViewMachineList.Rows.Add(pRow);
                }
            }
            // This has to run after the rows exist; selecting a row fires SelectionChanged, and
            // that handler is what sets m_pMachine.
            this.m_SetActiveMachine();

            // m_pMachine is set only by the selection handler, so it is null when no row ended up
            // selected, for example when the grid is empty.
            if (this.m_pMachine != null)
            {
                this.LoadBmp(this.m_pMachine.m_pPathBmp);
            }
        }

        private void dataGridViewMachineList_SelectionChanged(object sender, EventArgs e)
        {
            int selectedrowindex = 0;

            // With MultiSelect off and full-row selection there is at most one selected row; a
            // cleared selection (the grid clears it when its window is made) changes nothing.
            if (this.dataGridViewMachineList.SelectedRows.Count == 0) return;
            selectedrowindex = this.dataGridViewMachineList.SelectedRows[0].Index;

            // This relies on row indexes matching list indexes, as set up in LoadForm.
            var pMachine = m_pListMachine[selectedrowindex];
            this.m_pMachine = pMachine;
            this.LoadBmp(m_pMachine.m_pPathBmp);
            this.buttonOk.Enabled = true;
            // By default a selected machine can be applied straight away; the loop below reverses
            // this when needed.
            this.buttonNcHeader.Enabled = false;

            DirectoryInfo pDirectoryInfo;
            pDirectoryInfo = new DirectoryInfo(this.m_pPathCncMachines);
            DirectoryInfo[] pDirectories = pDirectoryInfo.GetDirectories();
            // When the definition folder has a subfolder named like the machine, ignoring case, OK
            // is disabled and NC-HEADER enabled, so the header dialog has to be passed through
            // before applying.
            for (int i = 0; i < pDirectories.Length; ++i)
            {
                if (string.Compare(pDirectories[i].Name.ToUpper(), m_pMachine.m_pName.ToUpper()) == 0)
                {
                    this.buttonOk.Enabled = false;
                    this.buttonNcHeader.Enabled = true;
                    break;
                }
            }
        }


        private void m_GetPathXmlMachines()
        {
            // The value is used as the root of the recursive XML scan.
            this.m_pPathXmlMachines = CIniFile.m_GetValueString("startup", "path-dorvabex");
        }

        private void m_GetPathCncMachines()
        {
            // The value is used as the folder of definition files, the folder searched for
            // per-machine subfolders, and the parent folder passed to CFormNcHeader.
            this.m_pPathCncMachines = CIniFile.m_GetValueString("startup", "path-cnc");
        }

        /// <summary>
        /// Selects the row of the machine named like the post, ignoring case; the selection
        /// handler then takes it as the machine.
        /// </summary>
        private void m_SetActiveMachine()
        {
            // Only the base name is compared, so for "C:\\Posts\\Mill1.pst" the row named "Mill1"
            // in any case is chosen.
            string pName = Path.GetFileNameWithoutExtension(this.m_pPathPost);
            // The grid selects its first row when its window is made and when it is bound, so
            // both come first.
            IntPtr pHandle = this.dataGridViewMachineList.Handle;
            this.dataGridViewMachineList.BindingContext = this.BindingContext;
            for (int i = 0; i < m_pListMachine.Count; ++i)
            {
                if (string.Compare(m_pListMachine[i].m_pName.ToUpper(), pName.ToUpper()) == 0)
                {
                    // Setting CurrentCell moves the full-row selection to row i, which raises
                    // SelectionChanged. When no row matches, the selection is left as the grid set
                    // it.
                    this.dataGridViewMachineList.CurrentCell = this.dataGridViewMachineList.Rows[i].Cells[0];
                    return;
                }
            }
        }

        /// <summary>
        /// Shows the preview, or none when the file is missing.
        /// </summary>
        private void LoadBmp(string pPath)
        {
            this.pictureBoxMachine.Image = File.Exists(pPath) ? Image.FromFile(pPath) : null;
        }

        /// <summary>
        /// OK: the group's machine definition becomes the selected one, the part is saved when
        /// Save MCX is checked, and the form closes.
        /// </summary>
        private unsafe void buttonOk_Click(object sender, EventArgs e)
        {
            if (this.m_pMachine != null)
            {
                // The group is passed by address, so the native call receives a pointer to the
                // local pointer and not a copy of the group.
                op_group* pGroup = Module1.OMgetActiveMachineGroup(true);
                CWnd* pWnd = Module1.GetWndFromHandle((HWND__*)this.Handle.ToPointer());
                bool pReplaced;
                // fixed pins the path string so its character pointer stays valid during the
                // native call.
                fixed (char* pPath = this.m_pMachine.m_pPathMd)
                {
                    pReplaced = Module1.ReplaceTpGroupMachineDef(&pGroup, pPath, 0, true, pWnd, false, false);
                }
                // On failure the message names the definition file and nothing is saved, but the
                // form still closes below.
                if (!pReplaced)
                {
                    MessageBox.Show("The machine definition could not be set : " + this.m_pMachine.m_pPathMd, "EVRAZO");
                }
                else if (this.checkBoxSave.Checked)
                {
                    bool pSucc = false;
                    Module1.save_db(null, false, &pSucc, false, false);
                }
            }
            // The form closes in every case, including when no machine was selected.
            this.Close();
        }

        /// <summary>
        /// NC-HEADER opens the header dialog on the machine's own folder; OK is enabled once it
        /// closes.
        /// </summary>
        private void buttonNcHeader_Click(object sender, EventArgs e)
        {
            // The folder passed is the same subfolder whose presence enabled this button in the
            // selection handler.
            using (CFormNcHeader pFormNcHeader = new CFormNcHeader(this.m_pPathCncMachines + "\\" + this.m_pMachine.m_pName, this.m_pPathPost))
            {
                pFormNcHeader.ShowDialog();
            }
            // OK is enabled however the dialog was closed.
            this.buttonOk.Enabled = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // When disposing, the finally block still runs base.Dispose(true) after the early
            // return, and also when DisposeComponents throws.
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }
        private System.Windows.Forms.DataGridView dataGridViewMachineList;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;

        /// <summary>
        /// Both folder paths come from the "startup" section of the ini file and are read once in
        /// LoadForm.
        /// </summary>
        private string m_pPathXmlMachines;
        private string m_pPathCncMachines;
        /// <summary>
        /// Full paths gathered by the scan methods and then paired by m_GetListMachines.
        /// </summary>
        private List<string> m_pListXmlMachines;
        private List<string> m_pListCncMachines;

        /// <summary>
        /// The machine in the selected row; it is null until the selection handler first runs.
        /// </summary>
        private CMachine m_pMachine;   
        private List<CMachine> m_pListMachine;
        /// <summary>
        /// Its base name picks the initially selected row, and it is passed unchanged to
        /// CFormNcHeader.
        /// </summary>
        private string m_pPathPost;
        private string m_pPathPar;

        private System.Windows.Forms.PictureBox pictureBoxMachine;
       
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.CheckBox checkBoxSave;
        private System.Windows.Forms.Button buttonNcHeader;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
    }
}

public class CVnck
{
}
