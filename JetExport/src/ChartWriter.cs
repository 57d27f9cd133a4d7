/*
 * Base for chart writers, holding the ChartExportHelper they read, set by constructor or Helper.
 */
namespace JetExport
{
	public abstract class ChartWriter : ExportWriter
	{
		protected ChartExportHelper _helper;

		public ChartWriter()
		{
		}

		public ChartWriter(ChartExportHelper helper)
		{
			this._helper = helper;
		}

		public ChartExportHelper Helper
		{
			set
			{
				this._helper = value;
			}
		}
	}
}
