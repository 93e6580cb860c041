using UnityEngine;

public class showorhideUpdateshowatfirst : MonoBehaviour
{
	public string namee;

	private GameObject target;

	private void Start()
	{
		// Found once at Start, so the target must be active then or target stays null.
		target = GameObject.Find(namee);
	}

	private void Update()
	{
		// Shown unless "<namee>show" is exactly "false", checked every frame.
		if (PlayerPrefs.GetString(namee + "show") == "false")
		{
			target.SetActive(value: false);
		}
		if (PlayerPrefs.GetString(namee + "show") != "false")
		{
			target.SetActive(value: true);
		}
	}
}
