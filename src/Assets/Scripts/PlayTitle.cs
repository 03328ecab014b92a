using UnityEngine;

public class PlayTitle : MonoBehaviour {

	// Use this for initialization
	void Awake()
	{
		if(Application.loadedLevelName != "map")
		{
			GameObject[] MutiMusic = GameObject.FindGameObjectsWithTag("MusicTag");
			// The count includes this object, so more than one means a music object from an
			// earlier scene survived.
			if(MutiMusic.Length > 1)	//Wil destroy at startup
			{				
				Destroy(gameObject);
			}
			
			else	//Will stay
			{					
				DontDestroyOnLoad(transform.gameObject);
			}
		}

		// In the map scene every music object is removed, this one included.
		if(Application.loadedLevelName == "map")
		{
			GameObject[] MutiMusic = GameObject.FindGameObjectsWithTag("MusicTag");
			for(int i = 0 ; i < MutiMusic.Length ; i++)
			{
				Destroy(MutiMusic[i]);
			}		
		}
	}
	
	// Update is called once per frame
	void Update () {}
}
