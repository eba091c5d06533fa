/*
 * Plays a given clip once through one serialized AudioSource and replaces whatever clip that
 * source held.
 */
using UnityEngine;

public class AudioEffect : SingletonMono<AudioEffect>
{
    [SerializeField]
    AudioSource audioSource;
    public AudioClip levelUpSound;

    public void PlaySound(AudioClip clip)
    {
        audioSource.clip = clip;
        audioSource.loop = false;
        audioSource.Play();
    }
}
