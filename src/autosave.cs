/*
 * On scene start, saves the toolbar through toolsmanager.save(false) and makes the loading image
 * transparent.
 */
using UnityEngine;
using UnityEngine.UI;

public class autosave : MonoBehaviour {


	// Use this for initialization
	void Start () {
		GameObject.Find ("tools").GetComponent<toolsmanager> ().save (false);
		GameObject.Find ("loading").GetComponent<Image>().color=new Color(255,255,255,0);

	}
	

}
