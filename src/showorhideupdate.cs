/*
 * Each frame, shows the object named namee when "<namee>show" is "true" and hides it otherwise.
 */
using UnityEngine;

public class showorhideupdate : MonoBehaviour
{
	public string namee;

	private GameObject target;

	private void Start()
	{
		// The target is found once here, so it must be active at Start.
		target = GameObject.Find(namee);
	}

	private void Update()
	{
		if (PlayerPrefs.GetString(namee + "show") == "true")
		{
			target.SetActive(value: true);
		}
		if (PlayerPrefs.GetString(namee + "show") != "true")
		{
			target.SetActive(value: false);
		}
	}
}
