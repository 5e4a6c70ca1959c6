/*
 * Shows a fixed-size dialog with the program name and version on one label; OK is also the accept
 * button and closes it with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace CWContestRunner
{
    public partial class abtForm : Form
    {
        public abtForm()
        {
            InitializeComponent();
        }

        #region Автосгенерированный код конструктора
        private void InitializeComponent()
        {
            lblName = new System.Windows.Forms.Label();
            btnOK = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // lblName
            // 
            lblName.Font = new System.Drawing.Font("Times New Roman", 16.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            lblName.Location = new System.Drawing.Point(12, 12);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(296, 70);
            lblName.TabIndex = 0;
            lblName.Text = "CW Contest Prelude\nv. 1.00b";
            lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOK
            // 
            btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOK.Location = new System.Drawing.Point(122, 92);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 28);
            btnOK.TabIndex = 1;
            btnOK.Text = "OK";
            // 
            // abtForm
            // 
            AcceptButton = btnOK;
            BackColor = System.Drawing.Color.FromArgb(171, 192, 220);
            ClientSize = new System.Drawing.Size(320, 132);
            Controls.Add(btnOK);
            Controls.Add(lblName);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "abtForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "?";
            ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Button btnOK;
        #endregion
    }
}
