/*
 * Row stored as a column-to-value dictionary whose string indexer returns null for a missing
 * column and adds the column on set.
 */
using System.Collections.Generic;

public class DataRow
	: Dictionary<string, object> {

	public DataRow() {

	}

	public object this[string column] {
		get {
			if(this.ContainsKey(column)) {
				return base[column];
			} else {
				return null;
			}
		}

		set {
			if(this.ContainsKey(column)) {
				base[column] = value;
			} else {
				this.Add(column, value);
			}

		}
	}
}
