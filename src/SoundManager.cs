using UnityEngine;
/// <summary>
/// Plays the level's sound clips on its AudioSource.
/// </summary>
public class SoundManager : MonoBehaviour {
	public static SoundManager SharedInstance;
	public AudioClip[] aClip;

	void Awake () {
		SharedInstance = this;
	}

	public void playButtonSound (int i) {
		audio.clip = aClip[i];
		audio.Play();
	}
}
