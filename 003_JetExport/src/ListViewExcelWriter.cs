namespace JetExport
{
	/// <summary>
	/// Has no Write override, so the inherited Write creates no file.
	/// </summary>
	public class ListViewExcelWriter : ListViewWriter
	{
		public ListViewExcelWriter()
		{
		}
	}
}
