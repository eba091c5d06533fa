/*
 * Holds a booster slot's sticker, lock and plus sprites, its glow and hand objects, count label
 * and booster type, all set in the inspector, with RefreshUI as the refresh entry point.
 */
using UnityEngine;
using Evvezo.PianoChallenge;

namespace Evvezo.PianoTiles2
{
    public class BoosterUI : MonoBehaviour
    {
        [SerializeField] UISprite sticker;
        [SerializeField] UISprite locker;
        [SerializeField] UISprite pluser;
        [SerializeField] GameObject glowEff;
        [SerializeField] GameObject hand;
        [SerializeField] UILabel lblBoosterCount;
        [SerializeField] BoosterType boosterType;
        

        bool isActive;

        public void RefreshUI()
        {
        }
    }
}
