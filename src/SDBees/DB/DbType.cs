using System;

namespace SDBees.DB {
	/// <summary>
	/// Column types. Database.CreateTable writes DECIMAL as DOUBLE, so that a double comes back
	/// exactly as it was saved.
	/// </summary>
	public enum DbType {
		INTEGER,
		VARCHAR,
		DECIMAL
	}
}
