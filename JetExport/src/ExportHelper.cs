/*
 * Base export helper holding a Title, empty until set, that the HTML templates use.
 */
namespace JetExport
{
	public class ExportHelper
	{
		private string _title = string.Empty;

		public ExportHelper()
		{
		}

		public virtual string Title
		{
			get
			{
				return this._title;
			}
			set
			{
				this._title = value;
			}
		}
	}
}
