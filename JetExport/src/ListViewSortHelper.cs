using System;
using System.Collections;
using System.Windows.Forms;
using System.Net;


namespace JetExport
{
	/// <summary>
	/// Unknown means the type is worked out from the first pair of values compared that has no
	/// "No Response", and then kept.
	/// </summary>
	public enum SortColType { Unknown, IPType, DateType, NumberType, StringType };

	/// <summary>
	/// This is the sorting routine to sort a listview accordingly when somebody clicks a column
	/// </summary>
	public class ListViewSortHelper : IComparer
	{
		private int ColumnToSort;
		private SortOrder OrderOfSort; 
		private CaseInsensitiveComparer ObjectCompare;
		SortColType sortType;

		// Class constructor.  ColumnToSort is set to -1, 
		// which indicates that no column has been selected.
		public ListViewSortHelper()
		{
			// Initialize the column to '-1'.
			ColumnToSort = -1;

			// Initialize the sort order to 'none'.
			OrderOfSort = SortOrder.None;

			// Initialize the CaseInsensitiveComparer object.
			ObjectCompare = new CaseInsensitiveComparer();

			sortType = SortColType.StringType;
		}

		// This method is inherited from the IComparer interface.
		// It compares the two objects passed using a case insensitive comparison.
		//
		// x : First object to be compared.
		// y : Second object to be compared.
		//
		// The result of the comparison. "0" if equal,
		// negative if 'x' is less than 'y' and positive if 'x' is greater than 'y'.
		public int Compare(object x, object y)
		{
			// If the column to be sorted is '-1',
			// no sorting will take place.
			if (ColumnToSort == -1)
				return (0);

			// Initialize the return value.
			int CompareResult = 0;

			// Cast the objects to be compared to ListViewItem objects.
			ListViewItem listviewX, listviewY;
			listviewX = (ListViewItem)x;
			listviewY = (ListViewItem)y;

			// Compare the two items.
			CompareResult = 0;
			
			string xStr = listviewX.SubItems[ColumnToSort].Text;
			string yStr = listviewY.SubItems[ColumnToSort].Text;

			const string STR_NORESPONSE = "No Response";
			// Figure out the sort type if not already done, from a pair that has no "No Response".
			if (this.sortType == SortColType.Unknown && xStr != STR_NORESPONSE && yStr != STR_NORESPONSE)
			{
				try
				{
					// Numbers are tried first, so numeric text such as "20" never reaches the date
					// or address checks.
					double.Parse(xStr);
					double.Parse(yStr);
					sortType = SortColType.NumberType;
				}
				catch (Exception)
				{
				}

				// If sortType is not yet decided, check if it's DateTime.
				if (this.sortType == SortColType.Unknown)
				{
					try
					{
						DateTime.Parse(xStr);
						DateTime.Parse(yStr);
						this.sortType = SortColType.DateType;
					}
					catch (Exception)
					{
					}
				}


				// If sortType is still unsure, check if it's IP
				if (this.sortType == SortColType.Unknown)
				{
					try
					{
						char[] splitChars = { '.' };
						string[] xArr = xStr.Split(splitChars);

						// Requiring at least three dots-separated parts keeps plain integers out,
						// which IPAddress.Parse would otherwise accept.
						if (xArr.Length >= 3)
						{
							IPAddress.Parse(xStr);
							IPAddress.Parse(yStr);
							this.sortType = SortColType.IPType;
						}
					}
					catch (Exception)
					{
					}
				}

				if (this.sortType == SortColType.Unknown)
				{
					this.sortType = SortColType.StringType;
				}
			}

			// "No Response" is smaller than any other value and equal to itself.
			if (xStr == STR_NORESPONSE || yStr == STR_NORESPONSE)
			{
				CompareResult = xStr == yStr ? 0 : (xStr == STR_NORESPONSE ? -1 : 1);
			}
			else
			{
				switch (this.sortType)
				{
					case SortColType.IPType:
						{
							char[] splitChars = { '.' };
							string[] stringArr1 = xStr.Split(splitChars);
							string[] stringArr2 = yStr.Split(splitChars);

							if (stringArr1.Length != 4 || stringArr2.Length != 4)
							{
								CompareResult = 0;
								break;
							}

							for (int i = 0; i < 4 && CompareResult == 0; i++)
							{
								CompareResult = int.Parse(stringArr1[i]).CompareTo(int.Parse(stringArr2[i]));
							}
							break;
						}
					case SortColType.StringType:
						CompareResult = xStr.CompareTo(yStr);
						break;
					case SortColType.DateType:
						// The date and number branches parse again without a guard, so a later
						// value of another type throws during the sort.
						DateTime xDT = DateTime.Parse(xStr);
						DateTime yDT = DateTime.Parse(yStr);
						CompareResult = xDT.CompareTo(yDT);
						break;
					case SortColType.NumberType:
						double xD = double.Parse(xStr);
						double yD = double.Parse(yStr);
						CompareResult = xD.CompareTo(yD);
						break;
					default:
						break;
				}
			}

			// Calculate the correct return value based on the object comparison.
			if (OrderOfSort == SortOrder.Ascending)
			{
				// Ascending sort is selected, return typical result of compare operation.
				return CompareResult;
			}
			else if (OrderOfSort == SortOrder.Descending)
			{
				// Descending sort is selected, return negative result of compare operation.
				return (-CompareResult);
			}
			else
			{
				// Return '0' to indicate they are equal.
				return (0);
			}
		}

		// Gets or sets the number of the column to which to apply the sorting operation (Defaults to '-1').
		public int SortColumn
		{
			set
			{
				ColumnToSort = value;
			}
			get
			{
				return (ColumnToSort);
			}
		}

		// Gets or sets the order of sorting to apply (for example, 'Ascending' or 'Descending').
		public SortOrder Order
		{
			set
			{
				OrderOfSort = value;
			}
			get
			{
				return (OrderOfSort);
			}
		}

		// Gets or sets the type of sorting to apply (for example, 'number' or 'string').
		public SortColType SortType
		{
			set
			{
				sortType = value;
			}
			get
			{
				return (sortType);
			}
		}
	}
}
