/// <summary>
/// Holds one shared static flag that the ad scripts clear.
/// </summary>
public class GameConstants
{
	public static bool videoAdShown = false;
}
