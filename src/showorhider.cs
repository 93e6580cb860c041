/*
 * Keeps the object active at start only when "<name>show" is "true"; a missing key hides it.
 */
using UnityEngine;

public class showorhider : MonoBehaviour
{
	private void Start()
	{
		if (PlayerPrefs.GetString(base.gameObject.name + "show") == "true")
		{
			base.gameObject.SetActive(value: true);
		}
		if (PlayerPrefs.GetString(base.gameObject.name + "show") != "true")
		{
			base.gameObject.SetActive(value: false);
		}
	}
}
