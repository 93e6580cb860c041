/*
 * Loads the scene name saved under "savedlevel", or "transformer2" when no name is stored.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class loader : MonoBehaviour
{
	private void Start()
	{
		if (PlayerPrefs.GetString("savedlevel") != string.Empty)
		{
			SceneManager.LoadScene(PlayerPrefs.GetString("savedlevel"));
		}
		else
		{
			SceneManager.LoadScene("transformer2");
		}
	}
}
