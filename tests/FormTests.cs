/*
 * Drives the table editor and the main window through their controls, reaching private fields and
 * controls by name with reflection through Program's helpers.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using SDBees.DB;
using SDBees.DBTest;
using Xunit;

namespace DBTest.Tests {
	public class FormTests {
		static frmEditTable OpenTable(Table table) {
			frmEditTable form = new frmEditTable();
			form.Table = table;
			form.Show();
			return form;
		}

		[Fact]
		public void MainWindowReachesTheDatabaseOfTheSetting() {
			using (MainForm main = new MainForm()) {
				main.Show();
				// InitializeComponent adds bnTable, bnSql and bnRooms in that order, so the
				// collection is reversed to read the buttons top to bottom.
				Assert.Equal(new[] {"&Räume", "&SQL ausführen", "&Tabelle bearbeiten"}, main.Controls.Cast<Control>().Select(c => c.Text).Reverse());
				Error error = null;
				// The result is ignored; a null error shows that the setting's connection string
				// opens and the query runs.
				Program.Field<Database>(main, "mDatabase").TableExists("usrRooms", ref error);
				Assert.Null(error);
			}
		}

		[Fact]
		public void OkWritesTheNameToTheTableAndKeepsTheDialogOpenWhenItIsEmpty() {
			Table table = Program.Field<Table>(new MainForm(), "mTable");
			frmEditTable form = OpenTable(table);
			// An empty name must leave the dialog shown; a nonempty one must close and dispose it
			// and write the name into the Table.
			Program.Control<TextBox>(form, "ebName").Text = "";
			Program.Control<Button>(form, "bnOK").PerformClick();
			Assert.True(form.Visible);

			Program.Control<TextBox>(form, "ebName").Text = "Räume";
			Program.Control<Button>(form, "bnOK").PerformClick();
			Assert.True(form.IsDisposed);
			Assert.Equal("Räume", table.Name);
			using (form = OpenTable(table)) {
				Assert.Equal("Räume", Program.Control<TextBox>(form, "ebName").Text);
			}
		}

		[Fact]
		public void ColumnsAreAddedAndRenamedOnTheDialogsCopies() {
			Table table = new Table();
			Column column = new Column();
			column.Name = "id";
			table.Columns.Add(column);
			using (frmEditTable form = OpenTable(table)) {
				ToolStripMenuItem add = (ToolStripMenuItem)form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().Single().DropDownItems[0];
				add.PerformClick();
				add.PerformClick();
				ListView list = Program.Control<ListView>(form, "lvColumns");
				Assert.Equal(new[] {"id", "Spalte2", "Spalte3"}, list.Items.Cast<ListViewItem>().Select(i => i.Text));

				// Renaming an item to its own name or to a free one is taken; a name another column
				// has opens a message box and is left to a person.
				MethodInfo afterLabelEdit = typeof(ListView).GetMethod("OnAfterLabelEdit", BindingFlags.NonPublic | BindingFlags.Instance);
				// Item 1 keeps its own name and item 0 takes a free one; CancelEdit stays false
				// when the label is accepted.
				foreach (LabelEditEventArgs e in new[] {new LabelEditEventArgs(1, "Spalte2"), new LabelEditEventArgs(0, "nr")}) {
					afterLabelEdit.Invoke(list, new object[] {e});
					Assert.False(e.CancelEdit);
				}
				// The rename reaches the dialog's own list of columns while the Column in the
				// Table keeps its name.
				Assert.Equal("nr", ((Column)Program.Field<System.Collections.ArrayList>(form, "mColumns")[0]).Name);
				Assert.Equal("id", column.Name);
			}
		}
	}
}
