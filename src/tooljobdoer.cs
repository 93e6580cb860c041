/*
 * Lets the player use an inventory tool on this object. A click while the dialog box is hidden
 * schedules Onmouse, which sets clicked and reads the tool in hand from the itemusing key. Update
 * acts once the player is idle and free to move. When doer is set and the tool's name matches
 * toolsprites[toolid], up to three named methods run on the doer component and the onok message
 * shows; without isrepeat this happens once, tracked by a per-object PlayerPrefs key. Any other
 * tool shows the onwrong message, and a matching tool can also be removed from the inventory.
 */
using UnityEngine;
using UnityEngine.UI;

public class tooljobdoer : MonoBehaviour {
    /// <summary>
    /// When false, every tool is refused with the onwrong message.
    /// </summary>
    public bool doer;
    public int toolid;
    /// <summary>
    /// Method names run on the doer component; a name of three characters or fewer is skipped.
    /// </summary>
    public string voidondoer;
    public string voidondoer2;
    public string voidondoer3;
    public bool isremovetool;
    /// <summary>
    /// When false, the first success marks a PlayerPrefs key as used. Later uses of the right tool
    /// then show onwrong instead.
    /// </summary>
    public bool isrepeat;
    private MonoBehaviour dor;
    private GameObject tm;
    /// <summary>
    /// Index into dialogs.maindialogs for a success; -1 shows nothing. onwrong follows the same
    /// rule for a refusal.
    /// </summary>
    public int onok;
    public int onwrong;
    /// <summary>
    /// Empty means no tool was in hand at the last click. Update acts only on a non-empty name and
    /// empties it once handled, so each click is processed once even though clicked stays set.
    /// </summary>
    private string toolname;
    private GameObject player;
    private bool clicked;
    private void Start()
    {
        dor = gameObject.GetComponent<doer>();
        player = GameObject.Find("player");
        tm = GameObject.Find("tools");
        toolname = string.Empty;
    }
    private void OnMouseDown()
    {
        if ((GameObject.Find("dialogbox").GetComponent<dialogs>().ishide))
        {
            // Unlike a spot click, this is not blocked by a tool in use, because the tool in use
            // is exactly what Onmouse reads.
            Invoke("Onmouse", (Time.deltaTime * 2));
        }
    }
    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            clicked = false;
        }
        if (!player.GetComponent<moving>().IsWalk && (clicked) && (!player.GetComponent<moving>().stop) && ((GameObject.Find("dialogbox").GetComponent<dialogs>().ishide)))
        {
            if ((!doer) && toolname != string.Empty)
            {
                if (onwrong != -1)
                {
                    GameObject.Find("dialogbox").GetComponent<Image>().sprite = GameObject.Find("dialogbox").GetComponent<dialogs>().maindialogs[onwrong];
                }
            toolname = string.Empty;
            }
            if ((doer) && toolname != string.Empty)
            {
                // Tools are matched by sprite name against toolsprites[toolid]; a toolid outside
                // the array throws.
                if (toolname == tm.GetComponent<toolsmanager>().toolsprites[toolid].name)
                {
                    if (isrepeat)
                    {
                        if (voidondoer.Length > 3)
                        {
                            // Each method is invoked after one frame's delta time.
                            dor.Invoke(voidondoer, Time.deltaTime);
                        }
                        if (voidondoer2.Length > 3)
                        {
                            dor.Invoke(voidondoer2, Time.deltaTime);
                        }
                        if (voidondoer3.Length > 3)
                        {
                            dor.Invoke(voidondoer3, Time.deltaTime);
                        }
                        if (onok != -1)
                        {
                            GameObject.Find("dialogbox").GetComponent<Image>().sprite = GameObject.Find("dialogbox").GetComponent<dialogs>().maindialogs[onok];
                        }
                    }
                    if (!isrepeat)
                    {
                        // The key joins the object name, toolid and the id number: an object named
                        // box with toolid 2 uses boxtoolid2.
                        if (PlayerPrefs.GetString(gameObject.name + "toolid" + toolid.ToString()) != "used")
                        {
                            if (voidondoer.Length > 3)
                            {
                                dor.Invoke(voidondoer, Time.deltaTime);
                            }
                            if (voidondoer2.Length > 3)
                            {
                                dor.Invoke(voidondoer2, Time.deltaTime);
                            }
                            if (voidondoer3.Length > 3)
                            {
                                dor.Invoke(voidondoer3, Time.deltaTime);
                            }
                            if (onok != -1)
                            {
                                GameObject.Find("dialogbox").GetComponent<Image>().sprite = GameObject.Find("dialogbox").GetComponent<dialogs>().maindialogs[onok];
                            }
                            PlayerPrefs.SetString(gameObject.name + "toolid" + toolid.ToString(), "used");
                        }
                        else if (PlayerPrefs.GetString(gameObject.name + "toolid" + toolid.ToString()) == "used" )
                        {
                            if (onwrong != -1)
                            {
                                GameObject.Find("dialogbox").GetComponent<Image>().sprite = GameObject.Find("dialogbox").GetComponent<dialogs>().maindialogs[onwrong];
                            }
                        }
                    }
                    // Removal applies to any matching tool, even when a one-time use was already
                    // spent and onwrong was shown.
                    if (isremovetool)
                    {
                        // Every slot whose sprite has this tool's name is blanked, then
                        // save(false) stores the slots without writing xpose.
                        foreach (GameObject toolplace in (tm.GetComponent<toolsmanager>().toolsplaces))
                        {
                            if (toolplace.GetComponent<SpriteRenderer>().sprite.name == toolname)
                            {
                                toolplace.GetComponent<SpriteRenderer>().sprite = tm.GetComponent<toolsmanager>().blank;
                            }
                        }
                        tm.GetComponent<toolsmanager>().save(false);
                    }
                }
                // A different tool shows onwrong; toolname is emptied on both paths.
                if (toolname != tm.GetComponent<toolsmanager>().toolsprites[toolid].name)
                {
                    if (onwrong != -1)
                    {
                        GameObject.Find("dialogbox").GetComponent<Image>().sprite = GameObject.Find("dialogbox").GetComponent<dialogs>().maindialogs[onwrong];
                    }
                }
            toolname = string.Empty;
            }
        }
    }
    void Onmouse()
    {
        clicked = true;
        // The name is what toolselector stored when a slot was clicked; it is empty when no tool
        // is in use.
        toolname = PlayerPrefs.GetString("itemusing");
    }
}
