/*
 * A SingletonMono subclass of ScreenshotHandler with no members of its own.
 */
using UnityEngine;

public class ScreenshotHandler : SingletonMono<ScreenshotHandler>
{
}
