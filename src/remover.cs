/*
 * Erases every PlayerPrefs key when its object starts, resetting all saved progress.
 */
using UnityEngine;

public class remover : MonoBehaviour
{
	private void Start()
	{
		PlayerPrefs.DeleteAll();
	}

	private void Update()
	{
	}
}
