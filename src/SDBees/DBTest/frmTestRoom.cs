/*
 * Exercises the Room and RoomAttributes1 classes against a database. On load it makes sure both
 * tables exist and lists every stored room name. The Create button inserts numbered rooms, each
 * with an attributes row under the same id, and the Modify button renames every room; both refresh
 * the list afterwards. The caller must set Database before showing the form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SDBees.DB;

namespace SDBees.DBTest {
	public class frmTestRoom : Form {
		#region Public Properties
		public Database Database {
			get { return mDatabase; }
			set { mDatabase = value; }
		}

		public frmTestRoom() {
			InitializeComponent();
		}
		#endregion

		#region MSWin
		private void frmTestRoom_Load(object sender, EventArgs e) {
			// The tables must exist before UpdateRoomListBox queries them.
			Room.UpdateTableSchema(mDatabase);
			RoomAttributes1.UpdateTableSchema(mDatabase);
			UpdateRoomListBox();
		}
		#endregion
		#region Private Members
		protected void UpdateRoomListBox() {
			lbRoomNames.Items.Clear();
			ArrayList rooms = null;
			Error error = null;
			// FindAllRooms fills rooms with primary key values; each is loaded into a fresh Room,
			// and rooms that fail to load are left out of the list.
			if (Room.FindAllRooms(mDatabase, ref rooms, ref error) > 0) {
				for (int i = 0; i < rooms.Count; i++) {
					Room room = new Room();

					if (room.Load(mDatabase, rooms[i], ref error)) {
						lbRoomNames.Items.Add(room.Name);
					}
				}
			}
			Error.Display("Raumliste konnte nicht bestimmt werden!", error);
		}

		private void bnCreate_Click(object sender, EventArgs e) {
			Error error = null;
			// Runs for i = 1 to 19; for i = 2 the room is named Raum Nr. 2 with area 14,
			// circumference 24.5 and heating load 34.466.
			for (int i = 1; i < 20; i++) {
				Room room = new Room();
				room.Database = Database;
				room.Name = "Raum Nr. " + i.ToString();
				room.Save(ref error);

				RoomAttributes1 roomAttributes = new RoomAttributes1();
				roomAttributes.Database = Database;
				// Room reloads its id on insert, so after Save room.Id holds the generated key;
				// the attributes table has no auto-increment key and takes that value.
				roomAttributes.Id = room.Id;
				roomAttributes.Area = 7 * i;
				roomAttributes.Circumference = 12.25 * i;
				roomAttributes.HeatingLoad = 17.233 * i;
				roomAttributes.Save(ref error);
			}
			UpdateRoomListBox();
			Error.Display("Raum erzeugen", error);
		}

		private void bnModify_Click(object sender, EventArgs e) {
			ArrayList rooms = null;
			Error error = null;
			if (Room.FindAllRooms(mDatabase, ref rooms, ref error) > 0) {
				for (int i = 0; i < rooms.Count; i++) {
					Room room = new Room();

					if (room.Load(mDatabase, rooms[i], ref error)) {
						// Appends x to each name, so Raum Nr. 1 becomes Raum Nr. 1x.
						room.Name = room.Name + "x";
						room.Save(ref error);
					}
				}
			}
			UpdateRoomListBox();
			Error.Display("Raum ändern", error);
		}

		private Database mDatabase;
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
			this.bnCreate = new System.Windows.Forms.Button();
			this.ebRoomSummary = new System.Windows.Forms.TextBox();
			this.lbRoomNames = new System.Windows.Forms.ListBox();
			this.bnModify = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// bnCreate
			// 
			this.bnCreate.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.bnCreate.Location = new System.Drawing.Point(548, 12);
			this.bnCreate.Name = "bnCreate";
			this.bnCreate.Size = new System.Drawing.Size(100, 23);
			this.bnCreate.TabIndex = 0;
			this.bnCreate.Text = "&Create Rooms";
			this.bnCreate.UseVisualStyleBackColor = true;
			this.bnCreate.Click += new System.EventHandler(this.bnCreate_Click);
			// 
			// ebRoomSummary
			// 
			this.ebRoomSummary.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.ebRoomSummary.Location = new System.Drawing.Point(251, 77);
			this.ebRoomSummary.Multiline = true;
			this.ebRoomSummary.Name = "ebRoomSummary";
			this.ebRoomSummary.Size = new System.Drawing.Size(396, 369);
			this.ebRoomSummary.TabIndex = 1;
			// 
			// lbRoomNames
			// 
			this.lbRoomNames.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left ) ) );
			this.lbRoomNames.FormattingEnabled = true;
			this.lbRoomNames.Location = new System.Drawing.Point(15, 77);
			this.lbRoomNames.Name = "lbRoomNames";
			this.lbRoomNames.Size = new System.Drawing.Size(225, 368);
			this.lbRoomNames.TabIndex = 2;
			// 
			// bnModify
			// 
			this.bnModify.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.bnModify.Location = new System.Drawing.Point(548, 41);
			this.bnModify.Name = "bnModify";
			this.bnModify.Size = new System.Drawing.Size(100, 23);
			this.bnModify.TabIndex = 3;
			this.bnModify.Text = "&Modify Rooms";
			this.bnModify.UseVisualStyleBackColor = true;
			this.bnModify.Click += new System.EventHandler(this.bnModify_Click);
			// 
			// frmTestRoom
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(660, 462);
			this.Controls.Add(this.bnModify);
			this.Controls.Add(this.lbRoomNames);
			this.Controls.Add(this.ebRoomSummary);
			this.Controls.Add(this.bnCreate);
			this.Name = "frmTestRoom";
			this.Text = "Räume";
			this.Load += new System.EventHandler(this.frmTestRoom_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.Windows.Forms.Button bnCreate;
		private System.Windows.Forms.TextBox ebRoomSummary;
		private System.Windows.Forms.ListBox lbRoomNames;
		private System.Windows.Forms.Button bnModify;
		#endregion
	}
}
