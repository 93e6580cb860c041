/*
 * Lets the player pick up a clickable item once. A click counts only while no item is in use and
 * the dialog box is hidden. The pickup then waits until the player has stopped walking. It puts
 * this item's sprite into the first blank tool slot, records the pickup in PlayerPrefs and
 * destroys the item. Items marked empty show a dialog sprite instead of being picked up.
 */
using UnityEngine;

public class itempicker : MonoBehaviour
{
	public int toolid;

	public bool empty;

	private GameObject player;

	private GameObject tm;

	private bool clicked;

	private bool canpick;

	/// <summary>
	/// canpick allows only one pickup per instance; clicked marks that this object was the last
	/// thing clicked.
	/// </summary>
	private void Start()
	{
		canpick = true;
		player = GameObject.Find("player");
		tm = GameObject.Find("tools");
		// The key is "pickedup" plus the object's name, so two items with the same name share one
		// record.
		if (PlayerPrefs.GetInt("pickedup" + base.gameObject.name) == 1)
		{
			Object.Destroy(base.gameObject, 0f);
		}
	}

	private void OnMouseDown()
	{
		if (GameObject.Find("dialogbox").GetComponent<dialogs>().ishide)
		{
			if (PlayerPrefs.GetString("itemusing") == string.Empty && GameObject.Find("dialogbox").GetComponent<dialogs>().ishide)
			{
				// Arms the pickup two frames later, after the same click has cleared clicked in Update.
				Invoke("Onmouse", Time.deltaTime * 2f);
			}
			// c1(3) is called on every click while the dialog box is hidden, even when an item is
			// in use.
			tm.GetComponent<crosers>().c1(3);
		}
	}

	private void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			clicked = false;
		}
		// clicked stays true while the player walks, so the pickup fires only after the player has
		// arrived and IsWalk is false.
		if (!player.GetComponent<moving>().IsWalk && clicked && !player.GetComponent<moving>().stop && !empty && canpick)
		{
			player.GetComponent<Animator>().SetBool("catch", true);
			// Scans eight slots in order, so toolsplaces needs at least eight entries. If no slot
			// shows the blank sprite, nothing is stored and canpick stays true.
			for (int i = 0; i < 8; i++)
			{
				if (tm.GetComponent<toolsmanager>().toolsplaces[i].GetComponent<SpriteRenderer>().sprite.name == "ui_tools_blank 1")
				{
					canpick = false;
					tm.GetComponent<toolsmanager>().toolsplaces[i].GetComponent<SpriteRenderer>().sprite = tm.GetComponent<toolsmanager>().toolsprites[toolid];
					PlayerPrefs.SetInt("pickedup" + base.gameObject.name, 1);
					GameObject.Find("tools").GetComponent<toolsmanager>().save(true);
					Object.Destroy(base.gameObject, 0f);
					break;
				}
			}
		}
		else if (!player.GetComponent<moving>().IsWalk && clicked && !player.GetComponent<moving>().stop && empty)
		{
			Invoke("dialog", 0f);
		}
		// Clears clicked once the player has stopped, so one click triggers the pickup or the
		// dialog at most once.
		if (!player.GetComponent<moving>().IsWalk && clicked && !player.GetComponent<moving>().stop)
		{
			clicked = false;
		}
	}

	private void Onmouse()
	{
		clicked = true;
	}

	private void dialog()
	{
		GameObject.Find("dialogbox").GetComponent<UnityEngine.UI.Image>().sprite = GameObject.Find("dialogbox").GetComponent<dialogs>().maindialogs[2];
	}
}
