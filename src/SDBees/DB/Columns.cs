using System;
using System.Collections;
using System.Collections.Generic;

namespace SDBees.DB {
	/// <summary>
	/// The columns of a table in the order added, enumerated as pairs of name and column.
	/// </summary>
	public class Columns : IEnumerable<KeyValuePair<string, Column>> {
		/// <summary>
		/// The column with that name, or null.
		/// </summary>
		public Column this[string name] {
			get {return mColumns.Find(delegate(Column column) {return column.Name == name;});}
		}

		public void Add(Column column) {
			mColumns.Add(column);
		}

		public IEnumerator<KeyValuePair<string, Column>> GetEnumerator() {
			foreach (Column column in mColumns) {
				yield return new KeyValuePair<string, Column>(column.Name, column);
			}
		}
		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		#region Private Members
		private List<Column> mColumns = new List<Column>();
		#endregion
	}
}
