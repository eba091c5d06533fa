/*
 * Lists the scenes and popups the game opens and maps each to its scene name, which is the
 * member's own name, so renaming a member changes which scene it names.
 */
namespace ProjectConstants
{
    public enum Scenes
    {
        SplashScreen,
        HomeUI,
        MainGame,
        ResultUI,
        ContinuePopup,
        OnBoarding,
        JoinRoom,
        OnlineMainGame,
        DailyRewardPopUp,
        DailyDiscountPopup,
        DailyFreeSongPopup,
        ExitPopup,
        UpdatePopup,
        InternetWarningPopup,
        UnlockSongPopup,
        LevelUpPopUp,
        ProfileConflict,
        UserInfoPopup,
        VIPPassPopUp,
        VideoBoosterPopup,
        LeaderBoardPopup,
        CrossPromotionPopup,
        ShareFacebookPopUp,
        MessageBoxWithButtons,
        MessageForceLevelPopup,
        MessageInviteFriends
    }

    public static class SceneNames
    {
        /// <summary>
        /// The name of the scene's root object, which is the scene's own name.
        /// </summary>
        public static string GetSceneName(Scenes scene)
        {
            // Enum ToString gives the member name: Scenes.HomeUI gives "HomeUI".
            return scene.ToString();
        }
    }
}
