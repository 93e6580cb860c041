using UnityEngine;

public class showorhideUpdateshowatfirst : MonoBehaviour
{
	public string namee;

	private GameObject x;

	private void Start()
	{
		// Found once at Start, so the target must be active then or x stays null.
		x = GameObject.Find(namee);
	}

	private void Update()
	{
		// Shown unless "<namee>show" is exactly "false", checked every frame.
		if (PlayerPrefs.GetString(namee + "show") == "false")
		{
			x.SetActive(value: false);
		}
		if (PlayerPrefs.GetString(namee + "show") != "false")
		{
			x.SetActive(value: true);
		}
	}
}
