/*
 * Clicking this object sends the player to x and stores way, which moving applies as the facing
 * once the player arrives.
 */
using UnityEngine;

public class havetarget : MonoBehaviour
{
	public float x;

	public int way;

	private void OnMouseDown()
	{
		// Runs after a delay, so this x replaces the clicked world x that moving.Update sets on
		// the same mouse-down.
		Invoke("settarget", Time.deltaTime);
	}

	private void settarget()
	{
		GameObject.Find("player").GetComponent<moving>().way = way;
		GameObject.Find("player").GetComponent<moving>().Target = x;
		CancelInvoke("settarget");
	}
}
