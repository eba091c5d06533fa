using UnityEngine;

namespace Evvezo.PianoChallenge
{
    /// <summary>
    /// The burst of diamonds where a bonus tile was picked.
    /// </summary>
    public class DiamondEffectController : SingletonMono<DiamondEffectController>
    {
        [SerializeField]
        private GameObject effect;

        public void PlayEffect(Vector3 position)
        {
            effect.transform.position = position;
            effect.SetActive(false);
            effect.SetActive(true);
        }
    }
}
