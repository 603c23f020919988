/*
 * Drives a dialog that runs a post processor and then, optionally, a machine simulation through a
 * CDorvabex instance that m_Init creates and loads the text boxes from. POST RUN and SIM. RUN both
 * pass the NC, post and parameter paths to m_RunPost and then close the dialog. SIM. RUN first
 * stores the STL tolerance, WCS flag and simulator choice in the ini's [interface] section, which
 * m_Init reads back the next time. The three type combo boxes write STL files for the machine when
 * an entry is picked, and Settings reloads everything through m_Init.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime;

namespace EvraZoNet
{
	public partial class CFormHeader : Form
	{
		public CFormHeader()
		{
			// If designer setup or m_Init throws, the half-built form is disposed before the
			// exception is rethrown.
			try
			{
				this.InitializeComponent();
				this.m_Init();
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The finally block disposes the base form even if disposing the component
				// container throws.
				try
				{
					this.DisposeComponents();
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

		private void DisposeComponents()
		{
			Container container = this.components;
			if (container != null)
			{
				container.Dispose();
			}
		}

		/// <summary>
		/// Besides the layout, this sets values the handlers depend on. The combo item order gives
		/// the indices they test: 1 is "Use old setting" and 3 is "Select details". The four
		/// simulator radio buttons share groupBoxSimulation, so checking one clears the others, and
		/// VNCK starts checked.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonPost = new Button();
			this.textBoxNc = new TextBox();
			this.labelNc = new Label();
			this.textBoxPost = new TextBox();
			this.textBoxPar = new TextBox();
			this.labelPost = new Label();
			this.labelPar = new Label();
			this.buttonReplacePost = new Button();
			this.buttonReplacePar = new Button();
			this.label1 = new Label();
			this.groupBoxPost = new GroupBox();
			this.groupBoxSimulation = new GroupBox();
			this.radioButtonVtnc = new RadioButton();
			this.checkBoxWriteArchiv = new CheckBox();
			this.radioButtonVnck = new RadioButton();
			this.labelMachine = new Label();
			this.textBoxMachine = new TextBox();
			this.buttonNcHeader = new Button();
			this.radioButtonSimPost = new RadioButton();
			this.radioButtonNcx2check = new RadioButton();
			this.label5 = new Label();
			this.textBoxStlTol = new TextBox();
			this.checkBoxWcs = new CheckBox();
			this.label4 = new Label();
			this.label3 = new Label();
			this.label2 = new Label();
			this.comboBoxFixtureType = new ComboBox();
			this.comboBoxStockType = new ComboBox();
			this.comboBoxWorkpieceType = new ComboBox();
			this.buttonEditParan = new Button();
			this.buttonSimulation = new Button();
			this.pictureBoxMachine = new PictureBox();
			this.buttonSettings = new Button();
			this.groupBoxPost.SuspendLayout();
			this.groupBoxSimulation.SuspendLayout();
			((ISupportInitialize)this.pictureBoxMachine).BeginInit();
			base.SuspendLayout();
			this.buttonPost.Location = new Point(722, 116);
			this.buttonPost.Name = "buttonPost";
			this.buttonPost.Size = new Size(123, 33);
			this.buttonPost.TabIndex = 0;
			this.buttonPost.Text = "POST RUN";
			this.buttonPost.UseVisualStyleBackColor = true;
			this.buttonPost.Click += new EventHandler(this.buttonPost_Click);
			this.textBoxNc.Location = new Point(89, 30);
			this.textBoxNc.Name = "textBoxNc";
			this.textBoxNc.Size = new Size(756, 22);
			this.textBoxNc.TabIndex = 1;
			this.labelNc.AutoSize = true;
			this.labelNc.Location = new Point(29, 33);
			this.labelNc.Name = "labelNc";
			this.labelNc.Size = new Size(35, 17);
			this.labelNc.TabIndex = 2;
			this.labelNc.Text = "NC :";
			this.textBoxPost.Location = new Point(198, 60);
			this.textBoxPost.Name = "textBoxPost";
			this.textBoxPost.Size = new Size(647, 22);
			this.textBoxPost.TabIndex = 4;
			this.textBoxPar.Location = new Point(198, 88);
			this.textBoxPar.Name = "textBoxPar";
			this.textBoxPar.Size = new Size(647, 22);
			this.textBoxPar.TabIndex = 5;
			this.labelPost.AutoSize = true;
			this.labelPost.Location = new Point(29, 65);
			this.labelPost.Name = "labelPost";
			this.labelPost.Size = new Size(43, 17);
			this.labelPost.TabIndex = 7;
			this.labelPost.Text = "PST :";
			this.labelPar.AutoSize = true;
			this.labelPar.Location = new Point(29, 93);
			this.labelPar.Name = "labelPar";
			this.labelPar.Size = new Size(44, 17);
			this.labelPar.TabIndex = 8;
			this.labelPar.Text = "PAR :";
			this.buttonReplacePost.Location = new Point(89, 57);
			this.buttonReplacePost.Name = "buttonReplacePost";
			this.buttonReplacePost.Size = new Size(103, 25);
			this.buttonReplacePost.TabIndex = 9;
			this.buttonReplacePost.Text = "Replace";
			this.buttonReplacePost.UseVisualStyleBackColor = true;
			this.buttonReplacePost.Click += new EventHandler(this.buttonReplacePost_Click);
			this.buttonReplacePar.Location = new Point(89, 87);
			this.buttonReplacePar.Name = "buttonReplacePar";
			this.buttonReplacePar.Size = new Size(103, 25);
			this.buttonReplacePar.TabIndex = 10;
			this.buttonReplacePar.Text = "Replace";
			this.buttonReplacePar.UseVisualStyleBackColor = true;
			this.buttonReplacePar.Click += new EventHandler(this.buttonReplacePar_Click);
			this.label1.AutoSize = true;
			this.label1.Location = new Point(9, 571);
			this.label1.Name = "label1";
			this.label1.Size = new Size(112, 17);
			this.label1.TabIndex = 12;
			this.label1.Text = "www.vendor.example";
			this.groupBoxPost.Controls.Add(this.textBoxNc);
			this.groupBoxPost.Controls.Add(this.buttonReplacePar);
			this.groupBoxPost.Controls.Add(this.labelNc);
			this.groupBoxPost.Controls.Add(this.buttonReplacePost);
			this.groupBoxPost.Controls.Add(this.labelPost);
			this.groupBoxPost.Controls.Add(this.buttonPost);
			this.groupBoxPost.Controls.Add(this.labelPar);
			this.groupBoxPost.Controls.Add(this.textBoxPar);
			this.groupBoxPost.Controls.Add(this.textBoxPost);
			this.groupBoxPost.Location = new Point(15, 36);
			this.groupBoxPost.Name = "groupBoxPost";
			this.groupBoxPost.Size = new Size(858, 166);
			this.groupBoxPost.TabIndex = 13;
			this.groupBoxPost.TabStop = false;
			this.groupBoxPost.Text = "POST";
			this.groupBoxSimulation.Controls.Add(this.radioButtonVtnc);
			this.groupBoxSimulation.Controls.Add(this.checkBoxWriteArchiv);
			this.groupBoxSimulation.Controls.Add(this.radioButtonVnck);
			this.groupBoxSimulation.Controls.Add(this.labelMachine);
			this.groupBoxSimulation.Controls.Add(this.textBoxMachine);
			this.groupBoxSimulation.Controls.Add(this.buttonNcHeader);
			this.groupBoxSimulation.Controls.Add(this.radioButtonSimPost);
			this.groupBoxSimulation.Controls.Add(this.radioButtonNcx2check);
			this.groupBoxSimulation.Controls.Add(this.label5);
			this.groupBoxSimulation.Controls.Add(this.textBoxStlTol);
			this.groupBoxSimulation.Controls.Add(this.checkBoxWcs);
			this.groupBoxSimulation.Controls.Add(this.label4);
			this.groupBoxSimulation.Controls.Add(this.label3);
			this.groupBoxSimulation.Controls.Add(this.label2);
			this.groupBoxSimulation.Controls.Add(this.comboBoxFixtureType);
			this.groupBoxSimulation.Controls.Add(this.comboBoxStockType);
			this.groupBoxSimulation.Controls.Add(this.comboBoxWorkpieceType);
			this.groupBoxSimulation.Controls.Add(this.buttonEditParan);
			this.groupBoxSimulation.Controls.Add(this.buttonSimulation);
			this.groupBoxSimulation.Controls.Add(this.pictureBoxMachine);
			this.groupBoxSimulation.Location = new Point(12, 208);
			this.groupBoxSimulation.Name = "groupBoxSimulation";
			this.groupBoxSimulation.Size = new Size(859, 360);
			this.groupBoxSimulation.TabIndex = 14;
			this.groupBoxSimulation.TabStop = false;
			this.groupBoxSimulation.Text = "SIMULATION";
			this.radioButtonVtnc.AutoSize = true;
			this.radioButtonVtnc.Location = new Point(725, 280);
			this.radioButtonVtnc.Name = "radioButtonVtnc";
			this.radioButtonVtnc.Size = new Size(66, 21);
			this.radioButtonVtnc.TabIndex = 20;
			this.radioButtonVtnc.Text = "VTNC";
			this.radioButtonVtnc.UseVisualStyleBackColor = true;
			this.checkBoxWriteArchiv.AutoSize = true;
			this.checkBoxWriteArchiv.Location = new Point(652, 315);
			this.checkBoxWriteArchiv.Name = "checkBoxWriteArchiv";
			this.checkBoxWriteArchiv.Size = new Size(69, 21);
			this.checkBoxWriteArchiv.TabIndex = 19;
			this.checkBoxWriteArchiv.Text = "Archiv";
			this.checkBoxWriteArchiv.UseVisualStyleBackColor = true;
			this.checkBoxWriteArchiv.CheckedChanged += new EventHandler(this.checkBoxWriteArchiv_CheckedChanged);
			this.radioButtonVnck.AutoSize = true;
			this.radioButtonVnck.Checked = true;
			this.radioButtonVnck.Location = new Point(725, 254);
			this.radioButtonVnck.Name = "radioButtonVnck";
			this.radioButtonVnck.Size = new Size(66, 21);
			this.radioButtonVnck.TabIndex = 18;
			this.radioButtonVnck.TabStop = true;
			this.radioButtonVnck.Text = "VNCK";
			this.radioButtonVnck.UseVisualStyleBackColor = true;
			this.radioButtonVnck.CheckedChanged += new EventHandler(this.radioButtonVnck_CheckedChanged);
			this.labelMachine.AutoSize = true;
			this.labelMachine.Location = new Point(316, 37);
			this.labelMachine.Name = "labelMachine";
			this.labelMachine.Size = new Size(61, 17);
			this.labelMachine.TabIndex = 17;
			this.labelMachine.Text = "Machine";
			this.textBoxMachine.Location = new Point(22, 34);
			this.textBoxMachine.Name = "textBoxMachine";
			this.textBoxMachine.Size = new Size(291, 22);
			this.textBoxMachine.TabIndex = 16;
			this.textBoxMachine.TextChanged += new EventHandler(this.textBoxMachine_TextChanged);
			this.buttonNcHeader.Location = new Point(319, 271);
			this.buttonNcHeader.Name = "buttonNcHeader";
			this.buttonNcHeader.Size = new Size(109, 35);
			this.buttonNcHeader.TabIndex = 15;
			this.buttonNcHeader.Text = "NC HEADER";
			this.buttonNcHeader.UseVisualStyleBackColor = true;
			this.buttonNcHeader.Visible = false;
			this.buttonNcHeader.Click += new EventHandler(this.buttonNcHeader_Click);
			this.radioButtonSimPost.AutoSize = true;
			this.radioButtonSimPost.Location = new Point(725, 226);
			this.radioButtonSimPost.Name = "radioButtonSimPost";
			this.radioButtonSimPost.Size = new Size(80, 21);
			this.radioButtonSimPost.TabIndex = 14;
			this.radioButtonSimPost.Text = "SimPost";
			this.radioButtonSimPost.UseVisualStyleBackColor = true;
			this.radioButtonNcx2check.AutoSize = true;
			this.radioButtonNcx2check.Location = new Point(725, 199);
			this.radioButtonNcx2check.Name = "radioButtonNcx2check";
			this.radioButtonNcx2check.Size = new Size(93, 21);
			this.radioButtonNcx2check.TabIndex = 13;
			this.radioButtonNcx2check.Text = "Nc2Check";
			this.radioButtonNcx2check.UseVisualStyleBackColor = true;
			this.label5.AutoSize = true;
			this.label5.Location = new Point(425, 103);
			this.label5.Name = "label5";
			this.label5.Size = new Size(53, 17);
			this.label5.TabIndex = 12;
			this.label5.Text = "STL tol";
			this.textBoxStlTol.Location = new Point(319, 98);
			this.textBoxStlTol.Name = "textBoxStlTol";
			this.textBoxStlTol.Size = new Size(100, 22);
			this.textBoxStlTol.TabIndex = 11;
			this.textBoxStlTol.Text = "0.05";
			this.checkBoxWcs.AutoSize = true;
			this.checkBoxWcs.Location = new Point(319, 70);
			this.checkBoxWcs.Name = "checkBoxWcs";
			this.checkBoxWcs.Size = new Size(90, 21);
			this.checkBoxWcs.TabIndex = 10;
			this.checkBoxWcs.Text = "Use WCS";
			this.checkBoxWcs.UseVisualStyleBackColor = true;
			this.checkBoxWcs.CheckedChanged += new EventHandler(this.checkBoxWcs_CheckedChanged);
			this.label4.AutoSize = true;
			this.label4.Location = new Point(622, 101);
			this.label4.Name = "label4";
			this.label4.Size = new Size(50, 17);
			this.label4.TabIndex = 9;
			this.label4.Text = "Fixture";
			this.label3.AutoSize = true;
			this.label3.Location = new Point(622, 71);
			this.label3.Name = "label3";
			this.label3.Size = new Size(43, 17);
			this.label3.TabIndex = 8;
			this.label3.Text = "Stock";
			this.label2.AutoSize = true;
			this.label2.Location = new Point(622, 40);
			this.label2.Name = "label2";
			this.label2.Size = new Size(75, 17);
			this.label2.TabIndex = 7;
			this.label2.Text = "Workpiece";
			this.comboBoxFixtureType.FormattingEnabled = true;
			this.comboBoxFixtureType.Items.AddRange(new object[]
			{
				"None",
				"Use old setting",
				"From level",
				"Select details",
				"Stl file"
			});
			this.comboBoxFixtureType.Location = new Point(725, 95);
			this.comboBoxFixtureType.Name = "comboBoxFixtureType";
			this.comboBoxFixtureType.Size = new Size(121, 24);
			this.comboBoxFixtureType.TabIndex = 6;
			this.comboBoxFixtureType.SelectedIndexChanged += new EventHandler(this.comboBoxFixtureType_SelectedIndexChanged);
			this.comboBoxStockType.FormattingEnabled = true;
			this.comboBoxStockType.Items.AddRange(new object[]
			{
				"None",
				"Use old setting",
				"From level",
				"Select details",
				"Stl file",
				"Use Mastercam"
			});
			this.comboBoxStockType.Location = new Point(725, 65);
			this.comboBoxStockType.Name = "comboBoxStockType";
			this.comboBoxStockType.Size = new Size(121, 24);
			this.comboBoxStockType.TabIndex = 5;
			this.comboBoxStockType.SelectedIndexChanged += new EventHandler(this.comboBoxStockType_SelectedIndexChanged);
			this.comboBoxWorkpieceType.FormattingEnabled = true;
			this.comboBoxWorkpieceType.Items.AddRange(new object[]
			{
				"None",
				"Use old setting",
				"From level",
				"Select details",
				"Stl file"
			});
			this.comboBoxWorkpieceType.Location = new Point(725, 34);
			this.comboBoxWorkpieceType.Name = "comboBoxWorkpieceType";
			this.comboBoxWorkpieceType.Size = new Size(121, 24);
			this.comboBoxWorkpieceType.TabIndex = 4;
			this.comboBoxWorkpieceType.SelectedIndexChanged += new EventHandler(this.comboBoxWorkpieceType_SelectedIndexChanged);
			this.buttonEditParan.Location = new Point(319, 307);
			this.buttonEditParan.Name = "buttonEditParan";
			this.buttonEditParan.Size = new Size(109, 35);
			this.buttonEditParan.TabIndex = 3;
			this.buttonEditParan.Text = "PARAM.";
			this.buttonEditParan.UseVisualStyleBackColor = true;
			this.buttonEditParan.Click += new EventHandler(this.buttonEditParan_Click);
			this.buttonSimulation.Location = new Point(725, 307);
			this.buttonSimulation.Name = "buttonSimulation";
			this.buttonSimulation.Size = new Size(121, 35);
			this.buttonSimulation.TabIndex = 2;
			this.buttonSimulation.Text = "SIM. RUN";
			this.buttonSimulation.UseVisualStyleBackColor = true;
			this.buttonSimulation.Click += new EventHandler(this.buttonSimulation_Click);
			this.pictureBoxMachine.BorderStyle = BorderStyle.Fixed3D;
			this.pictureBoxMachine.Location = new Point(22, 65);
			this.pictureBoxMachine.Name = "pictureBoxMachine";
			this.pictureBoxMachine.Size = new Size(291, 277);
			this.pictureBoxMachine.TabIndex = 1;
			this.pictureBoxMachine.TabStop = false;
			this.buttonSettings.Location = new Point(757, 12);
			this.buttonSettings.Name = "buttonSettings";
			this.buttonSettings.Size = new Size(101, 27);
			this.buttonSettings.TabIndex = 15;
			this.buttonSettings.Text = "Settings";
			this.buttonSettings.UseVisualStyleBackColor = true;
			this.buttonSettings.Click += new EventHandler(this.buttonSettings_Click);
			base.AutoScaleDimensions = new SizeF(8f, 16f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.ActiveCaption;
			base.ClientSize = new Size(881, 596);
			base.Controls.Add(this.buttonSettings);
			base.Controls.Add(this.groupBoxSimulation);
			base.Controls.Add(this.groupBoxPost);
			base.Controls.Add(this.label1);
			this.MaximizeBox = false;
			this.MaximumSize = new Size(899, 641);
			this.MinimumSize = new Size(899, 641);
			base.Name = "CFormHeader";
			this.Text = "PP Dorvabex";
			this.groupBoxPost.ResumeLayout(false);
			this.groupBoxPost.PerformLayout();
			this.groupBoxSimulation.ResumeLayout(false);
			this.groupBoxSimulation.PerformLayout();
			((ISupportInitialize)this.pictureBoxMachine).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Fills the dialog from a new, initialised CDorvabex and the ini's [interface] values that
		/// SIM. RUN writes. SIM. RUN is enabled only with an active machine.
		/// </summary>
		private void m_Init()
		{
			this.m_pDorvabex = new CDorvabex();
			this.m_pDorvabex.m_Init();
			this.textBoxNc.Text = this.m_pDorvabex.m_pPathPostNc;
			this.textBoxPost.Text = this.m_pDorvabex.m_pPathPost;
			this.textBoxPar.Text = this.m_pDorvabex.m_pPathPostPar;
			var pMachine = this.m_pDorvabex.m_pMachine;
			this.textBoxMachine.Text = (pMachine != null) ? pMachine.m_pName : "";
			// The picture is set only when a machine exists and its bitmap file is present.
			// Otherwise it is cleared, which also applies when Settings calls m_Init again.
			this.pictureBoxMachine.Image = (pMachine != null && File.Exists(pMachine.m_pPathBmp)) ? Image.FromFile(pMachine.m_pPathBmp) : null;

			string pStlTol = CIniFile.m_GetValueString("interface", "stl-tol");
			// An empty ini value keeps the box's current text, which on first load is the
			// designer's 0.05.
			if (pStlTol != "")
			{
				this.textBoxStlTol.Text = pStlTol;
			}
			// Any nonzero stored value checks the box, and SIM. RUN only writes 0 or 1.
			this.checkBoxWcs.Checked = CIniFile.m_GetValueInt("interface", "use-wcs") != 0;
			// sim-type 0 to 3 as SIM. RUN writes it; without one the designer's choice stays.
			RadioButton[] pSimTypes = { this.radioButtonNcx2check, this.radioButtonSimPost, this.radioButtonVnck, this.radioButtonVtnc };
			int pSimType;
			// A stored "2", for example, checks VNCK, while "4", "-1" or non-numeric text fails
			// the parse or range test and changes nothing.
			if (int.TryParse(CIniFile.m_GetValueString("interface", "sim-type"), out pSimType) && pSimType >= 0 && pSimType < pSimTypes.Length)
			{
				pSimTypes[pSimType].Checked = true;
			}
			this.buttonSimulation.Enabled = this.m_pDorvabex.m_pActiveMachine;
		}

		/// <summary>
		/// Returns the typed tolerance, or a default of 0.03 in metric units and 0.03 / 25 = 0.0012
		/// otherwise. Parsing uses the invariant culture and allows only a decimal point, so "0.05"
		/// gives 0.05, while "0,05", "-0.05" or " 0.05" fall back to the default.
		/// </summary>
		public double m_GetStlTol()
		{
			double result = 0.03;
			if (!Module1.IsMetric())
			{
				result = 0.03 / 25.0;
			}
			double parsed;
			if (double.TryParse(this.textBoxStlTol.Text, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out parsed))
			{
				result = parsed;
			}
			return result;
		}

		private void buttonReplacePost_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				this.textBoxPost.Text = openFileDialog.FileName;
			}
		}

		private void buttonReplacePar_Click(object sender, EventArgs e)
		{
			// The copies take the post's path, so with no post there is nowhere to put them.
			if (this.textBoxPost.Text.Length == 0)
			{
				MessageBox.Show("No post file is selected.", "EVRAZO");
				return;
			}
			OpenFileDialog openFileDialog = new OpenFileDialog();
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				string fileName = openFileDialog.FileName;
				// The .red companion is looked for beside the chosen file, under the same base
				// name.
				string pSourceRed = Path.ChangeExtension(fileName, ".red");
				string pPathPost = this.textBoxPost.Text;
				// Both copies overwrite files next to the current post file, taking its base name
				// with .par and .red extensions.
				string pPathPar = Path.ChangeExtension(pPathPost, ".par");
				string destFileName = Path.ChangeExtension(pPathPost, ".red");
				// For example, with post mill.pst and chosen file a.par, a.par is copied to
				// mill.par, and a.red to mill.red. Either copy is skipped when its source file is
				// missing.
				if (File.Exists(fileName))
				{
					File.Copy(fileName, pPathPar, true);
				}
				if (File.Exists(pSourceRed))
				{
					File.Copy(pSourceRed, destFileName, true);
				}
			}
		}

		private void buttonPost_Click(object sender, EventArgs e)
		{
			string pNcName = this.textBoxNc.Text;
			string pPostName = this.textBoxPost.Text;
			string pParName = this.textBoxPar.Text;
			// The NCI path comes from CDorvabex, not from the dialog. The form closes whether or
			// not the post succeeded, after showing any error.
			if (!this.m_pDorvabex.m_RunPost(this.m_pDorvabex.m_pPathPostNci, pNcName, pPostName, pParName))
			{
				MessageBox.Show(this.m_pDorvabex.m_pLastError, "EVRAZO");
			}
			base.Close();
		}

		private void buttonSimulation_Click(object sender, EventArgs e)
		{
			string iniPath = CIniFile.m_GetPath();
			// The XML is written beside the ini file, using the ini path with its extension
			// changed to xml, before any setting is saved or the post runs.
			new CXmlMcx().m_Write(Path.ChangeExtension(iniPath, "xml"));
			CIniFile.m_SetValueString("interface", "stl-tol", this.textBoxStlTol.Text);
			CIniFile.m_SetValueInt("interface", "use-wcs", this.checkBoxWcs.Checked ? 1 : 0);
			// These numbers are the indices m_Init uses to find the radio button again, so they
			// must stay in step with the order of its array.
			if (this.radioButtonNcx2check.Checked)
			{
				CIniFile.m_SetValueInt("interface", "sim-type", 0);
			}
			if (this.radioButtonSimPost.Checked)
			{
				CIniFile.m_SetValueInt("interface", "sim-type", 1);
			}
			if (this.radioButtonVnck.Checked)
			{
				CIniFile.m_SetValueInt("interface", "sim-type", 2);
			}
			if (this.radioButtonVtnc.Checked)
			{
				CIniFile.m_SetValueInt("interface", "sim-type", 3);
			}
			string pNcName = this.textBoxNc.Text;
			string pPostName = this.textBoxPost.Text;
			string pParName = this.textBoxPar.Text;
			// A failed post ends the click here, so the simulator is never started after a failed
			// post.
			if (!this.m_pDorvabex.m_RunPost(this.m_pDorvabex.m_pPathPostNci, pNcName, pPostName, pParName))
			{
				MessageBox.Show(this.m_pDorvabex.m_pLastError, "EVRAZO");
				base.Close();
				return;
			}
			double stlTol = this.m_GetStlTol();
			bool pSucc = false;
			bool writeArchiv = this.checkBoxWriteArchiv.Checked;
			// Without a machine, no simulation is attempted and the dialog just closes.
			if (this.m_pDorvabex.m_pMachine != null)
			{
				if (this.radioButtonNcx2check.Checked)
				{
					pSucc = this.m_pDorvabex.m_RunSimulation(this.m_pDorvabex.m_pMachine, 0, stlTol, writeArchiv);
				}
				if (this.radioButtonSimPost.Checked)
				{
					pSucc = this.m_pDorvabex.m_RunSimulation(this.m_pDorvabex.m_pMachine, 1, stlTol, writeArchiv);
				}
				if (this.radioButtonVnck.Checked)
				{
					pSucc = this.m_pDorvabex.m_RunSimulation(this.m_pDorvabex.m_pMachine, 2, stlTol, writeArchiv);
				}
				if (this.radioButtonVtnc.Checked)
				{
					pSucc = this.m_pDorvabex.m_RunSimulation(this.m_pDorvabex.m_pMachine, 3, stlTol, writeArchiv);
				}
				// pSucc stays false if no simulator radio button is checked, so the error message
				// is also shown in that case.
				if (!pSucc)
				{
					MessageBox.Show(this.m_pDorvabex.m_pLastError, "EVRAZO");
				}
				base.Close();
			}
			base.Close();
		}

		private void buttonSettings_Click(object sender, EventArgs e)
		{
			CFormSettings pFormSettings = new CFormSettings();
			pFormSettings.ShowDialog();
			pFormSettings.Dispose();
			// m_Init builds a fresh CDorvabex and refills every field from it and the ini, so
			// paths typed in before opening Settings are replaced.
			this.m_Init();
		}

		private void buttonEditParan_Click(object sender, EventArgs e)
		{
			// The dialog edits the .red path held by CDorvabex, not one derived from the post box,
			// and the using block disposes it once it closes.
			using (CFormParameter pFormParameter = new CFormParameter(this.m_pDorvabex.m_pPathPostRed))
			{
				pFormParameter.ShowDialog();
			}
		}

		/// <summary>
		/// Choosing "Use old setting" (index 1), or having no machine, does nothing. Any other
		/// choice writes the STL file with 1 as the second argument, the same call the stock and
		/// fixture handlers make with 2 and 3.
		/// </summary>
		private unsafe void comboBoxWorkpieceType_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.m_pUseWcs = (this.checkBoxWcs.Checked ? 1 : 0);
			int selectedIndex = this.comboBoxWorkpieceType.SelectedIndex;
			if (selectedIndex != 1 && this.m_pDorvabex.m_pMachine != null)
			{
				CWnd* pWnd = Module1.GetWndFromHandle((HWND__*)this.Handle.ToPointer());
				// For "Select details" (index 3), the dialog is hidden during the write and shown
				// again afterwards, whether or not the write succeeded.
				if (selectedIndex == 3)
				{
					this.Hide();
				}
				double stlTol = this.m_GetStlTol();
				if (!this.m_pDorvabex.m_WriteStlFile(this.m_pDorvabex.m_pMachine, 1, selectedIndex, Convert.ToBoolean(this.m_pUseWcs), stlTol, pWnd))
				{
					MessageBox.Show(this.m_pDorvabex.m_GetLastError(), "EVRAZO");
				}
				if (selectedIndex == 3)
				{
					base.Show();
				}
			}
		}

		/// <summary>
		/// Follows the workpiece handler with 2 as the second argument. The stock list's sixth
		/// entry, at index 5, is passed on like the others.
		/// </summary>
		private unsafe void comboBoxStockType_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.m_pUseWcs = (this.checkBoxWcs.Checked ? 1 : 0);
			int selectedIndex = this.comboBoxStockType.SelectedIndex;
			if (selectedIndex != 1 && this.m_pDorvabex.m_pMachine != null)
			{
				CWnd* pWnd = Module1.GetWndFromHandle((HWND__*)this.Handle.ToPointer());
				if (selectedIndex == 3)
				{
					this.Hide();
				}
				double stlTol = this.m_GetStlTol();
				if (!this.m_pDorvabex.m_WriteStlFile(this.m_pDorvabex.m_pMachine, 2, selectedIndex, Convert.ToBoolean(this.m_pUseWcs), stlTol, pWnd))
				{
					MessageBox.Show(this.m_pDorvabex.m_GetLastError(), "EVRAZO");
				}
				if (selectedIndex == 3)
				{
					base.Show();
				}
			}
		}

		/// <summary>
		/// Follows the workpiece handler, passing 3 as the second argument.
		/// </summary>
		private unsafe void comboBoxFixtureType_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.m_pUseWcs = (this.checkBoxWcs.Checked ? 1 : 0);
			int selectedIndex = this.comboBoxFixtureType.SelectedIndex;
			if (selectedIndex != 1 && this.m_pDorvabex.m_pMachine != null)
			{
				CWnd* pWnd = Module1.GetWndFromHandle((HWND__*)this.Handle.ToPointer());
				if (selectedIndex == 3)
				{
					this.Hide();
				}
				double stlTol = this.m_GetStlTol();
				if (!this.m_pDorvabex.m_WriteStlFile(this.m_pDorvabex.m_pMachine, 3, selectedIndex, Convert.ToBoolean(this.m_pUseWcs), stlTol, pWnd))
				{
					MessageBox.Show(this.m_pDorvabex.m_GetLastError(), "EVRAZO");
				}
				if (selectedIndex == 3)
				{
					base.Show();
				}
			}
		}

		private void checkBoxWcs_CheckedChanged(object sender, EventArgs e)
		{
			this.m_pUseWcs = (this.checkBoxWcs.Checked ? 1 : 0);
		}

		private void buttonNcHeader_Click(object sender, EventArgs e)
		{
		}

		private void checkBoxWriteArchiv_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void radioButtonVnck_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void textBoxMachine_TextChanged(object sender, EventArgs e)
		{
		}

		private Button buttonPost;

		private TextBox textBoxNc;

		/// <summary>
		/// Holds 0 or 1 mirroring the Use WCS box. Its handler and each combo handler refresh it
		/// before it is converted to the bool passed to m_WriteStlFile.
		/// </summary>
		private int m_pUseWcs;

		/// <summary>
		/// Replaced by a new instance on every m_Init, including after Settings closes.
		/// </summary>
		private CDorvabex m_pDorvabex;

		private Label labelNc;

		private TextBox textBoxPost;

		private TextBox textBoxPar;

		private Label labelPost;

		private Label labelPar;

		private Button buttonReplacePost;

		private Button buttonReplacePar;

		private Label label1;

		private GroupBox groupBoxPost;

		private GroupBox groupBoxSimulation;

		private Button buttonSimulation;

		private PictureBox pictureBoxMachine;

		private Button buttonSettings;

		private Button buttonEditParan;

		private Label label4;

		private Label label3;

		private Label label2;

		private ComboBox comboBoxFixtureType;

		private ComboBox comboBoxStockType;

		private ComboBox comboBoxWorkpieceType;

		private CheckBox checkBoxWcs;

		private Label label5;

		private TextBox textBoxStlTol;

		private RadioButton radioButtonSimPost;

		private RadioButton radioButtonNcx2check;

		private Button buttonNcHeader;

		private Label labelMachine;

		private TextBox textBoxMachine;

		private RadioButton radioButtonVnck;

		private CheckBox checkBoxWriteArchiv;

		private RadioButton radioButtonVtnc;

		private Container components;
	}
}
