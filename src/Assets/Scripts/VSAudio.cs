/*
 * Keeps the most recently awoken instance in a static field and plays one-shot clips from two
 * sound sets at a volume given in percent.
 */
using UnityEngine;

public class VSAudio : MonoBehaviour
{
	public static VSAudio instance;

	// Sons numérotés à partir de 1, comme dans VSAudio2.
	public AudioClip[] NorriliaSounds;
	public AudioClip[] VetaSounds;

	void Awake()
	{
		instance = this;
	}

	public void NorriliaPlaySound(int snd, int volume)
	{
		// A volume of 50 plays at scale 0.5.
		audio.PlayOneShot(NorriliaSounds[snd - 1], volume / 100f);
	}

	public void VetaPlaySound(int snd, int volume)
	{
		audio.PlayOneShot(VetaSounds[snd - 1], volume / 100f);
	}
}
