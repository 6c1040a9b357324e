using UnityEngine;

/// <summary>
/// Lives across scene loads, so this audio source is not destroyed on scene changes.
/// </summary>
public class MusicClass : MonoBehaviour {
	public AudioSource _audioSource;

	void Start(){
		//Don't destroy this gameObject on load
		DontDestroyOnLoad(this.gameObject);
	}
}
