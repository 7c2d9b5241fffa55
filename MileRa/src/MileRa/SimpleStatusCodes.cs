namespace MileRa
{
	/// <summary>
	/// Codes a SimpleStatus message carries besides the contract's StatusCode values (which stay
	/// below 506): definitions or strings the client holds are stale, or the server reports an
	/// error.
	/// </summary>
	public enum SimpleStatusCodes
	{
		StatusDefinitionsOutOfDate = 601,
		StatusStringsOutOfDate = 602,
		StatusError = 603,
	}
}
