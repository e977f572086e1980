using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SDBees.DB.Forms {
	/// <summary>
	/// Dialog titled caption that shows message and below it every message of error.
	/// </summary>
	public class frmError : Form {
		public frmError(string message, string caption, Error error) {
			InitializeComponent();
			Text = caption;
			lblMessage.Text = message;
			if (error != null) {
				ebErrors.Text = error.ToString();
			}
		}

		#region Die Initializations
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() {
			this.lblMessage = new System.Windows.Forms.Label();
			this.ebErrors = new System.Windows.Forms.TextBox();
			this.bnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.AutoSize = true;
			this.lblMessage.Location = new System.Drawing.Point(12, 12);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.TabIndex = 0;
			// 
			// ebErrors
			// 
			this.ebErrors.Location = new System.Drawing.Point(12, 36);
			this.ebErrors.Multiline = true;
			this.ebErrors.Name = "ebErrors";
			this.ebErrors.ReadOnly = true;
			this.ebErrors.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.ebErrors.Size = new System.Drawing.Size(448, 150);
			this.ebErrors.TabIndex = 1;
			// 
			// bnOK
			// 
			this.bnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bnOK.Location = new System.Drawing.Point(385, 192);
			this.bnOK.Name = "bnOK";
			this.bnOK.Size = new System.Drawing.Size(75, 23);
			this.bnOK.TabIndex = 2;
			this.bnOK.Text = "&OK";
			this.bnOK.UseVisualStyleBackColor = true;
			// 
			// frmError
			// 
			this.AcceptButton = this.bnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(472, 227);
			this.Controls.Add(this.bnOK);
			this.Controls.Add(this.ebErrors);
			this.Controls.Add(this.lblMessage);
			this.Name = "frmError";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.TextBox ebErrors;
		private System.Windows.Forms.Button bnOK;
		#endregion
	}
}
