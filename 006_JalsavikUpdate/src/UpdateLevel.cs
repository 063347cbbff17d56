namespace Jalsavik.Update
{
	/// <summary>
	/// The release level of an update. The update service returns releases at or above the caller's minimum
	/// level; the numbers must agree with the service.
	/// </summary>
	public enum UpdateLevel : int
	{
		Development = 0,
		Beta = 100,
		ReleaseCandidate = 150,
		Release = 200
	}
}
