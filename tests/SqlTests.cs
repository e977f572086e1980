/*
 * Checks that SQL text reaches the server unchanged and that a refused statement's server message
 * arrives in frmError's error box.
 */
using System.Windows.Forms;

using SDBees.DB;
using SDBees.DB.Forms;
using SDBees.DBTest;
using Xunit;

namespace DBTest.Tests {
	/// <summary>
	/// frmSqlExecute answers with a modal box either way, so these run what its button runs.
	/// </summary>
	public class SqlTests {
		[Fact]
		public void TypedSqlRunsUnchanged() {
			Database database = Program.EmptyDatabase();
			Error error = null;
			// ExecuteCommand passes the text unchanged, so both statements run in one call.
			Assert.True(database.ExecuteCommand("CREATE TABLE usrRooms (id INT); INSERT INTO usrRooms VALUES (5), (6)", ref error), "" + error);
			Assert.True(database.TableExists("usrRooms", ref error));
			Assert.Null(error);
		}

		[Fact]
		public void AFaultyStatementGivesTheServersMessageToFrmError() {
			Database database = Program.EmptyDatabase();
			Error error = null;
			// usrRooms was just dropped, so the server's message lands in error and frmError shows
			// it below its message.
			Assert.False(database.ExecuteCommand("SELECT * FROM usrRooms", ref error));
			using (frmError form = new frmError("Fehler beim Ausführen der SQL Anweisung!", "Fehler", error)) {
				Assert.Equal("Fehler", form.Text);
				Assert.Contains("usrRooms' doesn't exist", Program.Control<TextBox>(form, "ebErrors").Text);
			}
		}
	}
}
