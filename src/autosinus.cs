/*
 * Moves its object along a sine wave on the enabled axes, translating by each step's change so
 * other motion of the object is kept.
 */
using UnityEngine;

public class autosinus : MonoBehaviour 
	{
		public float Sinusdistance=0.5f;
		public float SinusSpeed=100.0f;
		public int SinusX=0;
		public int SinusY=0;
		public float StartAngle=0.0f;
		public float SinusSpeedoffset=0.0f;

		public float SinX=0.0f;
		public float SinY=0.0f;
		
		private float a=0.0f;
		private float MSinX;
		private float MSinY;
		
		void Start()
		{
			a = StartAngle;
			SinX=0f;
			SinY=0f;
		}
		
		
		void FixedUpdate ()
		{
			
			
			a += Time.deltaTime*(SinusSpeed+SinusSpeedoffset);
			a = a % 360.0f;
			
			MSinX=SinX;
			MSinY=SinY;
			
			if (SinusY==1) {SinY = Sinusdistance*Mathf.Sin(a*Mathf.PI/180.0f);}
			if (SinusX==1) {SinX = Sinusdistance*Mathf.Sin(a*Mathf.PI/180.0f);}
			
			// Moving by the difference (0.3 then 0.5 moves 0.2) keeps the offset within
			// ±Sinusdistance of the start.
			gameObject.transform.Translate(SinX-MSinX,SinY-MSinY,0);
			
		}
	}
