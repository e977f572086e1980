/*
 * Runs the SQL text typed into the box against the Database set by the caller and reports the
 * outcome, either in an frmError dialog carrying the returned error or in a message box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SDBees.DB;
using SDBees.DB.Forms;

namespace SDBees.DBTest {
	public class frmSqlExecute : Form {
		#region Public Properties
		public Database Database {
			get {return mDatabase;}
			set {mDatabase = value;}
		}
		#endregion

		private Database mDatabase;

		public frmSqlExecute() {
			InitializeComponent();
		}

		private void bnExecute_Click(object sender, EventArgs e) {
			// Without a database the click does nothing.
			if (mDatabase != null) {
				string query = ebCommandString.Text;

				Error error = null;
				// The whole text goes to ExecuteCommand as one command string; a false result is
				// the failure case.
				if (!mDatabase.ExecuteCommand(query, ref error)) {
					frmError frmError = new frmError("Fehler beim Ausführen der SQL Anweisung!", "Fehler", error);
					frmError.ShowDialog();
					// A form shown with ShowDialog is hidden, not disposed, when it closes, so it
					// is disposed here.
					frmError.Dispose();
				}
				else {
					MessageBox.Show("Successfully executed command.");
				}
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
			this.ebCommandString = new System.Windows.Forms.TextBox();
			this.bnExecute = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ebCommandString
			// 
			this.ebCommandString.Location = new System.Drawing.Point(12, 12);
			this.ebCommandString.Multiline = true;
			this.ebCommandString.Name = "ebCommandString";
			this.ebCommandString.Size = new System.Drawing.Size(648, 276);
			this.ebCommandString.TabIndex = 0;
			// 
			// bnExecute
			// 
			this.bnExecute.Location = new System.Drawing.Point(585, 294);
			this.bnExecute.Name = "bnExecute";
			this.bnExecute.Size = new System.Drawing.Size(75, 23);
			this.bnExecute.TabIndex = 1;
			this.bnExecute.Text = "&Ausführen";
			this.bnExecute.UseVisualStyleBackColor = true;
			this.bnExecute.Click += new System.EventHandler(this.bnExecute_Click);
			// 
			// frmSqlExecute
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(672, 329);
			this.Controls.Add(this.bnExecute);
			this.Controls.Add(this.ebCommandString);
			this.Name = "frmSqlExecute";
			this.Text = "frmSqlExecute";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.TextBox ebCommandString;
		private System.Windows.Forms.Button bnExecute;
		#endregion

	}
}
