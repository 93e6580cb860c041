/*
 * On each level load, switches the music to the clip given by the camera's sceneaudios, and
 * destroys this object in the "theend" scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class mainaudioman : MonoBehaviour
{
	private string lastclip;

	private void OnLevelWasLoaded()
	{
		if (SceneManager.GetActiveScene().name == "theend")
		{
			Object.Destroy(base.gameObject, 0f);
		}
		if (Camera.main.GetComponent<sceneaudios>())
		{
			if (base.gameObject.GetComponent<AudioSource>().clip)
			{
				lastclip = base.gameObject.GetComponent<AudioSource>().clip.name;
			}
			base.gameObject.GetComponent<AudioSource>().clip = Camera.main.GetComponent<sceneaudios>().main;
		}
		// Playback restarts only when the clip name changes, so scenes that share a track keep it
		// playing without a restart.
		if (base.gameObject.GetComponent<AudioSource>().clip && lastclip != base.gameObject.GetComponent<AudioSource>().clip.name)
		{
			base.gameObject.GetComponent<AudioSource>().Play();
		}
	}

	private void Update()
	{
	}
}
