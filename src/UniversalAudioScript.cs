/*
 * Plays the assigned AudioSource whenever its public playAudio method is called.
 */
using UnityEngine;

public class UniversalAudioScript : MonoBehaviour
{
    public AudioSource sound;

    public void playAudio()
    {
        sound.Play();
    }
}
