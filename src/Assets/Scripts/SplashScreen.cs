using UnityEngine;
using System.Collections;

public class SplashScreen : MonoBehaviour {
	/// <summary>
	/// Must hold at least one texture, since index 0 is drawn.
	/// </summary>
	public Texture2D[] screens; // Can be animation or splash screens
	public float screenDuration; // Duration for each screen
	public AnimationCurve curve; // Filter curve shape (Linear to Ease)
	public string scene; // The scene to play next
	public string moviefile;
	
	/// <summary>
	/// Advanced only on Repaint events, because OnGUI runs several times per frame.
	/// </summary>
	private float _timer; // Timer to determine alpha value
	private int _currentScreen; // Current screen
	private bool _movieFirst; // Has the movie played
	
	private bool isLandscape = true;
	
	void Awake()
	{
		_currentScreen = 0;
		_timer = 0;
		_movieFirst = true;
		Camera.mainCamera.backgroundColor = Color.white;
		StartCoroutine(PlayVideo());
	}
	
	IEnumerator PlayVideo()
	{
		Handheld.PlayFullScreenMovie(moviefile, Color.white, FullScreenMovieControlMode.CancelOnInput, FullScreenMovieScalingMode.AspectFill);
		yield return null;
	}
	
	void OnGUI()
	{
		if(_movieFirst)
		{
			// Waits 0.5 s after the movie call before the first screen.
			if(_timer >= 0.5f)
			{
				_movieFirst = false;
				_timer = 0.0f;
			}
			
			if(Event.current.type.Equals(EventType.Repaint))
				_timer+=Time.deltaTime;
		}
		else
		{
			if(Event.current.type.Equals(EventType.Repaint))
			{
				// calc the gui color
				if(_timer < 1)
				{
					// Fade in over the first second with the curve read from 0 to 1.
					GUI.color = new Color(1, 1, 1, curve.Evaluate(_timer));
				}
				else if(_timer >= screenDuration - 1)
				{
					// Fade out over the last second using the time left. With screenDuration under
					// 2 the fade-in branch wins.
					GUI.color = new Color(1, 1, 1, curve.Evaluate(screenDuration-_timer));
				}
				else
				{
					GUI.color = Color.white;
				}
				
				// Scale the image
				float aspectratio = (float)screens[_currentScreen].width / (float)screens[_currentScreen].height;
				// Half the screen height, centred horizontally and placed at a quarter of the
				// height, so the image is vertically centred.
				float h = Screen.height/2;
				float w = h * aspectratio;
				// Draw it
				GUI.DrawTexture(new Rect(Screen.width/2 - w/2, (float)(Screen.height/4), w, h), screens[_currentScreen], ScaleMode.ScaleAndCrop);

				// update the timer and image index
				if(_timer >= screenDuration)
				{
					// The last screen loads the next scene and returns so nothing more is drawn.
					if(_currentScreen >= screens.Length-1)
					{
						Application.LoadLevel(scene);
						return;
					}
					else
					{
						_timer = 0.0f;
						++_currentScreen;
					}
				}
				
				_timer+=Time.deltaTime;
			}
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
