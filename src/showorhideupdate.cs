using UnityEngine;

public class showorhideupdate : MonoBehaviour
{
	public string namee;

	private GameObject x;

	private void Start()
	{
		x = GameObject.Find(namee);
	}

	private void Update()
	{
		// Hidden unless "<namee>show" is "true", checked every frame. The target must be active at
		// Start to be found.
		if (PlayerPrefs.GetString(namee + "show") == "true")
		{
			x.SetActive(value: true);
		}
		if (PlayerPrefs.GetString(namee + "show") != "true")
		{
			x.SetActive(value: false);
		}
	}
}
