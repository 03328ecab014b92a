// Stand-in for Thinksquirrel Software's camera shake asset (an outside asset): Shake() shakes every
// camera that carries one; for a short time its position takes small random offsets that die down,
// then it is put back where it was.
using System.Collections.Generic;
using UnityEngine;

namespace ThinksquirrelSoftware.Utilities {

	public class CameraShake : MonoBehaviour {

		static readonly List<CameraShake> shakers = new List<CameraShake>();

		public float shakeTime = 0.5f;
		public float shakeAmount = 0.3f;
		float timeLeft;
		Vector3 rest;

		void Awake () {
			shakers.RemoveAll(s => !s);
			shakers.Add(this);
		}

		public static void Shake () {
			foreach (CameraShake s in shakers) {
				if (!s || s.GetComponent<Camera>() == null) continue;
				if (s.timeLeft <= 0) s.rest = s.transform.localPosition;
				s.timeLeft = s.shakeTime;
			}
		}

		void Update () {
			if (timeLeft <= 0) return;
			timeLeft -= Time.deltaTime;
			float amount = shakeAmount * timeLeft / shakeTime;
			transform.localPosition = timeLeft > 0 ? rest + new Vector3(Random.Range(-amount, amount), Random.Range(-amount, amount), 0) : rest;
		}
	}
}
