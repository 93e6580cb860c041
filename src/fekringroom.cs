/*
 * Hides six shared UI objects while this scene runs and restores them before leaving it. Start
 * fills the hide array by name, so the array needs at least six slots. loadscene shows the loading
 * image, reactivates every entry, then loads nextscene in place of the current scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class fekringroom : MonoBehaviour {

	public GameObject[] hide;
	public Sprite maindialog;
	public Sprite correct;
	public Sprite wrong;
	public string sort1true;
	public string sort2true;
	public string sort3true;
	public string sort4true;
	public string sort1;
	public string sort2;
	public string sort3;
	public string sort4;
	public string nextscene;

	// Use this for initialization
	void Start () {
		// GameObject.Find only returns active objects, so these six must be active when Start
		// runs.
		hide [0] = GameObject.Find ("Panel");
		hide [1] = GameObject.Find ("bag");
		hide [2] = GameObject.Find ("pause");
		hide [3] = GameObject.Find ("option");
		hide [4] = GameObject.Find ("save");
		hide [5] = GameObject.Find ("dialogbox");
		foreach (GameObject tobehidden in hide) {
			tobehidden.SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		}
	
	public void loadscene()
	{
		GameObject.Find ("loading").GetComponent<Image>().color=new Color(255,255,255,255);
		foreach (GameObject tobehidden in hide) {
			tobehidden.SetActive (true);
		}
		SceneManager.LoadScene(nextscene, LoadSceneMode.Single);
	}
}
