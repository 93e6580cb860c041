/*
 * Plays the step sound while the player walks and stops it otherwise. On each level load it copies
 * the step clip, pitch and volume from a sceneaudios component on the main camera. Every frame it
 * reads the IsWalk flag of the moving component on the "player" object.
 */
using UnityEngine;

public class footstepaudio : MonoBehaviour
{
	void OnLevelWasLoaded()
	{
		// If the new scene's camera has no sceneaudios, the previous clip, pitch and volume stay
		// in place.
		if (Camera.main.GetComponent<sceneaudios>())
		{
			base.gameObject.GetComponent<AudioSource>().clip = Camera.main.GetComponent<sceneaudios>().stepaudio;
			base.gameObject.GetComponent<AudioSource>().pitch = Camera.main.GetComponent<sceneaudios>().stepspeed;
			base.gameObject.GetComponent<AudioSource>().volume = Camera.main.GetComponent<sceneaudios>().steploud;
		}
	}

	private void Update()
	{
		if (GameObject.Find("player"))
		{
			// Play is called only when the sound is not already playing, so a walk does not
			// restart the clip every frame.
			if (GameObject.Find("player").GetComponent<moving>().IsWalk && !base.gameObject.GetComponent<AudioSource>().isPlaying)
			{
				base.gameObject.GetComponent<AudioSource>().Play();
			}
			if (!GameObject.Find("player").GetComponent<moving>().IsWalk && base.gameObject.GetComponent<AudioSource>().isPlaying)
			{
				base.gameObject.GetComponent<AudioSource>().Stop();
			}
		}
		// With no "player" object in the scene, Stop is called every frame.
		if (!GameObject.Find("player"))
		{
			base.gameObject.GetComponent<AudioSource>().Stop();
		}
	}
}
