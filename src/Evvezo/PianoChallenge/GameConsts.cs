/*
 * Holds shared constants for the game. Unlike the consts, the internal static fields can be
 * reassigned at run time, and BUILD_LIVE starts false.
 */
namespace Evvezo.PianoChallenge
{
	public class GameConsts
	{
		public const string CACHE_LANGUAGE = "cache_language";

		internal static string LINK_FACEBOOK_APP = "https://fb.me/FACEBOOK_APP_LINK_ID";
		internal static string APP_ICON_URL = "https://cdn.example/app_icon.png";

		internal static bool BUILD_LIVE;

		public const string SECRET_KEY = "SECRET_KEY_PLACEHOLDER";
		public const string USER_AVATAR_SIZE = "normal";

		public const int ADDY_SIMPLE = 320;

		public const string OnBoarding = "ONBOARDING";
		public const bool IsEncrypt = true;
	}
}
