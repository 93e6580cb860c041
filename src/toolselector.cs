/*
 * Clicking a slot that does not show the blank sprite stores its sprite name as itemusing and
 * flashes the slot yellow. After ten frames' time, hide restores white and toggles the inventory
 * through toolsmanager.toolanim.
 */
using UnityEngine;

public class toolselector : MonoBehaviour {
    private GameObject tm;
    private void OnMouseDown()
    {
        if (gameObject.GetComponent<SpriteRenderer>().sprite.name != "ui_tools_blank 1")
        {
            PlayerPrefs.SetString("itemusing", gameObject.GetComponent<SpriteRenderer>().sprite.name);
            gameObject.GetComponent<SpriteRenderer>().color = Color.yellow;
            Invoke("hide", Time.deltaTime * 10);
        }
    }
    void hide()
    {
        gameObject.GetComponent<SpriteRenderer>().color = Color.white;
        gameObject.GetComponentInParent<toolsmanager>().toolanim();
    }
}
