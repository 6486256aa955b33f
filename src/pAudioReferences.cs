using UnityEngine;

/// <summary>
/// The scene's sounds: one clip per cAudio.Sound, the source that plays them and the music.
/// </summary>
public class pAudioReferences : MonoBehaviour
{
	public AudioSource sfxSource;
	public AudioSource musicSource;
	public AudioClip[] clips;
	public AudioClip tableMusic;
	public AudioClip questMusic;
}
