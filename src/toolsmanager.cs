/*
 * Owns the persistent inventory: the slot objects in toolsplaces and the catalogue of tool sprites
 * in toolsprites. Start keeps this object, the userinterface canvas, the EventSystem and the am
 * object alive across scene loads, then fills each slot from the toolplace0 to toolplace7 keys by
 * matching sprite names. save writes those keys and savedlevel, and optionally the player's x
 * under xpose. Loading menu or theend destroys the persistent objects, and every frame the
 * inventory follows the camera.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class toolsmanager : MonoBehaviour
{
    private GameObject canvas;
    public Sprite blank;
    private GameObject eventsystem;
    private GameObject audiomaneger;
    public GameObject[] toolsplaces;
    public Sprite[] toolsprites;
    private void Start()
    {
        canvas = GameObject.Find("userinterface");
        eventsystem = GameObject.Find("EventSystem");
        audiomaneger = GameObject.Find("am");
        DontDestroyOnLoad(gameObject);
        DontDestroyOnLoad(canvas);
        DontDestroyOnLoad(eventsystem);
        DontDestroyOnLoad(audiomaneger);
        // Eight slots are assumed, so toolsplaces needs at least eight entries. A stored name with
        // no matching sprite in toolsprites leaves that slot as it is.
        for (int i2 = 0; i2 < 8; i2++)
        { 
            for (int i = 0; i < toolsprites.Length; i++)
            {
                if (PlayerPrefs.GetString("toolplace"+i2.ToString()) != string.Empty)
                {
                    if (toolsprites[i].name == PlayerPrefs.GetString("toolplace" + i2.ToString()))
                    {
                        GetComponent<toolsmanager>().toolsplaces[i2].GetComponent<SpriteRenderer>().sprite = GetComponent<toolsmanager>().toolsprites[i];
                        break;
                    }
                }
            }
        }
    }
    private void OnLevelWasLoaded()
    {
        // The theend case keeps the am object, while the menu case destroys it as well.
        if (SceneManager.GetActiveScene().name == "theend")
        {
            Destroy(canvas, 0);
            Destroy(eventsystem, 0);
            Destroy(gameObject, 0);
        }
        if (SceneManager.GetActiveScene().name == "menu")//bacause we are persisid obj
        {
            Destroy(canvas, 0);
            Destroy(eventsystem, 0);
            Destroy(GameObject.Find("am"));
            Destroy(gameObject, 0);
        }
    }
    private void Update()
    {
        // z is fixed at -5 while x and y track the camera.
        gameObject.transform.position= new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, -5);
    }
    public void toolanim()
    {
        if ((GameObject.Find("dialogbox").GetComponent<dialogs>().ishide))
        {
            // Flips the open state; while open, the player is held with stop and its walk is
            // cancelled.
            gameObject.GetComponent<Animator>().SetBool("open", !(gameObject.GetComponent<Animator>().GetBool("open")));
            if (GameObject.Find("player"))
            {
                GameObject.Find("player").GetComponent<moving>().stop = gameObject.GetComponent<Animator>().GetBool("open");
                GameObject.Find("player").GetComponent<moving>().IsWalk = false;
            }
        }
        if (GameObject.Find("player"))
        {
        // Sets the player's target to its current x so it does not keep walking after the toggle.
        // This runs even when the dialog box is showing.
        GameObject.Find("player").GetComponent<moving>().Target = (GameObject.Find("player").transform.position.x);
        }
    }
    public void save(bool savexpose)
    {
        if (savexpose)
        {
            if (GameObject.Find("player"))//time save player pos
            {
                //sometimes sets to 0
                {
                    if (GameObject.Find("player").transform.position.x != 0)
                    {
                        PlayerPrefs.SetFloat("xpose", GameObject.Find("player").transform.position.x);
                    }
                    else
                    {
                        PlayerPrefs.SetFloat("xpose", 0.01f) ;
                    }
                }
            }
        }
        PlayerPrefs.SetString("savedlevel", SceneManager.GetActiveScene().name);
        for (int i = 0; i < 8; i++)
        {
            // Each slot's sprite name is saved as it is, so an empty slot stores the blank
            // sprite's name.
            PlayerPrefs.SetString("toolplace" + i.ToString(), (GetComponent<toolsmanager>().toolsplaces[i].GetComponent<SpriteRenderer>().sprite.name));
        }
    }
    private void OnApplicationQuit()
    {
        // Clearing itemusing on quit means the next launch starts with no tool in hand.
        PlayerPrefs.SetString("itemusing", string.Empty);
    }
    public void menu()
    {
        // Saves slots, level and player x before the menu scene destroys this object.
        save(true);
        GameObject.Find("loading").GetComponent<Image>().color = new Color(255, 255, 255, 255);
        SceneManager.LoadScene("menu");
    }
}
