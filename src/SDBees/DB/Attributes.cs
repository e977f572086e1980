using System;
using System.Collections.Generic;

namespace SDBees.DB {
	/// <summary>
	/// The values of one row, in the order added.
	/// </summary>
	public class Attributes : List<Attribute> {
		/// <summary>
		/// The value of the column with that name, or null.
		/// </summary>
		public Attribute this[string columnName] {
			get {return Find(delegate(Attribute attribute) {return attribute.Column.Name == columnName;});}
		}
	}
}
