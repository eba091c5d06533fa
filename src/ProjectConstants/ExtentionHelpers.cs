/*
 * Adds GetName to Scenes, forwarding to SceneNames.GetSceneName.
 */
namespace ProjectConstants
{
    public static class ExtentionHelpers
    {
        public static string GetName(this Scenes scene)
        {
            return SceneNames.GetSceneName(scene);
        }
    }
}
