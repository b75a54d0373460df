// Stand-in for the Janus.Windows.GridEX grid, which no registry serves: a DataGridView with only
// the members that the label wizard's form uses. Row 0 is the filter row; records follow it.
namespace Janus.Windows.GridEX {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Linq;
	using System.Reflection;
	using System.Windows.Forms;

	public enum FilterConditionOperator { Contains }

	public enum FilterMode { Automatic }

	public enum FilterRowButtonStyle { ConditionOperatorDropDown }

	public enum FilterRowUpdateMode { CellEditValidating }

	public enum FilterEditType { None, TextBox }

	public enum ColumnBoundMode { Bound, Unbound }

	public enum EditType { NoEdit, NumericEdit }

	public class GridEXTable {
		public Dictionary<string, GridEXColumn> Columns { get; } = new Dictionary<string, GridEXColumn>();
	}

	public class GridEXColumn : DataGridViewColumn {
		public GridEXColumn(string name, bool checkBox) : base(checkBox ? new DataGridViewCheckBoxCell() : (DataGridViewCell)new GridEXCell()) {
			Name = name;
			SortMode = DataGridViewColumnSortMode.NotSortable;
		}

		public bool ActAsSelector { get; set; }
		public string Caption { get => HeaderText; set => HeaderText = value; }
		public int Position => Index;
		public FilterEditType FilterEditType { get; set; }
		public ColumnBoundMode BoundMode { get; set; }

		/// <summary>NumericEdit takes whole numbers: the value is an Int32, or null for anything else.</summary>
		public EditType EditType {
			set => ValueType = typeof(int?);
		}
	}

	/// <summary>A record's text cell; in a NumericEdit column, what is typed becomes its whole number.</summary>
	public class GridEXCell : DataGridViewTextBoxCell {
		public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter) =>
			OwningColumn.ValueType != typeof(int?) ? base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter)
			: int.TryParse(formattedValue as string, out int number) ? number : (int?)null;
	}

	public class GridEXRow : DataGridViewRow {
		private int Selector => ((GridEX)DataGridView).RootTable.Columns.Values.First(c => c.ActAsSelector).Index;

		public bool IsChecked {
			get => Cells[Selector].Value is true;
			set => Cells[Selector].Value = value;
		}
	}

	public class GridEX : DataGridView {
		public GridEX() {
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
		}

		public FilterConditionOperator DefaultFilterRowComparison { get; set; }
		public FilterMode FilterMode { get; set; }
		public FilterRowButtonStyle FilterRowButtonStyle { get; set; }
		public FilterRowUpdateMode FilterRowUpdateMode { get; set; }
		public bool GroupByBoxVisible { get; set; }
		public new object DataSource { get; set; }
		public GridEXTable RootTable { get; } = new GridEXTable();

		/// <summary>The current record's index; -1 when there is none or the filter row is current.</summary>
		public int Row => CurrentCell == null ? -1 : CurrentCell.RowIndex - 1;
		public new GridEXRow CurrentRow => base.CurrentRow as GridEXRow;
		public GridEXColumn CurrentColumn => (GridEXColumn)CurrentCell?.OwningColumn;

		/// <summary>One column per public property of the items of DataSource, one row per item.</summary>
		public void RetrieveStructure() {
			Rows.Clear();
			Columns.Clear();
			RootTable.Columns.Clear();
			PropertyInfo[] properties = ListBindingHelper.GetListItemType(DataSource).GetProperties();
			foreach (PropertyInfo property in properties) {
				GridEXColumn column = new GridEXColumn(property.Name, property.PropertyType == typeof(bool));
				Columns.Add(column);
				RootTable.Columns.Add(property.Name, column);
			}
			DataGridViewRow filterRow = new DataGridViewRow { Frozen = true };
			filterRow.DefaultCellStyle.BackColor = SystemColors.Info;
			filterRow.Cells.AddRange(properties.Select(p => new DataGridViewTextBoxCell { ValueType = typeof(string) }).ToArray());
			Rows.Add(filterRow);
			foreach (object item in (IEnumerable)DataSource) {
				GridEXRow row = new GridEXRow();
				row.CreateCells(this, properties.Select(p => p.GetValue(item)).ToArray());
				Rows.Add(row);
			}
		}

		public void AutoSizeColumns() => AutoResizeColumns();

		public GridEXRow[] GetCheckedRows() => Rows.OfType<GridEXRow>().Where(r => r.IsChecked).ToArray();

		public void CheckAllRecords() => SetChecked(true);

		public void UnCheckAllRecords() => SetChecked(false);

		private void SetChecked(bool value) {
			foreach (GridEXRow row in Rows.OfType<GridEXRow>()) {
				row.IsChecked = value;
			}
		}

		/// <summary>The filter row edits the columns that have a filter box; records edit the selector and unbound columns.</summary>
		protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e) {
			GridEXColumn column = (GridEXColumn)Columns[e.ColumnIndex];
			e.Cancel = e.RowIndex == 0 ? column.FilterEditType != FilterEditType.TextBox : !column.ActAsSelector && column.BoundMode != ColumnBoundMode.Unbound;
			base.OnCellBeginEdit(e);
		}

		/// <summary>A validated filter box keeps the records whose cell contains its text, ignoring case.</summary>
		protected override void OnCellValueChanged(DataGridViewCellEventArgs e) {
			base.OnCellValueChanged(e);
			if (e.RowIndex != 0) {
				return;
			}
			foreach (GridEXRow row in Rows.OfType<GridEXRow>()) {
				row.Visible = Columns.Cast<DataGridViewColumn>().All(c => !(Rows[0].Cells[c.Index].Value is string text) || Convert.ToString(row.Cells[c.Index].Value).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0);
			}
		}
	}
}
