/*
 * Starts a dialog when this object is clicked. A click counts only while no item is in use and the
 * dialog box is hidden. Once the player has stopped, it picks one of five sprite sets by the
 * "<name>dialognum" PlayerPrefs value, hands that set to the dialog box and schedules the named
 * methods on its doer component. fasttalk triggers the same without a click. The Animator's talk
 * flag follows the dialog box state.
 */
using UnityEngine;

public class speaker : MonoBehaviour
{
	/// <summary>
	/// When set, the next Update starts the dialog without waiting for a click or for the player to
	/// stop, then clears itself.
	/// </summary>
	public bool fasttalk;

	public Sprite[] dialog1;

	public Sprite[] dialog2;

	public Sprite[] dialog3;

	public Sprite[] dialog4;

	public Sprite[] dialog5;

	private GameObject dialogbox;

	private GameObject player;

	private bool clicked;

	/// <summary>
	/// Each set has up to five method names that are passed to Invoke on the doer component when
	/// that set is chosen. An empty name is skipped, and groups 2 to 5 work the same way for their
	/// sets.
	/// </summary>
	public string voidname1;

	public string voidname1_2;

	public string voidname1_3;

	public string voidname1_4;

	public string voidname1_5;

	public string voidname2;

	public string voidname2_2;

	public string voidname2_3;

	public string voidname2_4;

	public string voidname2_5;

	public string voidname3;

	public string voidname3_2;

	public string voidname3_3;

	public string voidname3_4;

	public string voidname3_5;

	public string voidname4;

	public string voidname4_2;

	public string voidname4_3;

	public string voidname4_4;

	public string voidname4_5;

	public string voidname5;

	public string voidname5_2;

	public string voidname5_3;

	public string voidname5_4;

	public string voidname5_5;

	private void Start()
	{
		player = GameObject.Find("player");
		dialogbox = GameObject.Find("dialogbox");
	}

	private void OnMouseDown()
	{
		if (GameObject.Find("dialogbox").GetComponent<dialogs>().ishide)
		{
			if (PlayerPrefs.GetString("itemusing") == string.Empty && GameObject.Find("dialogbox").GetComponent<dialogs>().ishide)
			{
				// Armed two frames later, after the same mouse-down has already cleared clicked in
				// Update.
				Invoke("Onmouse", Time.deltaTime * 2f);
			}
			// c1(4) is called on every click while the dialog box is hidden, even when an item is
			// in use.
			GameObject.Find("tools").GetComponent<crosers>().c1(4);
		}
	}

	private void Update()
	{
		if (GameObject.Find("dialogbox").GetComponent<dialogs>().ishide && base.gameObject.GetComponent<Animator>())
		{
			base.gameObject.GetComponent<Animator>().SetBool("talk", value: false);
		}
		if (Input.GetMouseButtonDown(0))
		{
			// Any new left click cancels a click that is still pending.
			clicked = false;
		}
		// A click waits until the player has stopped, stop is off and the dialog box is hidden,
		// while fasttalk skips all three checks.
		if ((!player.GetComponent<moving>().IsWalk && clicked && !player.GetComponent<moving>().stop && GameObject.Find("dialogbox").GetComponent<dialogs>().ishide) || fasttalk)
		{
			if (fasttalk)
			{
				fasttalk = false;
			}
			// Set 1 is chosen for "1" or for a missing key. If the chosen set's array is empty,
			// nothing happens; for example, "3" with an empty dialog3 matches no branch.
			if ((PlayerPrefs.GetString(base.gameObject.name + "dialognum") == "1" && dialog1.Length != 0) || (PlayerPrefs.GetString(base.gameObject.name + "dialognum") == string.Empty && dialog1.Length != 0))
			{
				dialogbox.GetComponent<dialogs>().dialog1 = dialog1;
				if (voidname1 != string.Empty)
				{
					// The delay is 25 times the current deltaTime, about 0.42 s at 60 fps, so all
					// names in a set fire together after the set is handed over.
					base.gameObject.GetComponent<doer>().Invoke(voidname1, Time.deltaTime * 25f);
				}
				if (voidname1_2 != string.Empty)
				{
					base.gameObject.GetComponent<doer>().Invoke(voidname1_2, Time.deltaTime * 25f);
				}
				if (voidname1_3 != string.Empty)
				{
					base.gameObject.GetComponent<doer>().Invoke(voidname1_3, Time.deltaTime * 25f);
				}
				if (voidname1_4 != string.Empty)
				{
					base.gameObject.GetComponent<doer>().Invoke(voidname1_4, Time.deltaTime * 25f);
				}
				if (voidname1_5 != string.Empty)
				{
					base.gameObject.GetComponent<doer>().Invoke(voidname1_5, Time.deltaTime * 25f);
				}
			}
			else if (PlayerPrefs.GetString(base.gameObject.name + "dialognum") == "2" && dialog2.Length != 0)
			{
				dialogbox.GetComponent<dialogs>().dialog1 = dialog2;
				if (voidname2 != string.Empty)
				{
					base.gameObject.GetComponent<doer>().Invoke(voidname2, Time.deltaTime * 25f);
				}
				if (voidname2_2 != string.Empty)
				{
					base.gameObject.GetComponent<doer>().Invoke(voidname2_2, Time.deltaTime * 25f);
				}
				if (voidname2_3 != string.Empty)
				{
					base.gameObject.GetComponent<doer>().Invoke(voidname2_3, Time.deltaTime * 25f);
				}
				if (voidname2_4 != string.Empty)
				{
					base.gameObject.GetComponent<doer>().Invoke(voidname2_4, Time.deltaTime * 25f);
				}
				if (voidname2_5 != string.Empty)
				{
					base.gameObject.GetComponent<doer>().Invoke(voidname2_5, Time.deltaTime * 25f);
				}
			}
			else if (PlayerPrefs.GetString(base.gameObject.name + "dialognum") == "3" && dialog3.Length != 0)
			{
				dialogbox.GetComponent<dialogs>().dialog1 = dialog3;
				if (voidname3 != string.Empty)
				{
					base.gameObject.GetComponent<doer>().Invoke(voidname3, Time.deltaTime * 25f);
				}
				if (voidname3_2 != string.Empty)
				{
					base.gameObject.GetComponent<doer>().Invoke(voidname3_2, Time.deltaTime * 25f);
				}
				if (voidname3_3 != string.Empty)
				{
					base.gameObject.GetComponent<doer>().Invoke(voidname3_3, Time.deltaTime * 25f);
				}
				if (voidname3_4 != string.Empty)
				{
					base.gameObject.GetComponent<doer>().Invoke(voidname3_4, Time.deltaTime * 25f);
				}
				if (voidname3_5 != string.Empty)
				{
					base.gameObject.GetComponent<doer>().Invoke(voidname3_5, Time.deltaTime * 25f);
				}
			}
			else if (PlayerPrefs.GetString(base.gameObject.name + "dialognum") == "4" && dialog4.Length != 0)
			{
				dialogbox.GetComponent<dialogs>().dialog1 = dialog4;
				if (voidname4 != string.Empty)
				{
					base.gameObject.GetComponent<doer>().Invoke(voidname4, Time.deltaTime * 25f);
				}
				if (voidname4_2 != string.Empty)
				{
					base.gameObject.GetComponent<doer>().Invoke(voidname4_2, Time.deltaTime * 25f);
				}
				if (voidname4_3 != string.Empty)
				{
					base.gameObject.GetComponent<doer>().Invoke(voidname4_3, Time.deltaTime * 25f);
				}
				if (voidname4_4 != string.Empty)
				{
					base.gameObject.GetComponent<doer>().Invoke(voidname4_4, Time.deltaTime * 25f);
				}
				if (voidname4_5 != string.Empty)
				{
					base.gameObject.GetComponent<doer>().Invoke(voidname4_5, Time.deltaTime * 25f);
				}
			}
			else if (PlayerPrefs.GetString(base.gameObject.name + "dialognum") == "5" && dialog5.Length != 0)
			{
				dialogbox.GetComponent<dialogs>().dialog1 = dialog5;
				if (voidname5 != string.Empty)
				{
					base.gameObject.GetComponent<doer>().Invoke(voidname5, Time.deltaTime * 25f);
				}
				if (voidname5_2 != string.Empty)
				{
					base.gameObject.GetComponent<doer>().Invoke(voidname5_2, Time.deltaTime * 25f);
				}
				if (voidname5_3 != string.Empty)
				{
					base.gameObject.GetComponent<doer>().Invoke(voidname5_3, Time.deltaTime * 25f);
				}
				if (voidname5_4 != string.Empty)
				{
					base.gameObject.GetComponent<doer>().Invoke(voidname5_4, Time.deltaTime * 25f);
				}
				if (voidname5_5 != string.Empty)
				{
					base.gameObject.GetComponent<doer>().Invoke(voidname5_5, Time.deltaTime * 25f);
				}
			}
		}
		// Arrays are compared by reference, so talk follows the dialog's you flag only while the
		// box shows one of this object's own sets.
		if (base.gameObject.GetComponent<Animator>() && !GameObject.Find("dialogbox").GetComponent<dialogs>().ishide && (GameObject.Find("dialogbox").GetComponent<dialogs>().dialog1 == dialog1 || GameObject.Find("dialogbox").GetComponent<dialogs>().dialog1 == dialog2 || GameObject.Find("dialogbox").GetComponent<dialogs>().dialog1 == dialog3 || GameObject.Find("dialogbox").GetComponent<dialogs>().dialog1 == dialog4 || GameObject.Find("dialogbox").GetComponent<dialogs>().dialog1 == dialog5))
		{
			base.gameObject.GetComponent<Animator>().SetBool("talk", dialogbox.GetComponent<dialogs>().you);
		}
		// Once the dialog box hides, talk is switched off even if the check at the top of Update
		// ran earlier in the frame.
		if (GameObject.Find("dialogbox").GetComponent<dialogs>().ishide && base.gameObject.GetComponent<Animator>())
		{
			base.gameObject.GetComponent<Animator>().SetBool("talk", value: false);
		}
	}

	/// <summary>
	/// Called only through the delayed Invoke from OnMouseDown.
	/// </summary>
	private void Onmouse()
	{
		clicked = true;
	}
}
