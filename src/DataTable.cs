/*
 * Table of named columns and dictionary rows, where AddRow maps values to columns by position.
 */
using System;
using System.Collections.Generic;

public class DataTable {

	public DataTable() {
		Columns = new List<string>();
		Rows = new List<DataRow>();
	}

	public List<string> Columns { get; set; }
	public List<DataRow> Rows { get; set; }

	public DataRow this[int row] {
		get {
			return this.Rows[row];
		}
	}

	public void AddRow(object[] values) {
		// Columns must be filled first. For example, three columns with two values throws, and a
		// repeated column name keeps only the later value.
		if(values.Length != Columns.Count) {
			throw new IndexOutOfRangeException("The number of values in the row must match the number of column");
		}

		DataRow dic = new DataRow();

		for(int i = 0; i < values.Length; ++i) {
			dic[Columns[i]] = values[i];
		}

		this.Rows.Add(dic);
	}
}
