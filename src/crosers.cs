/*
 * Spawns short-lived click effects at the mouse position, but only while the dialog box reports
 * ishide. With no item in use it spawns croser[i]; with an item named in PlayerPrefs "itemusing"
 * it spawns croser[5] showing that item's sprite and then clears the in-use item.
 */
using UnityEngine;

public class crosers : MonoBehaviour {

	/// <summary>
	/// Effect prefabs indexed by c1; each needs an Animation whose clip sets its lifetime, and
	/// index 5 also needs a SpriteRenderer.
	/// </summary>
	public GameObject[] croser;


	public void c1(int i)
	{
		if (GameObject.Find ("dialogbox").GetComponent<dialogs> ().ishide == true && PlayerPrefs.GetString ("itemusing") == string.Empty) {
			// The mouse position has z 0, so 10 is added on z to move the spawn point away from
			// the camera plane.
			GameObject effect = Instantiate (croser [i], Camera.main.ScreenToWorldPoint (Input.mousePosition) + new Vector3 (0, 0, 10), Quaternion.identity);
			Destroy (effect, effect.GetComponent<Animation> ().clip.averageDuration);
		} else 
		if (GameObject.Find ("dialogbox").GetComponent<dialogs> ().ishide == true && PlayerPrefs.GetString ("itemusing") != string.Empty) 
			{
			// Finds the toolbar sprite whose name equals the in-use item; if none matches, nothing
			// is spawned and itemusing stays set.
			for (int i2=0; i2 < gameObject.GetComponent<toolsmanager>().toolsprites.Length; i2++) {
				if (gameObject.GetComponent<toolsmanager>().toolsprites [i2].name == PlayerPrefs.GetString ("itemusing")) {
					GameObject effect = Instantiate (croser [5], Camera.main.ScreenToWorldPoint (Input.mousePosition) + new Vector3 (0, 0, 10), Quaternion.identity);
					effect.GetComponent<SpriteRenderer> ().sprite = gameObject.GetComponent<toolsmanager>().toolsprites [i2];
					// itemusing is cleared about five frame-times later rather than at once.
					Invoke ("removetool", Time.deltaTime * 5);
					Destroy (effect, effect.GetComponent<Animation> ().clip.averageDuration);
					break;
				}
			}
		} 
	}
	void removetool()
	{
		PlayerPrefs.SetString ("itemusing", string.Empty);
	}
}
