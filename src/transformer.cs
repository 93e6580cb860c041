/*
 * Acts as a timed pass-through scene. Start hides six named UI objects, clears the loading overlay
 * and schedules nextscene after transtime seconds. nextscene shows the overlay, enables those
 * objects again and loads scenename.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class transformer : MonoBehaviour {
public float transtime;
public string scenename;
public GameObject[] hide;
	// Use this for initialization
	void Start () {
        // hide must have at least six entries; these six are replaced by the objects found here.
        hide[0] = GameObject.Find("Panel");
        hide[1] = GameObject.Find("bag");
        hide[2] = GameObject.Find("pause");
        hide[3] = GameObject.Find("option");
        hide[4] = GameObject.Find("save");
        hide[5] = GameObject.Find("dialogbox");
        foreach (GameObject tobehidden in hide)
        {
            tobehidden.SetActive(false);
        }
        GameObject.Find("loading").GetComponent<Image>().color = new Color(255, 255, 255, 0);
        Invoke("nextscene", transtime);
	}
    void nextscene()
    {
        GameObject.Find("loading").GetComponent<Image>().color = new Color(255, 255, 255, 255);
        foreach (GameObject tobehidden in hide)
        {
            tobehidden.SetActive(true);
        }
        SceneManager.LoadScene(scenename);
    }
}
