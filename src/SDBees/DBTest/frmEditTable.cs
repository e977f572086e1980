/*
 * Provides a dialog for editing a Table's name and column list. The caller sets Table before the
 * form loads, and Load fills the name box and list view from it. Load also keeps a parallel list
 * of Column objects in mColumns whose indexes match the list view items. Label edits and the add
 * menu change only mColumns and the list view. OK writes the name box back to the table and closes
 * only when that name is non-empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using SDBees.DB;

namespace SDBees.DBTest {
	public class frmEditTable : Form {
		#region Public Properties
		public Table Table {
			get { return mTable; }
			set { mTable = value; }
		}
		#endregion

		#region MSWin
		public frmEditTable() {
			InitializeComponent();
			mColumns = new ArrayList();
		}

		/// <summary>
		/// Cuts the embedded bitmap into 16x16 images for the list view (the size set on
		/// ilColumns), then fills the controls from the table; each column item shows image index
		/// 2.
		/// </summary>
		private void frmEditTable_Load(object sender, EventArgs e) {
			Assembly assy = Assembly.GetExecutingAssembly();
			Stream stream = assy.GetManifestResourceStream("DBTest.ColumnImage.bmp");
			Image image = new Bitmap(stream);
			stream.Close();

			ilColumns.Images.AddStrip(image);

			SetFromObject();
		}
		/// <summary>
		/// With no table or an empty name, SetToObject returns false and the dialog stays open;
		/// Cancel closes through its own DialogResult.
		/// </summary>
		private void bnOK_Click(object sender, EventArgs e) {
			if (SetToObject()) {
				DialogResult = DialogResult.OK;
				Close();
			}
		}
		#endregion

		#region On ListView
		private void lvColumns_AfterLabelEdit(object sender, LabelEditEventArgs e) {
			string label = e.Label;
			// Label is null when the edit ends without a change, so there is nothing to check.
			if (label == null) {
				return;
			}

			// Duplicates ---------------
			bool bDuplicates = false;
			// Skips the edited item's own index, so keeping its current name is allowed; with
			// columns id and name, renaming item 1 to id matches index 0 and the edit is
			// cancelled.
			for(int i = 0; i < mColumns.Count; i++) {
				if (i != e.Item) {
					Column currColumn = (Column)mColumns[i];
					if (currColumn.Name == label) {
						bDuplicates = true;
						break;
					}
				}
			}
			if (bDuplicates) {
				string text = "Column '" + label + "' already exists and duplicates are not allowed!";
				MessageBox.Show(text);
				e.CancelEdit = true;
				}
			else {
				Column column = (Column)mColumns[e.Item];
				column.Name = label;
			}
			// Duplicates -------End
		}

		private void addColumnToolStripMenuItem_Click(object sender, EventArgs e) {
			// With two items already listed, the new column is named Spalte3.
			int count = lvColumns.Items.Count + 1;
			string name = "Spalte" + count.ToString();

			Column column = new Column();
			column.Name = name;
			mColumns.Add(column);

			lvColumns.Items.Add(column.Name, 2);
		}
		#endregion


		#region Private Members
		private void SetFromObject() {
			if (mTable != null) {
				ebName.Text = mTable.Name;

				foreach (KeyValuePair<string, Column> i in mTable.Columns) {
					Column column = i.Value;

					lvColumns.Items.Add(column.Name, 2);
					// Stores a new Column built from each table column, so renames act on these
					// objects rather than on those in mTable.Columns.
					Column clone = new Column(column);
					mColumns.Add(clone);
				}
			}
		}

		private bool SetToObject() {
			if (mTable != null) {
				mTable.Name = ebName.Text;
				return mTable.Name != "";
			}
			else return false;
		}


		private Table mTable;
		private ArrayList mColumns;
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
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.ebName = new System.Windows.Forms.TextBox();
			this.bnOK = new System.Windows.Forms.Button();
			this.bnCancel = new System.Windows.Forms.Button();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.columnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.primaryKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.splitColumn = new System.Windows.Forms.SplitContainer();
			this.lvColumns = new System.Windows.Forms.ListView();
			this.ilColumns = new System.Windows.Forms.ImageList( this.components );
			this.menuStrip1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.splitColumn.Panel1.SuspendLayout();
			this.splitColumn.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 30);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(38, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "Name:";
			// 
			// ebName
			// 
			this.ebName.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.ebName.Location = new System.Drawing.Point(81, 27);
			this.ebName.Name = "ebName";
			this.ebName.Size = new System.Drawing.Size(285, 20);
			this.ebName.TabIndex = 5;
			// 
			// bnOK
			// 
			this.bnOK.Location = new System.Drawing.Point(550, 390);
			this.bnOK.Name = "bnOK";
			this.bnOK.Size = new System.Drawing.Size(75, 23);
			this.bnOK.TabIndex = 8;
			this.bnOK.Text = "&OK";
			this.bnOK.UseVisualStyleBackColor = true;
			this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
			// 
			// bnCancel
			// 
			this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bnCancel.Location = new System.Drawing.Point(631, 390);
			this.bnCancel.Name = "bnCancel";
			this.bnCancel.Size = new System.Drawing.Size(75, 23);
			this.bnCancel.TabIndex = 9;
			this.bnCancel.Text = "&Abbrechen";
			this.bnCancel.UseVisualStyleBackColor = true;
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.columnsToolStripMenuItem} );
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(718, 24);
			this.menuStrip1.TabIndex = 6;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// columnsToolStripMenuItem
			// 
			this.columnsToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.addColumnToolStripMenuItem,
            this.deleteColumnToolStripMenuItem,
            this.toolStripMenuItem1,
            this.primaryKeyToolStripMenuItem} );
			this.columnsToolStripMenuItem.Name = "columnsToolStripMenuItem";
			this.columnsToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
			this.columnsToolStripMenuItem.Text = "&Spalten";
			// 
			// addColumnToolStripMenuItem
			// 
			this.addColumnToolStripMenuItem.Name = "addColumnToolStripMenuItem";
			this.addColumnToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
			this.addColumnToolStripMenuItem.Text = "&Hinzufügen";
			this.addColumnToolStripMenuItem.Click += new System.EventHandler(this.addColumnToolStripMenuItem_Click);
			// 
			// deleteColumnToolStripMenuItem
			// 
			this.deleteColumnToolStripMenuItem.Name = "deleteColumnToolStripMenuItem";
			this.deleteColumnToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
			this.deleteColumnToolStripMenuItem.Text = "&Löschen";
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(154, 6);
			// 
			// primaryKeyToolStripMenuItem
			// 
			this.primaryKeyToolStripMenuItem.Name = "primaryKeyToolStripMenuItem";
			this.primaryKeyToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
			this.primaryKeyToolStripMenuItem.Text = "&Primärschlüssel";
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.groupBox1.Controls.Add(this.splitColumn);
			this.groupBox1.Location = new System.Drawing.Point(12, 53);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(694, 331);
			this.groupBox1.TabIndex = 7;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Spalten Definition:";
			// 
			// splitColumn
			// 
			this.splitColumn.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splitColumn.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitColumn.Location = new System.Drawing.Point(3, 16);
			this.splitColumn.Name = "splitColumn";
			// 
			// splitColumn.Panel1
			// 
			this.splitColumn.Panel1.Controls.Add(this.lvColumns);
			this.splitColumn.Size = new System.Drawing.Size(688, 312);
			this.splitColumn.SplitterDistance = 275;
			this.splitColumn.TabIndex = 0;
			// 
			// lvColumns
			// 
			this.lvColumns.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvColumns.FullRowSelect = true;
			this.lvColumns.GridLines = true;
			this.lvColumns.LabelEdit = true;
			this.lvColumns.Location = new System.Drawing.Point(0, 0);
			this.lvColumns.Name = "lvColumns";
			this.lvColumns.Size = new System.Drawing.Size(271, 308);
			this.lvColumns.SmallImageList = this.ilColumns;
			this.lvColumns.TabIndex = 0;
			this.lvColumns.UseCompatibleStateImageBehavior = false;
			this.lvColumns.View = System.Windows.Forms.View.List;
			this.lvColumns.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lvColumns_AfterLabelEdit);
			// 
			// ilColumns
			// 
			this.ilColumns.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.ilColumns.ImageSize = new System.Drawing.Size(16, 16);
			this.ilColumns.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// frmEditTable
			// 
			this.AcceptButton = this.bnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.bnCancel;
			this.ClientSize = new System.Drawing.Size(718, 425);
			this.Controls.Add(this.bnCancel);
			this.Controls.Add(this.bnOK);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.ebName);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "frmEditTable";
			this.Text = "Tabelle Bearbeiten";
			this.Load += new System.EventHandler(this.frmEditTable_Load);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.splitColumn.Panel1.ResumeLayout(false);
			this.splitColumn.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.TextBox ebName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem columnsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addColumnToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteColumnToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem primaryKeyToolStripMenuItem;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.SplitContainer splitColumn;
		private System.Windows.Forms.ListView lvColumns;
		private System.Windows.Forms.Button bnOK;
		private System.Windows.Forms.Button bnCancel;
		private System.Windows.Forms.ImageList ilColumns;
		#endregion
	}

}
