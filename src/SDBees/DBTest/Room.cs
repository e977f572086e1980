using System;
using System.Collections;

using SDBees.DB;

namespace SDBees.DBTest {
	/// <summary>
	/// Room record stored in table "usrRooms". The schema is built once per process in gTable and
	/// shared by every instance.
	/// </summary>
	public class Room : SDBees.DB.Object {
		public string Name {
			get {return mName;}
			set {mName = value;}
		}
		public string Description {
			get {return mDescription;}
			set {mDescription = value;}
		}

		public Room() : base() {
			InitTable();
			mName = "";
			mDescription = "";

			Table = gTable;
		}

		public static int FindAllRooms(Database database, ref ArrayList roomIds, ref Error error) {
			InitTable(database);
			return database.Select(gTable, gTable.PrimaryKey, ref roomIds, ref error);
		}

		public static void UpdateTableSchema(Database database) {
			InitTable(database);
		}

		#region Private Members
		private string mName;
		private string mDescription;

		private static Table gTable = null;

		protected static void InitTable() {
			InitTable(null);
		}
		/// <summary>
		/// Builds the shared schema only on the first call. When a database is given, it also
		/// creates the table if it is missing and then shows any error.
		/// </summary>
		protected static void InitTable(Database database) {
			if (gTable == null) {
				gTable = new Table();
				gTable.Name = "usrRooms";

				Column column = new Column();
				column.Name = "id";
				column.Type = DbType.INTEGER;
				column.Flags = Column.PRIMAIRY_KEY | Column.AUTOINCREMENT;
				column.Seed = 1;
				column.Increment = 1;
				gTable.Columns.Add(column);

				// wnenn der PrimaryKey spezifiziert wurde,
				// dann wird auf diese Spalte mit der Function LastInsertedItemId zugreifbar
				// dies ist allerdings nicht erforderlich für eigentlich nPrimaryKey = Column.AUTOINCREMENT
				// für diese Column Id[<austo> == true] ist die Methode bereits bekannt
				// ist aber auch dann erforderlich wenn nach dem inserieren der Primärschlüssel mit
				// mit dem Wert aus der Datenbank wieder geladen werden soll
				gTable.PrimaryKey = column.Name;
				// Reload the generated id after insert. frmTestRoom copies room.Id into the
				// attribute row right after Save, so it depends on this.
				gTable.ReloadIdOnInsert = true;

				column = new Column();
				column.Name = "name";
				column.Type = DbType.VARCHAR;
				column.Size = 256;
				column.Flags = Column.NOT_NULL;
				gTable.Columns.Add(column);

				column = new Column();
				column.Name = "description";
				column.Type = DbType.VARCHAR;
				column.Size = 255;
				column.Flags = 0;
				// The default is written as an SQL literal, quotes included.
				column.Default = "''";
				gTable.Columns.Add(column);
			}

			if (database != null) {
				Error error = null;

				if (!database.TableExists(gTable.Name, ref error)) {
					database.CreateTable(gTable, ref error);
				}

				Error.Display("Raum Tabelle Erzeugen", error);
			}
		}

		override protected void GetAttributes(ref Attributes attributes) {
			base.GetAttributes(ref attributes);

			attributes.Add(new SDBees.DB.Attribute(gTable.Columns["name"], mName));
			attributes.Add(new SDBees.DB.Attribute(gTable.Columns["description"], mDescription));
		}
		override protected void SetAttributes(Attributes attributes) {
			base.SetAttributes(attributes);

			mName = (string)attributes["name"].Value;
			mDescription = (string)attributes["description"].Value;
		}
		/// <summary>
		/// Only name is reported as a unique column for this record.
		/// </summary>
		override protected Columns uniqueColumns() {
			Columns columns = new Columns();
			columns.Add(gTable.Columns["name"]);
			return columns;
		}
		#endregion
	}
}
