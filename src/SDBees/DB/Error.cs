using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SDBees.DB {
	/// <summary>
	/// The messages of failed calls. A call that fails adds its message to the Error its caller
	/// passes by ref, making one when that is null, so one variable can collect many failures.
	/// </summary>
	public class Error {
		public static void Add(ref Error error, string message) {
			if (error == null) {
				error = new Error();
			}
			error.mMessages.Add(message);
		}

		/// <summary>
		/// Shows every message in a box titled title; nothing when error is null.
		/// </summary>
		public static void Display(string title, Error error) {
			if (error != null) {
				MessageBox.Show(error.ToString(), title);
			}
		}

		public override string ToString() {
			return string.Join(Environment.NewLine, mMessages.ToArray());
		}

		#region Private Members
		private List<string> mMessages = new List<string>();
		#endregion
	}
}
