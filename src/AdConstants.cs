/// <summary>
/// What the ad service is asked to do, and whether the banner shows around a match (1 shows it).
/// </summary>
public class AdConstants {

	public enum States { OnRewarded, OnPlaying }

	public static States currentState;
	public static int shouldBannerShowInMatch = 1;
}
