/*
 * A fixed-size WinForms dialog that shows a product name, ID and SIM number and asks for two
 * codes. The OK button copies both text boxes into m_pCode1 and m_pCode2 and closes the form.
 * Closing it any other way leaves the two fields null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvraZoNet
{
	public class CFormLicense : Form
	{
		private Label label1;
		private Label label3;
		private Label label2;
		private Label labelProductName;
		private Label labelSimNumber;
		private Label labelProductId;
		private TextBox textBoxCode1;
		private TextBox textBoxCode2;
		private Button buttonOk;
		public string m_pCode1;
		public string m_pCode2;
		private Label label4;
		private Label label5;
		private Container components = null;

		/// <summary>
		/// If building the controls or setting the labels throws, the finally block disposes the
		/// half-built form before the exception propagates.
		/// </summary>
		public CFormLicense(string pProduct, int pProductId, int pSimNumber)
		{
            bool ok = false;

            try
            {
                InitializeComponent();
                labelProductName.Text = pProduct;
                labelProductId.Text = Convert.ToString(pProductId);
                labelSimNumber.Text = Convert.ToString(pSimNumber);
                ok = true;
            }
            finally
            {
                if (!ok) base.Dispose(true);
            }
        }

        /// <summary>
        /// The components container is disposed only on an explicit dispose, and base.Dispose runs
        /// even if that throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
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

		private void InitializeComponent()
		{
			label1 = new Label();
			label3 = new Label();
			label2 = new Label();
			labelProductName = new Label();
			labelSimNumber = new Label();
			labelProductId = new Label();
			textBoxCode1 = new TextBox();
			textBoxCode2 = new TextBox();
			buttonOk = new Button();
			label4 = new Label();
			label5 = new Label();
			SuspendLayout();
			label1.AutoSize = true;
			label1.Location = new Point(16, 13);
			label1.Name = "label1";
			label1.Size = new Size(84, 17);
			label1.TabIndex = 0;
			label1.Text = "PRODUCT :";
			label3.AutoSize = true;
			label3.Location = new Point(16, 68);
			label3.Name = "label3";
			label3.Size = new Size(29, 17);
			label3.TabIndex = 1;
			label3.Text = "ID :";
			label2.AutoSize = true;
			label2.Location = new Point(16, 40);
			label2.Name = "label2";
			label2.Size = new Size(39, 17);
			label2.TabIndex = 2;
			label2.Text = "SIM :";
			labelProductName.AutoSize = true;
			labelProductName.Location = new Point(110, 13);
			labelProductName.Name = "labelProductName";
			labelProductName.Size = new Size(46, 17);
			labelProductName.TabIndex = 3;
			labelProductName.Text = "label4";
			labelSimNumber.AutoSize = true;
			labelSimNumber.Location = new Point(110, 40);
			labelSimNumber.Name = "labelSimNumber";
			labelSimNumber.Size = new Size(46, 17);
			labelSimNumber.TabIndex = 4;
			labelSimNumber.Text = "label4";
			labelProductId.AutoSize = true;
			labelProductId.Location = new Point(110, 68);
			labelProductId.Name = "labelProductId";
			labelProductId.Size = new Size(46, 17);
			labelProductId.TabIndex = 5;
			labelProductId.Text = "label4";
			textBoxCode1.Location = new Point(460, 110);
			textBoxCode1.Name = "textBoxCode1";
			textBoxCode1.Size = new Size(132, 22);
			textBoxCode1.TabIndex = 6;
			textBoxCode2.Location = new Point(460, 139);
			textBoxCode2.Name = "textBoxCode2";
			textBoxCode2.Size = new Size(132, 22);
			textBoxCode2.TabIndex = 7;
			buttonOk.Location = new Point(460, 177);
			buttonOk.Name = "buttonOk";
			buttonOk.Size = new Size(132, 26);
			buttonOk.TabIndex = 8;
			buttonOk.Text = "OK";
			buttonOk.UseVisualStyleBackColor = true;
			buttonOk.Click += new System.EventHandler(buttonOk_Click);
			label4.AutoSize = true;
			label4.Location = new Point(354, 110);
			label4.Name = "label4";
			label4.Size = new Size(67, 17);
			label4.TabIndex = 9;
			label4.Text = "CODE 1 :";
			label5.AutoSize = true;
			label5.Location = new Point(354, 143);
			label5.Name = "label5";
			label5.Size = new Size(67, 17);
			label5.TabIndex = 10;
			label5.Text = "CODE 2 :";
			AutoScaleDimensions = new SizeF(8f, 16f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = SystemColors.ActiveCaption;
			ClientSize = new Size(604, 212);
			Controls.Add(label5);
			Controls.Add(label4);
			Controls.Add(buttonOk);
			Controls.Add(textBoxCode2);
			Controls.Add(textBoxCode1);
			Controls.Add(labelProductId);
			Controls.Add(labelSimNumber);
			Controls.Add(labelProductName);
			Controls.Add(label2);
			Controls.Add(label3);
			Controls.Add(label1);
			MaximizeBox = false;
			MaximumSize = new Size(622, 257);
			MinimizeBox = false;
			MinimumSize = new Size(622, 257);
			Name = "CFormLicense";
			Text = "License manager";
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// The codes are copied only here, so callers read them after the dialog closes.
		/// </summary>
		private void buttonOk_Click(object sender, EventArgs e)
		{
			m_pCode1 = textBoxCode1.Text;
			m_pCode2 = textBoxCode2.Text;
			Close();
		}
	}
}
