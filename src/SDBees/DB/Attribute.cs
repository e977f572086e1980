/*
 * Pairs one table column with one row's value for it, both fixed when the attribute is made and
 * only read afterwards.
 */
using System;

namespace SDBees.DB {
	/// <summary>
	/// A column's value in one row.
	/// </summary>
	public class Attribute {
		#region Public Properties
		public Column Column {
			get {return mColumn;}
		}
		public object Value {
			get {return mValue;}
		}
		#endregion

		public Attribute(Column column, object value) {
			mColumn = column;
			mValue = value;
		}

		#region Private Members
		private Column mColumn;
		private object mValue;
		#endregion
	}
}
