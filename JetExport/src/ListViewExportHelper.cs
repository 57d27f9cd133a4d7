using System;
using System.Windows.Forms;

namespace JetExport
{
	public class ListViewExportHelper : ExportHelper
	{
		private ListView _listView;

		private int _rowCount;
		private int _colCount;
		private string[] _headers;
		private string[,] _data;

		public int RowCount
		{
			get
			{
				return this._rowCount;
			}
			set
			{
				this._rowCount = value;
			}
		}

		public int ColumnCount
		{
			get
			{
				return this._colCount;
			}
			set
			{
				this._colCount = value;
			}
		}

		public string[] Headers
		{
			get
			{
				return this._headers;
			}
			set
			{
				this._headers = value;
			}
		}

		public string[,] Data
		{
			get
			{
				return this._data;
			}
			set
			{
				this._data = value;
			}
		}


		public ListViewExportHelper(ListView listView)
		{

			// Columns and items are cloned into a private ListView so the sort and the read do not
			// touch the caller's control.
			this._listView = new ListView();
			this._listView.Sorting = SortOrder.None;
			ListViewSortHelper sortHelper = new ListViewSortHelper();
			sortHelper.Order = SortOrder.Ascending;
			sortHelper.SortColumn = 0;
			// Unknown lets the sorter detect the first column's type; the rows are then sorted
			// ascending by column 0.
			sortHelper.SortType = SortColType.Unknown;

			// The listview that is passed has possibility to be open in another thread,
			// Clone it into the _listView, whose data will be written.
			for (int i = 0; i < listView.Columns.Count; i++)
			{
				this._listView.Columns.Add((ColumnHeader)listView.Columns[i].Clone());
			}
			for (int i = 0; i < listView.Items.Count; i++)
			{
				this._listView.Items.Add((ListViewItem)listView.Items[i].Clone());
			}

			// A ListView sorts its items only once its handle exists.
			this._listView.CreateControl();
			this._listView.ListViewItemSorter = sortHelper;
			this._listView.Sort();



			this.CreateDataToWrite();
		}

		/// <summary>
		/// Makes headers usable as XML element names by dropping spaces and brackets; other
		/// characters are left as they are.
		/// </summary>
		public void CleanHeaders()
		{
			for (int i = 0; i < this._headers.Length; i++)
			{
				string str = this._headers[i];
				str = str.Replace(" ", "");
				str = str.Replace("(", "_");
				str = str.Replace(")", "");
				str = str.Replace("%", "Percent");
				this._headers[i] = str;
			}
		}

		private void CreateDataToWrite()
		{
			// Get Row and Column counts.
			this._rowCount = this._listView.Items.Count;
			this._colCount = this._listView.Columns.Count;

			// Create Headers array.
			this._headers = new string[this._colCount];
			for (int i = 0; i < this._colCount; i++)
			{
				this._headers[i] = this._listView.Columns[i].Text;
			}

			

			// Create Data array.
			// Start from the second row because the first row is going to have the
			// column headings.
			// All other rows are data.
			this._data = new string[this._rowCount + 1, this._colCount];
			for (int i = 1; i <= this._rowCount; i++)
			{
				ListViewItem lvi = this._listView.Items[i - 1];
				for (int j = 0; j < this._colCount; j++)
				{
					// Each item needs at least as many subitems as there are columns, or this
					// indexing throws.
					this._data[i, j] = lvi.SubItems[j].Text;
				}
			}
		}
	}
}
