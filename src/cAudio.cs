using UnityEngine;

/// <summary>
/// Plays the game's sounds and music through the scene's AudioReferences.
/// </summary>
public static class cAudio
{
	public enum Sound
	{
		coinBuyComplete,
		tutorialProgress,
		candyWrapperSound,
		candyBiteSound,
		islandOpen,
		cellReveal,
		questUnlock,
		dropBox,
		upcomingPrizeStart,
		upcomingPrizeEnd,
		cannonShot,
		CannonCoinShoot
	}

	/// <summary>
	/// Plays the sound's clip, when sound effects are on and the scene has the clip.
	/// </summary>
	public static void PlaySound(Sound sound)
	{
		if (!cMasterPrefs.Instance.AfxSoundOn)
		{
			return;
		}
		pAudioReferences refs = GetReferences();
		if (refs == null || refs.clips == null || (int)sound >= refs.clips.Length)
		{
			return;
		}
		refs.sfxSource.PlayOneShot(refs.clips[(int)sound]);
	}

	/// <summary>
	/// Switches the music to the quest map's, or back to the table's.
	/// </summary>
	public static void UpdateMusicOnQuestScene(bool isQuestScene)
	{
		pAudioReferences refs = GetReferences();
		if (refs == null)
		{
			return;
		}
		refs.musicSource.clip = isQuestScene ? refs.questMusic : refs.tableMusic;
		refs.musicSource.loop = true;
		refs.musicSource.Play();
	}

	private static pAudioReferences GetReferences()
	{
		GameObject audioObject = GameObject.Find("AudioReferences");
		return audioObject == null ? null : audioObject.GetComponent<pAudioReferences>();
	}
}
