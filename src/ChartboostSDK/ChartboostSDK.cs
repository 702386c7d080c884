/*
 * Enums for click failure reasons, player level kinds (numbered from 1), and how the status bar is
 * handled.
 */
namespace ChartboostSDK
{
	public enum CBClickError
	{
		UriInvalid = 0,
		UriUnrecognized,
		AgeGateFailure,
		Internal
	}
	
	public enum CBLevelType
	{
		HIGHEST_LEVEL_REACHED = 1,
		CURRENT_AREA,
		CHARACTER_LEVEL,
		OTHER_SEQUENTIAL,
		OTHER_NONSEQUENTIAL
	}

	public enum CBStatusBarBehavior
	{
		Ignore = 0,
		RespectButtons,
		Respect
	}
}
