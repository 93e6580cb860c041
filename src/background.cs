/*
 * Clicking the background spawns click effect 2 through crosers.c1.
 */
using UnityEngine;

public class background : MonoBehaviour {

	void OnMouseDown()
	{
		GameObject.Find ("tools").GetComponent<crosers> ().c1 (2);
	}
}
