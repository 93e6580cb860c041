/*
 * Handles the buttons of an ordering puzzle. A button whose name starts with 1, 2, 3 or 4 copies
 * its sprite into the matching answer image and records the second character of its name as that
 * slot's choice on the camera's fekringroom. The button named help compares the four choices with
 * fekringroom's expected values. On a match it shows the correct sprite and the loading overlay,
 * then has fekringroom run loadscene after three seconds. On a mismatch it shows the wrong sprite
 * and schedules showmain and endflash to restore the display.
 */
using UnityEngine;
using UnityEngine.UI;

public class thinkroombutons : MonoBehaviour {
    /// <summary>
    /// Set true in Start and set false only after a correct answer, so a solved puzzle ignores
    /// later help clicks.
    /// </summary>
    private bool unsolved;
    private void Start()
    {
        unsolved = true;
    }
    public void onclick()
    {
        if (gameObject.name.StartsWith("1"))
        {
            GameObject.Find("1ans").GetComponent<Image>().sprite = gameObject.GetComponent<Image>().sprite;
            GameObject.Find("1ans").GetComponent<Image>().color = Color.white;
            // The choice is the name's second character: a button named 1c sets sort1 to c. A name
            // of one character throws at this index.
            Camera.main.GetComponent<fekringroom>().sort1 = gameObject.name[1].ToString();
        }
        if (gameObject.name.StartsWith("2"))
        {
            GameObject.Find("2ans").GetComponent<Image>().sprite = gameObject.GetComponent<Image>().sprite;
            GameObject.Find("2ans").GetComponent<Image>().color = Color.white;
            Camera.main.GetComponent<fekringroom>().sort2 = gameObject.name[1].ToString();
        }
        if (gameObject.name.StartsWith("3"))
        {
            GameObject.Find("3ans").GetComponent<Image>().sprite = gameObject.GetComponent<Image>().sprite;
            GameObject.Find("3ans").GetComponent<Image>().color = Color.white;
            Camera.main.GetComponent<fekringroom>().sort3 = gameObject.name[1].ToString();
        }
        if (gameObject.name.StartsWith("4"))
        {
            GameObject.Find("4ans").GetComponent<Image>().sprite = gameObject.GetComponent<Image>().sprite;
            GameObject.Find("4ans").GetComponent<Image>().color = Color.white;
            Camera.main.GetComponent<fekringroom>().sort4 = gameObject.name[1].ToString();
        }
        // The "help" button checks the answer. unsolved turns false after a correct answer so the
        // scene load is scheduled only once.
        if (gameObject.name == "help")
        {
            // Each slot is checked by plain string equality between the recorded character and the
            // expected value.
            if (Camera.main.GetComponent<fekringroom>().sort1 == Camera.main.GetComponent<fekringroom>().sort1true && (Camera.main.GetComponent<fekringroom>().sort2) == Camera.main.GetComponent<fekringroom>().sort2true && (Camera.main.GetComponent<fekringroom>().sort3) == Camera.main.GetComponent<fekringroom>().sort3true && Camera.main.GetComponent<fekringroom>().sort4 == Camera.main.GetComponent<fekringroom>().sort4true && unsolved)
            {
                unsolved = false;
                GameObject.Find("question").GetComponent<Image>().sprite = Camera.main.GetComponent<fekringroom>().correct;
                GameObject.Find("loading").GetComponent<Image>().color = Color.white;
                Camera.main.GetComponent<fekringroom>().Invoke("loadscene", 3);
            }
            else
            {
                if (unsolved)
                {
                    // A second wrong answer, given while the wrong sprite is still showing, tints
                    // the question yellow; endflash turns it white half a second later.
                    if (GameObject.Find("question").GetComponent<Image>().sprite == Camera.main.GetComponent<fekringroom>().wrong)
                    {
                        GameObject.Find("question").GetComponent<Image>().color = Color.yellow;
                    }
                    GameObject.Find("question").GetComponent<Image>().sprite = Camera.main.GetComponent<fekringroom>().wrong;
                    Invoke("showmain", 3);
                    Invoke("endflash", 0.5f);
                }
            }
        }
    }
    void showmain()
    {
        // showmain restores the main prompt only when no further showmain or endflash is pending,
        // so quick retries keep showing "wrong" until the last timer fires.
        if (!IsInvoking())
        {
            GameObject.Find("question").GetComponent<Image>().sprite = Camera.main.GetComponent<fekringroom>().maindialog;
        }
    }
    void endflash()
    {
        // Resets the tint only while it is still yellow, so any other colour is left alone.
        if(GameObject.Find("question").GetComponent<Image>().color == Color.yellow)
        {
            GameObject.Find("question").GetComponent<Image>().color = Color.white;
        }
    }
}
