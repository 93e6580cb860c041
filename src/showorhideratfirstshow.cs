/*
 * Hides the object at start only when "<name>show" is "false"; a missing key leaves it shown.
 */
using UnityEngine;

public class showorhideratfirstshow : MonoBehaviour
{
	private void Start()
	{
		if (PlayerPrefs.GetString(base.gameObject.name + "show") != "false")
		{
			base.gameObject.SetActive(value: true);
		}
		if (PlayerPrefs.GetString(base.gameObject.name + "show") == "false")
		{
			base.gameObject.SetActive(value: false);
		}
	}
}
