/*
 * Pressing Escape turns the "loading" image opaque white and loads the scene named in scenename.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class loadscene : MonoBehaviour
{
	public string scenename;

	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			GameObject.Find("loading").GetComponent<Image>().color = Color.white;
			SceneManager.LoadScene(scenename);
		}
	}
}
