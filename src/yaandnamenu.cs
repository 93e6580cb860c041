/*
 * The object named ya deletes all PlayerPrefs, loads loader and sets ihaveasave; the object named
 * na shows the menu canvas and hides isyouconfident.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class yaandnamenu : MonoBehaviour {
    private void OnMouseDown()
    {
        if (gameObject.name == "ya")
        {
            PlayerPrefs.DeleteAll();
            SceneManager.LoadScene("loader");
            PlayerPrefs.SetString("ihaveasave","true");
        }
        if (gameObject.name == "na")
        {
            Camera.main.GetComponent<menu>().canvas.SetActive(true);
            Camera.main.GetComponent<menu>().isyouconfident.SetActive(false);
        }
    }
}
