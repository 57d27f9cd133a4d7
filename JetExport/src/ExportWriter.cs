/*
 * Base writer whose Write does nothing unless a subclass overrides it.
 */
namespace JetExport
{
	public class ExportWriter
	{
		public ExportWriter()
		{
		}

		public virtual void Write(string filename)
		{
		}
	}
}
