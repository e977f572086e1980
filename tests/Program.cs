using System.Reflection;
using System.Windows.Forms;

using SDBees.DB;
using SDBees.DBTest;
using Xunit;

// The forms share the database of the setting and the schemas that Room and RoomAttributes1 keep
// per process, so the tests run one after the other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DBTest.Tests {
	/// <summary>
	/// Reaches the program's parts as it joins them: MainForm's Database and Table, and the forms'
	/// own controls.
	/// </summary>
	static class Program {
		public static T Field<T>(object owner, string name) {
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		public static T Control<T>(Form form, string name) where T : Control {
			return (T)form.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// The Database that the main window makes from the setting, with both room tables dropped.
		/// </summary>
		public static Database EmptyDatabase() {
			using (MainForm main = new MainForm()) {
				Database database = Field<Database>(main, "mDatabase");
				Error error = null;
				Assert.True(database.ExecuteCommand("DROP TABLE IF EXISTS usrRooms, usrRoomsAttributes1", ref error), "" + error);
				return database;
			}
		}
	}
}
