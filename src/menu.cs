/*
 * Handles the main menu's new game, continue, credits and exit buttons. When "ihaveasave" is
 * "true", Continue stays enabled and New Game asks for confirmation by swapping canvas for
 * isyouconfident.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class menu : MonoBehaviour
{
	public GameObject canvas;

	public GameObject isyouconfident;

	private void Start()
	{
		if (PlayerPrefs.GetString("ihaveasave") != "true")
		{
			GameObject.Find("CONTINUE").GetComponent<Button>().interactable = false;
		}
		canvas.SetActive(value: true);
		isyouconfident.SetActive(value: false);
	}

	public void newgame()
	{
		if (PlayerPrefs.GetString("ihaveasave") != "true")
		{
			// A first new game wipes all PlayerPrefs and then marks that a save exists. LoadScene
			// takes effect later in the frame, so the flag written after it is kept.
			PlayerPrefs.DeleteAll();
			SceneManager.LoadScene("loader");
			PlayerPrefs.SetString("ihaveasave", "true");
		}
		else if (PlayerPrefs.GetString("ihaveasave") == "true")
		{
			canvas.SetActive(value: false);
			isyouconfident.SetActive(value: true);
		}
	}

	public void continu()
	{
		// Continue and New Game both go through the "loader" scene, which picks the saved level.
		if (PlayerPrefs.GetString("ihaveasave") == "true")
		{
			SceneManager.LoadScene("loader");
		}
	}

	public void ceredit()
	{
		SceneManager.LoadScene("theend");
	}

	public void Exit()
	{
		Application.Quit();
	}
}
