namespace JetCommon
{
	public static class RegexFunc
	{
		/// <summary>
		/// A license key: four groups of five letters or digits joined by hyphens. Callers check
		/// that the match covers the whole key.
		/// </summary>
		public const string LicenseKeyExpression = "[A-Za-z0-9]{5}-[A-Za-z0-9]{5}-[A-Za-z0-9]{5}-[A-Za-z0-9]{5}";

		public const string LicenseKeyErrorMessage = "A license key is four groups of five letters or digits joined by hyphens: XXXXX-XXXXX-XXXXX-XXXXX.";
	}
}
