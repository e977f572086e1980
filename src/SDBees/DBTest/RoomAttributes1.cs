using System;

using SDBees.DB;

namespace SDBees.DBTest {
	/// <summary>
	/// Numeric attributes of a Room, kept in a separate table keyed by that room's id, one row per
	/// room.
	/// </summary>
	public class RoomAttributes1 : SDBees.DB.Object {
		public double Area {
			get {return mArea;}
			set {mArea = value;}
		}
		public double Circumference {
			get {return mCircumference;}
			set {mCircumference = value;}
		}
		public double HeatingLoad {
			get {return mHeatingLoad;}
			set {mHeatingLoad = value;}
		}

		public RoomAttributes1() : base() {
			InitTable();
			mArea = 0;
			mCircumference = 0;
			mHeatingLoad = 0;

			Table = gTable;
		}
		public static void UpdateTableSchema(Database database) {
			InitTable(database);
		}

		#region Private Members
		private double mArea;
		private double mCircumference;
		private double mHeatingLoad;

		private static Table gTable = null;

		protected static void InitTable() {
			InitTable(null);
		}

		protected static void InitTable(Database database) {
			if (gTable == null) {
				gTable = new Table();
				gTable.Name = "usrRoomsAttributes1";

				// ID setzen
				Column column = new Column();
				column.Name = "id";
				column.Type = DbType.INTEGER;
				// Neither primary key nor autoincrement flags are set: the caller supplies the id,
				// the room's id.
				column.Flags = 0;
				gTable.Columns.Add(column);

				// wnenn der PrimaryKey spezifiziert wurde,
				// dann wird auf diese Spalte mit der Function LastInsertedItemId zugreifbar
				// dies ist allerdings nicht erforderlich für eigentlich nPrimaryKey = Column.AUTOINCREMENT
				// für diese Column Id[<austo> == true] ist die Methode bereits bekannt
				// ist aber auch dann erforderlich wenn nach dem inserieren der Primärschlüssel mit
				// mit dem Wert aus der Datenbank wieder geladen werden soll
				gTable.PrimaryKey = column.Name;
				// The id is set by the caller, so there is nothing to reload after insert.
				gTable.ReloadIdOnInsert = false;

				column = new Column();
				column.Name = "area";
				column.Type = DbType.DECIMAL;
				column.Flags = 0;
				gTable.Columns.Add(column);

				column = new Column();
				column.Name = "circumference";
				column.Type = DbType.DECIMAL;
				column.Flags = 0;
				gTable.Columns.Add(column);

				column = new Column();
				column.Name = "heating_load";
				column.Type = DbType.DECIMAL;
				column.Flags = 0;
				gTable.Columns.Add(column);
			}

			if (database != null) {
				Error error = null;

				if (!database.TableExists(gTable.Name, ref error)) {
					database.CreateTable(gTable, ref error);
				}

				Error.Display("Raumattribute Tabelle Erzeugen", error);
			}
		}

		override protected void GetAttributes(ref Attributes attributes) {
			base.GetAttributes(ref attributes);

			attributes.Add(new SDBees.DB.Attribute(gTable.Columns["area"], mArea));
			attributes.Add(new SDBees.DB.Attribute(gTable.Columns["circumference"], mCircumference));
			attributes.Add(new SDBees.DB.Attribute(gTable.Columns["heating_load"], mHeatingLoad));
		}
		override protected void SetAttributes(Attributes attributes) {
			base.SetAttributes(attributes);

			// Unboxing casts: each value must be a boxed double, and any other boxed type throws
			// InvalidCastException.
			mArea = (double)attributes["area"].Value;
			mCircumference = (double)attributes["circumference"].Value;
			mHeatingLoad = (double)attributes["heating_load"].Value;
		}
		override protected Columns uniqueColumns() {
			Columns columns = new Columns();
			// Uniqueness is by id, matching one attribute row per room.
			columns.Add(gTable.Columns["id"]);
			return columns;
		}
		#endregion
	}
}
