/// <summary>
/// Gender values; Unknown is first, so an unset field defaults to Unknown.
/// </summary>
public enum GoogleGender
{
	Unknown,
	Male,
	Female
}
