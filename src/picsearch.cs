/*
 * When no dialog is showing, recolors the loading image, stores the main camera's name under
 * "where", then loads the named scene; otherwise the call does nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class picsearch : MonoBehaviour
{
    
    public void loadscene(string scenename)
    {
        if (GameObject.Find("dialogbox").GetComponent<dialogs>().ishide)
        {
            GameObject.Find("loading").GetComponent<Image>().color = new Color(255, 255, 255, 255);
            PlayerPrefs.SetString("where", Camera.main.name);
            SceneManager.LoadScene(scenename);

        }

    }

}
