/*
 * Runs the rooms dialog and the Room and RoomAttributes1 records against the setting's database,
 * emptied first by each test. The tests trace how Save chooses between updating by id, updating by
 * unique columns and inserting, and how failures of several calls collect in one Error.
 */
using System.Collections;
using System.Linq;
using System.Windows.Forms;

using SDBees.DB;
using SDBees.DBTest;
using Xunit;

namespace DBTest.Tests {
	public class RoomTests {
		static frmTestRoom OpenRooms(Database database) {
			frmTestRoom form = new frmTestRoom();
			form.Database = database;
			form.Show();
			return form;
		}

		static string[] Names(frmTestRoom form) {
			return Program.Control<ListBox>(form, "lbRoomNames").Items.Cast<string>().ToArray();
		}

		static Room SavedRoom(Database database, string name) {
			Room room = new Room();
			room.Database = database;
			room.Name = name;
			Error error = null;
			Assert.True(room.Save(ref error), "" + error);
			return room;
		}

		[Fact]
		public void OpeningMakesBothTablesAndListsTheRooms() {
			Database database = Program.EmptyDatabase();
			Error error = null;
			using (frmTestRoom form = OpenRooms(database)) {
				Assert.Empty(Names(form));
				Assert.True(database.TableExists("usrRooms", ref error));
				Assert.True(database.TableExists("usrRoomsAttributes1", ref error));
			}
			SavedRoom(database, "Küche");
			using (frmTestRoom form = OpenRooms(database)) {
				Assert.Equal(new[] {"Küche"}, Names(form));
			}
			Assert.Null(error);
		}

		[Fact]
		public void CreateRoomsSavesNineteenRoomsWithTheirAttributes() {
			Database database = Program.EmptyDatabase();
			using (frmTestRoom form = OpenRooms(database)) {
				Program.Control<Button>(form, "bnCreate").PerformClick();
				Assert.Equal(Enumerable.Range(1, 19).Select(i => "Raum Nr. " + i), Names(form));
			}
			ArrayList ids = null;
			Error error = null;
			Assert.Equal(19, Room.FindAllRooms(database, ref ids, ref error));
			Room room = new Room();
			RoomAttributes1 attributes = new RoomAttributes1();
			// ids[2] is the third room; its attributes row is loaded with the same key as the
			// room's row.
			Assert.True(room.Load(database, ids[2], ref error));
			Assert.True(attributes.Load(database, ids[2], ref error), "" + error);
			Assert.Equal("Raum Nr. 3", room.Name);
			Assert.Equal(21.0, attributes.Area);
			Assert.Equal(36.75, attributes.Circumference);
			Assert.Equal(51.699, attributes.HeatingLoad);
		}

		[Fact]
		public void ModifyRoomsAppendsAnXToEveryName() {
			Database database = Program.EmptyDatabase();
			// The tables were dropped, so the schema is made before Save queries the table.
			Room.UpdateTableSchema(database);
			object id = SavedRoom(database, "Bad").Id;
			SavedRoom(database, "Flur");
			using (frmTestRoom form = OpenRooms(database)) {
				Program.Control<Button>(form, "bnModify").PerformClick();
				Assert.Equal(new[] {"Badx", "Flurx"}, Names(form));
			}
			Room room = new Room();
			Error error = null;
			Assert.True(room.Load(database, id, ref error));
			Assert.Equal("Badx", room.Name);
		}

		[Fact]
		public void SaveUpdatesTheRowOfItsIdOrOfItsUniqueColumnsElseInserts() {
			Database database = Program.EmptyDatabase();
			Room.UpdateTableSchema(database);
			RoomAttributes1.UpdateTableSchema(database);
			Room first = SavedRoom(database, "Keller");
			// Database.Insert casts the generated key to int, so a fresh row's Id is an int.
			Assert.IsType<int>(first.Id);
			// Same name, no id: the existing row is updated and its id taken.
			Assert.Equal(first.Id, SavedRoom(database, "Keller").Id);
			Assert.NotEqual(first.Id, SavedRoom(database, "Dach").Id);

			RoomAttributes1 attributes = new RoomAttributes1();
			attributes.Database = database;
			// The first Save writes Id 42 among the inserted values; the second finds row 42 by
			// its primary key and updates it, so Id stays 42 and Area becomes 2.5.
			attributes.Id = 42;
			attributes.Area = 1.5;
			Error error = null;
			Assert.True(attributes.Save(ref error));
			attributes.Area = 2.5;
			Assert.True(attributes.Save(ref error));
			Assert.Equal(42, attributes.Id);

			ArrayList ids = null;
			// Saving Keller twice left one row, so only Keller and Dach are counted.
			Assert.Equal(2, Room.FindAllRooms(database, ref ids, ref error));
			RoomAttributes1 loaded = new RoomAttributes1();
			Assert.True(loaded.Load(database, 42, ref error));
			Assert.Equal(2.5, loaded.Area);
			Assert.Null(error);
		}

		[Fact]
		public void FailedLoadsCollectTheirMessagesInOneError() {
			Database database = Program.EmptyDatabase();
			Room.UpdateTableSchema(database);
			// A Database whose connection cannot be opened, so Execute catches the failure as a
			// DbException and adds its message.
			Database down = new Database("Server=localhost;Port=1;Database=none;User ID=none");
			Error error = null;
			Assert.False(new Room().Load(database, 7, ref error));
			Assert.False(new Room().Load(down, 7, ref error));
			// One message for the missing row 7 and one for the failed connection; Error.ToString
			// joins them with Environment.NewLine, giving two parts when split at line feeds.
			Assert.Equal(2, error.ToString().Split('\n').Length);
		}
	}
}
