/*
 * Plays a one-shot sound effect and removes itself. Start scales the volume by the SE option and
 * seeks to timeStartOffset; Update destroys the object once the elapsed time exceeds timePlay
 * minus that offset.
 */
using UnityEngine;

public class PlaySECtrl : MonoBehaviour
{
	public float timePlay = 0f;
	public float timeStartOffset = 0f;
	private float timeEnd = 0f;

	private float upTimer = 0f;

	void Start ()
	{
		AudioSource audSr = GetComponent<AudioSource> ();
		audSr.volume *= Option.GetNumVolumeSE ();

		audSr.time = timeStartOffset;

		timeEnd = timePlay - timeStartOffset;
	}

	void Update ()
	{
		if (upTimer > timeEnd) {
			DestroyImmediate (this.gameObject);
		}

		upTimer += Time.deltaTime;

	}
}
