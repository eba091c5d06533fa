using System.Collections;
using UnityEngine;

public class CheckScreenAPI : SingletonMono<CheckScreenAPI>
{
    public int HD_WIDTH = 720, HD_HEIGHT = 1280, SD_WIDTH = 720, SD_HEIGHT = 1280;
    public int TOTAL_PROCESSOR_REQUIRE = 5000;
    public int MAX_TEXTURE_REQUIRE = 2048;

    public void ResolutionHD()
    {
        StartCoroutine(RoutineCheckScreenReference(HD_WIDTH, HD_HEIGHT));
    }

    public void ResolutionSD()
    {
        StartCoroutine(RoutineCheckScreenReference(SD_WIDTH, SD_HEIGHT));
    }

    void CheckScreenReference(int maxWidth, int defaultHeight)
    {
        StartCoroutine(RoutineCheckScreenReference(maxWidth, defaultHeight));
    }

    /// <summary>
    /// Only shrinks screens wider than maxWidth, keeping the aspect ratio. For example, 1080x1920
    /// with maxWidth 720 gives 720x1280. A height within 3 pixels of defaultHeight snaps to it, so
    /// 1282 becomes 1280.
    /// </summary>
    IEnumerator RoutineCheckScreenReference(int maxWidth, int defaultHeight)
    {
        int width = Screen.width;
        int height = Screen.height;
        if (width > maxWidth)
        {
            int newWidth = maxWidth;
            int newHeight = Mathf.RoundToInt(height * 1f * newWidth / width);
            if (Mathf.Abs(newHeight - defaultHeight) < 4)
            {
                newHeight = defaultHeight;
            }
            // The new resolution is applied at the end of the current frame.
            yield return new WaitForEndOfFrame();
            Screen.SetResolution(newWidth, newHeight, true);
        }
    }
}
