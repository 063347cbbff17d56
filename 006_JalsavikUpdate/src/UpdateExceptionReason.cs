namespace Jalsavik.Update
{
	/// <summary>
	/// Why an update step failed.
	/// </summary>
	public enum UpdateExceptionReason
	{
		Arguments,
		Certificate,
		Webservice,
		UpdateAlgorithm,
		Hash,
		Signature,
		Download,
		Security
	}
}
