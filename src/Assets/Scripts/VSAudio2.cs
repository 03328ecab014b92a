/*
 * Copies five inspector clips into statics in Awake, so other scripts can play them by number, 1
 * to 5, through the main camera's audio source. Awake must run before any static call. PlaySound
 * replaces the source's clip and its settings, while PlaySoundOne layers a one-shot over it.
 */
using UnityEngine;

public class VSAudio2 : MonoBehaviour
{
    public AudioClip Audio1;
    public AudioClip Audio2;
	public AudioClip Audio3;
	public AudioClip Audio4;
	public AudioClip Audio5;

    public static AudioClip XAudio1;
    public static AudioClip XAudio2;
	public static AudioClip XAudio3;
	public static AudioClip XAudio4;
	public static AudioClip XAudio5;

    void Awake()
    {
        // Stops the camera source from playing on its own at load.
        Camera.mainCamera.audio.playOnAwake = false;

        XAudio1 = Audio1;
        XAudio2 = Audio2;
        XAudio3 = Audio3;
        XAudio4 = Audio4;
        XAudio5 = Audio5;
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// A snd value outside 1 to 5 leaves the current clip in place but still applies volume, pitch
    /// and loop and restarts Play.
    /// </summary>
    public static void PlaySound(int snd, float volume, float pitch, bool loop)
    {
        if (snd == 1)
        {
            Camera.mainCamera.audio.clip = XAudio1;
        }

        if (snd == 2)
        {
            Camera.mainCamera.audio.clip = XAudio2;
        }

		if (snd == 3)
		{
			Camera.mainCamera.audio.clip = XAudio3;
		}

		if (snd == 4)
		{
			Camera.mainCamera.audio.clip = XAudio4;
		}

		if (snd == 5)
		{
			Camera.mainCamera.audio.clip = XAudio5;
		}

        Camera.mainCamera.audio.volume = volume;
        Camera.mainCamera.audio.pitch = pitch;
        Camera.mainCamera.audio.loop = loop;

        Camera.mainCamera.audio.Play();
    }

    /// <summary>
    /// A snd value outside 1 to 5 plays nothing.
    /// </summary>
    public static void PlaySoundOne(int snd, float volume, float pitch, bool loop)
    {
        if (snd == 1)
        {
            Camera.mainCamera.audio.PlayOneShot(XAudio1, volume);
        }

        if (snd == 2)
        {
            Camera.mainCamera.audio.PlayOneShot(XAudio2, volume);
        }
		
		if (snd == 3)
		{
			Camera.mainCamera.audio.PlayOneShot(XAudio3, volume);
		}
		
		if (snd == 4)
		{
			Camera.mainCamera.audio.PlayOneShot(XAudio4, volume);
		}
		
		if (snd == 5)
		{
			Camera.mainCamera.audio.PlayOneShot(XAudio5, volume);
		}
    }

    /// <summary>
    /// Acts on this object's own source, not the camera's.
    /// </summary>
    void PlaySoundMute(bool mute)
    {
        audio.mute = mute;
    }
}
