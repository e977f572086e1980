/*
 * Starts the test program: the main window builds one Database from the ConnectionString setting
 * and one empty Table, and each of its three buttons opens a test dialog modally on one of them.
 * The dialogs get the same instances on every click, so a Table edited in one opening is what the
 * next opening shows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SDBees.DB;

namespace SDBees.DBTest {
	/// <summary>
	/// Main window. Holds the Database of the ConnectionString setting and one Table, and opens
	/// each test form on them as a dialog.
	/// </summary>
	public class MainForm : Form {
		public MainForm() {
			InitializeComponent();
			mDatabase = new Database(global::DBTest.Properties.Settings.Default.ConnectionString);
			mTable = new Table();
		}

		#region MSWin
		/// <summary>
		/// ShowDialog does not dispose a form when it closes, so each handler disposes its dialog
		/// after it returns.
		/// </summary>
		private void bnRooms_Click(object sender, EventArgs e) {
			frmTestRoom frmTestRoom = new frmTestRoom();
			frmTestRoom.Database = mDatabase;
			frmTestRoom.ShowDialog();
			frmTestRoom.Dispose();
		}

		private void bnSql_Click(object sender, EventArgs e) {
			frmSqlExecute frmSqlExecute = new frmSqlExecute();
			frmSqlExecute.Database = mDatabase;
			frmSqlExecute.ShowDialog();
			frmSqlExecute.Dispose();
		}

		/// <summary>
		/// The window's one mTable is handed over each time, so the dialog edits that table in
		/// place.
		/// </summary>
		private void bnTable_Click(object sender, EventArgs e) {
			frmEditTable frmEditTable = new frmEditTable();
			frmEditTable.Table = mTable;
			frmEditTable.ShowDialog();
			frmEditTable.Dispose();
		}
		#endregion

		#region Private Members
		private Database mDatabase;
		private Table mTable;
		#endregion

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
			this.bnRooms = new System.Windows.Forms.Button();
			this.bnSql = new System.Windows.Forms.Button();
			this.bnTable = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// bnRooms
			// 
			this.bnRooms.Location = new System.Drawing.Point(12, 12);
			this.bnRooms.Name = "bnRooms";
			this.bnRooms.Size = new System.Drawing.Size(160, 23);
			this.bnRooms.TabIndex = 0;
			this.bnRooms.Text = "&Räume";
			this.bnRooms.UseVisualStyleBackColor = true;
			this.bnRooms.Click += new System.EventHandler(this.bnRooms_Click);
			// 
			// bnSql
			// 
			this.bnSql.Location = new System.Drawing.Point(12, 41);
			this.bnSql.Name = "bnSql";
			this.bnSql.Size = new System.Drawing.Size(160, 23);
			this.bnSql.TabIndex = 1;
			this.bnSql.Text = "&SQL ausführen";
			this.bnSql.UseVisualStyleBackColor = true;
			this.bnSql.Click += new System.EventHandler(this.bnSql_Click);
			// 
			// bnTable
			// 
			this.bnTable.Location = new System.Drawing.Point(12, 70);
			this.bnTable.Name = "bnTable";
			this.bnTable.Size = new System.Drawing.Size(160, 23);
			this.bnTable.TabIndex = 2;
			this.bnTable.Text = "&Tabelle bearbeiten";
			this.bnTable.UseVisualStyleBackColor = true;
			this.bnTable.Click += new System.EventHandler(this.bnTable_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(184, 105);
			this.Controls.Add(this.bnTable);
			this.Controls.Add(this.bnSql);
			this.Controls.Add(this.bnRooms);
			this.Name = "MainForm";
			this.Text = "DB Test";
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.Button bnRooms;
		private System.Windows.Forms.Button bnSql;
		private System.Windows.Forms.Button bnTable;
		#endregion
	}
}
