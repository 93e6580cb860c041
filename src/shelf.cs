/*
 * On start, finds six UI objects and hides them. One click plays the shelf's animation and sound.
 * After the clip length plus two seconds it plays a fullscreen movie, shows the UI objects again
 * and loads "room22".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class shelf : MonoBehaviour
{
	private bool canclick;

	public GameObject[] hide;

	private void Start()
	{
		canclick = true;
		// hide needs at least six slots, and its inspector entries are overwritten here.
		// GameObject.Find returns only active objects, so each must be active at Start.
		hide[0] = GameObject.Find("Panel");
		hide[1] = GameObject.Find("bag");
		hide[2] = GameObject.Find("pause");
		hide[3] = GameObject.Find("option");
		hide[4] = GameObject.Find("save");
		hide[5] = GameObject.Find("dialogbox");
		foreach (GameObject tobehidden in hide)
		{
			tobehidden.SetActive(value: false);
		}
	}

	private void OnMouseDown()
	{
		if (canclick)
		{
			// canclick blocks repeated clicks, so the delayed load is scheduled only once.
			canclick = false;
			base.gameObject.GetComponent<Animation>().Play();
			base.gameObject.GetComponent<AudioSource>().Play();
			Invoke("loadscene", base.gameObject.GetComponent<Animation>().clip.length + 2f);
		}
	}

	private void loadscene()
	{
		GameObject.Find("loading").GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
		Handheld.PlayFullScreenMovie("deadman1.MP4", Color.black, FullScreenMovieControlMode.Hidden);
		// The objects are re-shown before LoadScene, so they are active again if they carry into
		// the next scene.
		foreach (GameObject tobehidden in hide)
		{
			tobehidden.SetActive(value: true);
		}
		SceneManager.LoadScene("room22");
	}
}
