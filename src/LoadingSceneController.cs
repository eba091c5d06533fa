/*
 * Declares a scene controller with no members of its own.
 */
using Evvezo.PianoChallenge;

public class LoadingSceneController : SSController
{
}
