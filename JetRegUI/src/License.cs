/*
 * Holds a license key and its product description, both starting as empty strings, plus a
 * collection type for several licenses.
 */
using System.Collections.ObjectModel;

namespace JetRegLocal
{
	public class License
	{
		private string _licenseKey = string.Empty;
		private string _productDescription = string.Empty;

		public string LicenseKey
		{
			get { return this._licenseKey; }
			set { this._licenseKey = value; }
		}

		public string ProductDescription
		{
			get { return this._productDescription; }
			set { this._productDescription = value; }
		}
	}

	public class LicenseCollection : Collection<License>
	{
	}
}
