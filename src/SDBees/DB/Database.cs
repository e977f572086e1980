using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

using MySqlConnector;

namespace SDBees.DB {
	/// <summary>
	/// A MariaDB or MySQL database, reached through MySqlConnector with the connection string it
	/// is made from. Every call opens a pooled connection of its own; a call that fails adds the
	/// server's message to error.
	/// </summary>
	public class Database {
		public Database(string connectionString) {
			mConnectionString = connectionString;
		}

		public bool TableExists(string name, ref Error error) {
			bool exists = false;
			Execute("SELECT COUNT(*) FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @p0",
				new object[] {name}, delegate(MySqlCommand command) {
					exists = Convert.ToInt64(command.ExecuteScalar()) > 0;
				}, ref error);
			return exists;
		}

		public bool CreateTable(Table table, ref Error error) {
			List<string> definitions = new List<string>();
			string options = "";
			foreach (KeyValuePair<string, Column> i in table.Columns) {
				Column column = i.Value;
				string definition = Quote(column.Name) + " " + SqlType(column);
				if ((column.Flags & Column.NOT_NULL) != 0) {
					definition += " NOT NULL";
				}
				if (column.Default != null) {
					definition += " DEFAULT " + column.Default;
				}
				if ((column.Flags & Column.AUTOINCREMENT) != 0) {
					definition += " AUTO_INCREMENT";
					options = " AUTO_INCREMENT = " + column.Seed;
				}
				if ((column.Flags & Column.PRIMAIRY_KEY) != 0) {
					definition += " PRIMARY KEY";
				}
				definitions.Add(definition);
			}
			string sql = "CREATE TABLE " + Quote(table.Name) + " (" + string.Join(", ", definitions.ToArray()) + ")" + options;
			return ExecuteCommand(sql, ref error);
		}

		/// <summary>
		/// Adds the given column of every row to values, made when null, and returns how many rows
		/// were read.
		/// </summary>
		public int Select(Table table, string column, ref ArrayList values, ref Error error) {
			if (values == null) {
				values = new ArrayList();
			}
			ArrayList read = values;
			int count = 0;
			Execute("SELECT " + Quote(column) + " FROM " + Quote(table.Name), new object[0], delegate(MySqlCommand command) {
				using (DbDataReader reader = command.ExecuteReader()) {
					for (; reader.Read(); count++) {
						read.Add(reader.GetValue(0));
					}
				}
			}, ref error);
			return count;
		}

		/// <summary>
		/// Runs the text as it is; false when the server refuses it.
		/// </summary>
		public bool ExecuteCommand(string command, ref Error error) {
			return Execute(command, new object[0], delegate(MySqlCommand sqlCommand) {
				sqlCommand.ExecuteNonQuery();
			}, ref error);
		}

		#region Rows of an Object
		/// <summary>
		/// Reads the row whose primary key is id into attributes, one for each of the table's
		/// columns. False, with a message, when there is no such row.
		/// </summary>
		internal bool Read(Table table, object id, ref Attributes attributes, ref Error error) {
			Attributes row = new Attributes();
			bool ok = Execute("SELECT * FROM " + Quote(table.Name) + " WHERE " + Quote(table.PrimaryKey) + " = @p0",
				new object[] {id}, delegate(MySqlCommand command) {
					using (DbDataReader reader = command.ExecuteReader()) {
						if (reader.Read()) {
							foreach (KeyValuePair<string, Column> i in table.Columns) {
								object value = reader[i.Key];
								row.Add(new Attribute(i.Value, value is DBNull ? null : value));
							}
						}
					}
				}, ref error);
			if (ok && row.Count == 0) {
				Error.Add(ref error, "Tabelle '" + table.Name + "' hat keine Zeile mit " + table.PrimaryKey + " = " + id + ".");
				return false;
			}
			attributes = row;
			return ok;
		}

		/// <summary>
		/// Sets id to the primary key of a row that holds the values of attributes in columns, or to
		/// null when there is none. False when the query fails.
		/// </summary>
		internal bool Find(Table table, Columns columns, Attributes attributes, ref object id, ref Error error) {
			List<string> conditions = new List<string>();
			List<object> values = new List<object>();
			foreach (KeyValuePair<string, Column> i in columns) {
				conditions.Add(Quote(i.Key) + " = " + Bind(values, attributes[i.Key].Value));
			}
			object found = null;
			bool ok = Execute("SELECT " + Quote(table.PrimaryKey) + " FROM " + Quote(table.Name) + " WHERE " + string.Join(" AND ", conditions.ToArray()) + " LIMIT 1",
				values, delegate(MySqlCommand command) {
					found = command.ExecuteScalar();
				}, ref error);
			id = found;
			return ok;
		}

		/// <summary>
		/// Writes every attribute but the primary key to the row whose primary key is id.
		/// </summary>
		internal bool Update(Table table, Attributes attributes, object id, ref Error error) {
			List<string> assignments = new List<string>();
			List<object> values = new List<object>();
			foreach (Attribute attribute in attributes) {
				if (attribute.Column.Name != table.PrimaryKey) {
					assignments.Add(Quote(attribute.Column.Name) + " = " + Bind(values, attribute.Value));
				}
			}
			string sql = "UPDATE " + Quote(table.Name) + " SET " + string.Join(", ", assignments.ToArray()) + " WHERE " + Quote(table.PrimaryKey) + " = " + Bind(values, id);
			return Execute(sql, values, delegate(MySqlCommand command) {
				command.ExecuteNonQuery();
			}, ref error);
		}

		/// <summary>
		/// Inserts a row of the attributes. A null AUTOINCREMENT key is left to the server; id is set
		/// to the key that the server generated.
		/// </summary>
		internal bool Insert(Table table, Attributes attributes, ref object id, ref Error error) {
			List<string> names = new List<string>();
			List<string> parameters = new List<string>();
			List<object> values = new List<object>();
			foreach (Attribute attribute in attributes) {
				names.Add(Quote(attribute.Column.Name));
				parameters.Add(Bind(values, attribute.Value));
			}
			long inserted = 0;
			bool ok = Execute("INSERT INTO " + Quote(table.Name) + " (" + string.Join(", ", names.ToArray()) + ") VALUES (" + string.Join(", ", parameters.ToArray()) + ")",
				values, delegate(MySqlCommand command) {
					command.ExecuteNonQuery();
					inserted = command.LastInsertedId;
				}, ref error);
			id = (int)inserted;
			return ok;
		}
		#endregion

		#region Private Members
		private string mConnectionString;

		private delegate void Work(MySqlCommand command);

		/// <summary>
		/// Runs sql with values bound as @p0, @p1, ... and hands the command to work.
		/// </summary>
		private bool Execute(string sql, IList<object> values, Work work, ref Error error) {
			try {
				using (MySqlConnection connection = new MySqlConnection(mConnectionString)) {
					connection.Open();
					using (MySqlCommand command = new MySqlCommand(sql, connection)) {
						for (int i = 0; i < values.Count; i++) {
							command.Parameters.AddWithValue("@p" + i, values[i]);
						}
						work(command);
					}
				}
				return true;
			}
			catch (DbException e) {
				Error.Add(ref error, e.Message);
				return false;
			}
		}

		/// <summary>
		/// Adds value to values and returns the name of its parameter.
		/// </summary>
		private static string Bind(List<object> values, object value) {
			values.Add(value);
			return "@p" + (values.Count - 1);
		}

		private static string Quote(string name) {
			return "`" + name + "`";
		}

		private static string SqlType(Column column) {
			switch (column.Type) {
				case DbType.VARCHAR:
					return "VARCHAR(" + column.Size + ")";
				case DbType.DECIMAL:
					return "DOUBLE";
				default:
					return "INT";
			}
		}
		#endregion
	}
}
