using UnityEngine;

/// <summary>
/// Plays the game's sounds.
/// </summary>
public class AudioScript : MonoBehaviour
{
    public AudioSource Fire;

    public void PlayFire()
    {
        Fire.Play();
    }
}
