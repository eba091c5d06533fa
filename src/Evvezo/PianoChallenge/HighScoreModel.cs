/*
 * Empty class declaring no fields or methods, so it holds no data.
 */
using UnityEngine;

namespace Evvezo.PianoChallenge
{
    public class HighScoreModel
    {
    }
}
