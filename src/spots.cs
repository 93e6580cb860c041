/*
 * Turns a clicked spot into a scene exit that is entered, refused as forbidden or refused as
 * locked. A click sets clicked a moment later through Onmouse, and Update acts on it once the
 * player is neither walking nor held still. Five forbid flags and five lock flags start from the
 * inspector and are then overwritten from PlayerPrefs keys built from the object's name, both in
 * Start and at the end of every Update. Entering, a forbid refusal and a lock refusal can each
 * call up to five named methods on the object's doer component.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class spots : MonoBehaviour {
/// <summary>
/// When set, the AudioSource on the object named dooropen plays just before the scene loads.
/// </summary>
public bool isdooraudio;
/// <summary>
/// Passed to crosers.c1 on every click of this spot, with 0 sent as 1.
/// </summary>
public int crosid;
/// <summary>
/// Index into dialogs.maindialogs for the message shown when a forbid flag blocks entry;
/// lockeddialogid works the same way for a lock.
/// </summary>
public int forbiddialogid;
public int lockeddialogid;
/// <summary>
/// If any of the five lock or five forbid flags is true, entry is blocked. When both kinds are set,
/// the forbid refusal is the one that runs.
/// </summary>
public bool locked;
public bool locked2;
public bool locked3;
public bool locked4;
public bool locked5;
/// <summary>
/// Forbid flags come from the keys object name + forbid, forbid2 to forbid5. Lock flags come from
/// the keys object name + locked, locked2 to locked5.
/// </summary>
public bool forbide2;
public bool forbide;
public bool forbide3;
public bool forbide4;
public bool forbide5;
/// <summary>
/// Each flag turns on its own set of five method names; while a flag is off, its names are ignored.
/// </summary>
public bool doeronenter;
public bool doeronlock;
public bool doeronforbide;
/// <summary>
/// Method names invoked on doer when the scene is entered; an empty string skips that slot.
/// </summary>
public string entervoidname1;
public string entervoidname2;
public string entervoidname3;
public string entervoidname4;
public string entervoidname5;
/// <summary>
/// Method names invoked on doer when a lock flag blocks entry.
/// </summary>
public string lockvoidname1;
public string lockvoidname2;
public string lockvoidname3;
public string lockvoidname4;
public string lockvoidname5;
/// <summary>
/// Method names invoked on doer when a forbid flag blocks entry.
/// </summary>
public string forbidvoidname1;
public string forbidvoidname2;
public string forbidvoidname3;
public string forbidvoidname4;
public string forbidvoidname5;
/// <summary>
/// Found by name in Start. Update reads its moving component every frame, so the scene needs an
/// object named player.
/// </summary>
private GameObject player;
/// <summary>
/// Set by Onmouse and cleared by the next mouse press or by a refusal branch. The enter branch
/// leaves it set because the scene change follows.
/// </summary>
private bool clicked;
/// <summary>
/// Scene that loads when entry is allowed.
/// </summary>
public string Scene;
// Use this for initialization
void Start () {
       player = GameObject.Find("player");
        // A key changes its flag only when it holds exactly true or false. A missing key reads as
        // empty, so the inspector value stays. The same ten reads are repeated at the end of
        // Update.
        if (PlayerPrefs.GetString(this.gameObject.name+"forbid") == "true")
            {
            forbide = true;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"forbid") == "false")
        {
            forbide = false;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"locked") == "true")
        {
            locked = true;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"locked") == "false")
        {
            locked = false;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"forbid2") == "true")
        {
            forbide2 = true;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"forbid2") == "false")
        {
            forbide2 = false;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"locked2") == "true")
        {
            locked2 = true;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"locked2") == "false")
        {
            locked2 = false;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"forbid3") == "true")
        {
            forbide3 = true;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"forbid3") == "false")
        {
            forbide3 = false;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"locked3") == "true")
        {
            locked3 = true;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"locked3") == "false")
        {
            locked3 = false;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"forbid4") == "true")
        {
            forbide4 = true;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"forbid4") == "false")
        {
            forbide4 = false;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"locked4") == "true")
        {
            locked4 = true;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"locked4") == "false")
        {
            locked4 = false;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"forbid5") == "true")
        {
            forbide5 = true;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"forbid5") == "false")
        {
            forbide5 = false;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"locked5") == "true")
        {
            locked5 = true;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"locked5") == "false")
        {
            locked5 = false;
        }
    }
private void OnMouseDown()
{
    // A click only counts toward entry when no tool is in use and the dialog box is hidden.
    // crosers.c1 below is called in either case.
    if ((PlayerPrefs.GetString("itemusing") == string.Empty) && (GameObject.Find("dialogbox").GetComponent<dialogs>().ishide))
    {
        // The two-frame delay makes clicked turn true after Update has cleared it for this same
        // mouse press.
        Invoke("Onmouse", (Time.deltaTime * 2));
    }
    // An unset crosid of 0 is sent as 1.
    if (crosid == 0)
        {
        GameObject.Find("tools").GetComponent<crosers>().c1(1);
        }
        else
        {
            GameObject.Find("tools").GetComponent<crosers>().c1(crosid);
        }
}
// Update is called once per frame
void Update ()
    {
    // A fresh press clears any earlier click. Only Onmouse, reached through this object's
    // OnMouseDown, can set it again.
    if (Input.GetMouseButtonDown(0))
    {
        clicked = false;
    }
// Entry needs all of these: the player idle and free to move, each of the ten flags false, and the
// dialog box hidden.
if (!player.GetComponent<moving>().IsWalk && (clicked) && (!player.GetComponent<moving>().stop) && (!forbide) && (!locked) && (!forbide2) && (!locked2) && (!forbide3) && (!locked3) && (!forbide4) && (!locked4) && (!forbide5) && (!locked5) && (GameObject.Find("dialogbox").GetComponent<dialogs>().ishide))
        {
        // Stores the name of the camera in the scene being left under the where key.
        PlayerPrefs.SetString("where", Camera.main.name);
            // Shows the loading overlay. The channels are given as 255, above Color's 0 to 1
            // range, so the overlay is drawn as opaque white.
            GameObject.Find("loading").GetComponent<Image>().color = new Color(255, 255, 255, 255);
            // Replaces any player x that toolsmanager.save stored under xpose.
            PlayerPrefs.SetFloat("xpose", 5555);
            // Methods are invoked by name on the doer component, in slot order 1 to 5, each with
            // zero delay.
            if (doeronenter)
            {
            if (entervoidname1 != string.Empty)
            {
                gameObject.GetComponent<doer>().Invoke(entervoidname1, 0);
            }
                if (entervoidname2 != string.Empty)
                {
                    gameObject.GetComponent<doer>().Invoke(entervoidname2, 0);
                }
                if (entervoidname3 != string.Empty)
                {
                    gameObject.GetComponent<doer>().Invoke(entervoidname3, 0);
                }
                if (entervoidname4 != string.Empty)
                {
                    gameObject.GetComponent<doer>().Invoke(entervoidname4, 0);
                }
                if (entervoidname5 != string.Empty)
                {
                    gameObject.GetComponent<doer>().Invoke(entervoidname5, 0);
                }
            }
            if (isdooraudio)
            {
            GameObject.Find("dooropen").GetComponent<AudioSource>().Play();
            }
            // The scene load comes last, after the sound and the named methods have been started
            // or scheduled.
            SceneManager.LoadScene(Scene);
	}
        else
        {
            // Neither refusal branch checks the dialog box. The forbid test runs first, so when
            // both kinds of flag are set, only the forbid message and forbid methods run.
            if (!player.GetComponent<moving>().IsWalk && clicked && (!player.GetComponent<moving>().stop) && ((forbide) || (forbide2) || (forbide3) || (forbide4) || (forbide5)))
            {
            // Clearing clicked makes the refusal happen once per click rather than on every frame.
            clicked = false;
            // Shows the refusal by switching the dialog box sprite to maindialogs[forbiddialogid];
            // an index outside the collection throws.
            GameObject.Find("dialogbox").GetComponent<Image>().sprite = GameObject.Find("dialogbox").GetComponent<dialogs>().maindialogs[forbiddialogid];
                if (doeronforbide)
                {
                if (forbidvoidname1 != string.Empty)
                {
                    gameObject.GetComponent<doer>().Invoke(forbidvoidname1, 0);
                }
                    if (forbidvoidname2 != string.Empty)
                    {
                        gameObject.GetComponent<doer>().Invoke(forbidvoidname2, 0);
                    }
                    if (forbidvoidname3 != string.Empty)
                    {
                        gameObject.GetComponent<doer>().Invoke(forbidvoidname3, 0);
                    }
                    if (forbidvoidname4 != string.Empty)
                    {
                        gameObject.GetComponent<doer>().Invoke(forbidvoidname4, 0);
                    }
                    if (forbidvoidname5 != string.Empty)
                    {
                        gameObject.GetComponent<doer>().Invoke(forbidvoidname5, 0);
                    }
                }
            }
            else if (!player.GetComponent<moving>().IsWalk && (clicked) && (!player.GetComponent<moving>().stop) && ((locked) || (locked2) || (locked3) || (locked4) || (locked5)))
            {
                // As in the forbid branch, clearing clicked limits the lock refusal to one run per
                // click.
                clicked = false;
                // Shows the lock message from maindialogs[lockeddialogid], then runs the lock
                // method names if doeronlock is set.
                GameObject.Find("dialogbox").GetComponent<Image>().sprite = GameObject.Find("dialogbox").GetComponent<dialogs>().maindialogs[lockeddialogid];
                if (doeronlock)
                {
                    if (lockvoidname1 != string.Empty)
                    {
                        gameObject.GetComponent<doer>().Invoke(lockvoidname1, 0);
                    }
                    if (lockvoidname2 != string.Empty)
                    {
                        gameObject.GetComponent<doer>().Invoke(lockvoidname2, 0);
                    }
                    if (lockvoidname3 != string.Empty)
                    {
                        gameObject.GetComponent<doer>().Invoke(lockvoidname3, 0);
                    }
                    if (lockvoidname4 != string.Empty)
                    {
                        gameObject.GetComponent<doer>().Invoke(lockvoidname4, 0);
                    }
                    if (lockvoidname5 != string.Empty)
                    {
                        gameObject.GetComponent<doer>().Invoke(lockvoidname5, 0);
                    }
                }
            }
        }
        // The flags are read again after the decision above. A PlayerPrefs change made this frame,
        // for example by an invoked doer method, therefore takes effect on the next frame.
        if (PlayerPrefs.GetString(this.gameObject.name+"forbid") == "true")
        {
            forbide = true;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"forbid") == "false")
        {
            forbide = false;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"locked") == "true")
        {
            locked = true;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"locked") == "false")
        {
            locked = false;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"forbid2") == "true")
        {
            forbide2 = true;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"forbid2") == "false")
        {
            forbide2 = false;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"locked2") == "true")
        {
            locked2 = true;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"locked2") == "false")
        {
            locked2 = false;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"forbid3") == "true")
        {
            forbide3 = true;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"forbid3") == "false")
        {
            forbide3 = false;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"locked3") == "true")
        {
            locked3 = true;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"locked3") == "false")
        {
            locked3 = false;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"forbid4") == "true")
        {
            forbide4 = true;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"forbid4") == "false")
        {
            forbide4 = false;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"locked4") == "true")
        {
            locked4 = true;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"locked4") == "false")
        {
            locked4 = false;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"forbid5") == "true")
        {
            forbide5 = true;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"forbid5") == "false")
        {
            forbide5 = false;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"locked5") == "true")
        {
            locked5 = true;
        }
        if (PlayerPrefs.GetString(this.gameObject.name+"locked5") == "false")
        {
            locked5 = false;
        }
    }
    /// <summary>
    /// Reached through Invoke from OnMouseDown; it sets the click that Update acts on.
    /// </summary>
    void Onmouse()
    {
        clicked = true;
    }
}
