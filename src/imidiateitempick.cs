/*
 * Handles a clickable pickup. A click waits two frame durations, then puts the item's sprite into
 * the first blank slot among the toolsmanager's first eight slots, sets a per-object PlayerPrefs
 * flag, schedules named doer methods and removes the object. An object marked empty shows a dialog
 * sprite instead. Start destroys any object whose flag is already set, so picked items stay gone
 * when the scene loads again.
 */
using UnityEngine;

public class imidiateitempick : MonoBehaviour
{
    /// <summary>
    /// Index into toolsmanager.toolsprites for the sprite placed in the slot.
    /// </summary>
    public int toolid;
    public bool empty;
    /// <summary>
    /// Cleared once a slot is filled, so clicks during the one-second wait before Destroy cannot
    /// pick the item again.
    /// </summary>
    bool canpick;
    public string dovoidname1;
    public string dovoidname2;
    public string dovoidname3;
    public string dovoidname4;
    public string dovoidname5;
    GameObject tm;
    // Use this for initialization
    void Start()
    {
        canpick = true;
        tm = GameObject.Find("tools");
        // The key joins a fixed prefix with the object's name, so objects sharing a name share one
        // flag.
        if (PlayerPrefs.GetInt("pickedup" + gameObject.name) == 1)
        {
            Destroy(gameObject, 0);
        }

    }
    private void OnMouseDown()
    {
        // The pick runs two frame durations later, while c1 is called right away.
        Invoke("Onmouse", Time.deltaTime *2);
        tm.GetComponent<crosers>().c1(3);
    }
    void Onmouse()
    {
        if (!empty&&canpick)
        {
            // Only eight slots are scanned; if none shows the blank sprite, nothing is picked,
            // saved or destroyed, and canpick stays true, so a later click tries again.
            for (int i = 0; i < 8; i++)
            {


                if (tm.GetComponent<toolsmanager>().toolsplaces[i].GetComponent<SpriteRenderer>().sprite.name == "ui_tools_blank 1")
                {
                    canpick = false;
                    tm.GetComponent<toolsmanager>().toolsplaces[i].GetComponent<SpriteRenderer>().sprite = tm.GetComponent<toolsmanager>().toolsprites[toolid];
                    PlayerPrefs.SetInt("pickedup" + gameObject.name, 1);
                    GameObject.Find("tools").GetComponent<toolsmanager>().save(false);
                    // Each non-empty name is scheduled on this object's doer component through
                    // Invoke, not called directly, and empty names are skipped.
                    if (dovoidname1!=string.Empty)
                    {
                        gameObject.GetComponent<doer>().Invoke(dovoidname1,0);
                    }
                    if (dovoidname2 != string.Empty)
                    {
                        gameObject.GetComponent<doer>().Invoke(dovoidname2, 0);
                    }
                    if (dovoidname3 != string.Empty)
                    {
                        gameObject.GetComponent<doer>().Invoke(dovoidname3, 0);
                    }
                    if (dovoidname4 != string.Empty)
                    {
                        gameObject.GetComponent<doer>().Invoke(dovoidname4, 0);
                    }
                    if (dovoidname5 != string.Empty)
                    {
                        gameObject.GetComponent<doer>().Invoke(dovoidname5, 0);
                    }
                    Destroy(gameObject, 1);
                    break;

                }

            }



        }
        else if (empty)
        {
            Invoke("dialog",0);
        }

    }
    void dialog()
    {
        GameObject.Find("dialogbox").GetComponent<UnityEngine.UI.Image>().sprite = GameObject.Find("dialogbox").GetComponent<dialogs>().maindialogs[2];
    }


}
