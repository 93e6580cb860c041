/*
 * Shows a staged dialog when this object is clicked while the dialog box is hidden. The click
 * waits two frame durations, checks again that the box is still hidden, then reads this object's
 * stage string from PlayerPrefs and hands the sprite array for that stage to the dialogs
 * component's dialog1. For the chosen stage it also schedules up to five named methods on the
 * object's doer component. This class only reads the stage key and never writes it.
 */
using UnityEngine;

public class imidiatespeaker : MonoBehaviour
{
    /// <summary>
    /// One sprite array per stage: stage N uses dialogN, and an empty array makes that stage do
    /// nothing.
    /// </summary>
    public Sprite[] dialog1;
    public Sprite[] dialog2;
    public Sprite[] dialog3;
    public Sprite[] dialog4;
    public Sprite[] dialog5;

	GameObject dialogbox;
	GameObject player;
    bool x;
    /// <summary>
    /// voidnameN and voidnameN_2 to voidnameN_5 are doer method names run for stage N, and an empty
    /// string skips that slot.
    /// </summary>
    public string voidname1;
	public string voidname1_2;
	public string voidname1_3;
	public string voidname1_4;
	public string voidname1_5;
    public string voidname2;
	public string voidname2_2;
	public string voidname2_3;
	public string voidname2_4;
	public string voidname2_5;
    public string voidname3;
	public string voidname3_2;
	public string voidname3_3;
	public string voidname3_4;
	public string voidname3_5;
    public string voidname4;
	public string voidname4_2;
	public string voidname4_3;
	public string voidname4_4;
	public string voidname4_5;
    public string voidname5;
	public string voidname5_2;
	public string voidname5_3;
	public string voidname5_4;
	public string voidname5_5;

    // Use this for initialization
    void Start()
    {
		// Cached here and used only when assigning dialog1, while the ishide checks look the box
		// up again each time.
		dialogbox = GameObject.Find ("dialogbox");
    }

    private void OnMouseDown()
    {
        // Clicks while a dialog is showing are ignored.
        if (GameObject.Find("dialogbox").GetComponent<dialogs>().ishide)
        {

            // Onmouse runs two frame durations later, and the click itself changes nothing.
            Invoke("Onmouse", Time.deltaTime *2);
        }
    }
    void Onmouse()
    {
        // Checked again after the delay so that a dialog opened during the wait blocks this one.
        if (GameObject.Find("dialogbox").GetComponent<dialogs>().ishide)
        {
            // A missing stage key reads as an empty string and is treated like stage "1".
            if (PlayerPrefs.GetString(gameObject.name + "dialognum") == "1" && dialog1.Length!=0 || PlayerPrefs.GetString(gameObject.name + "dialognum") == string.Empty&&dialog1.Length!=0)
            {
                // Since && binds tighter than ||, stage 1 and a missing key both need a non-empty
                // dialog1. With stage "1" and an empty dialog1, no later branch matches either,
                // and the click does nothing.
                dialogbox.GetComponent<dialogs>().dialog1 = dialog1;
				if (voidname1!=string.Empty)
				{
                    // The delay is 25 frame durations measured at the frame Onmouse runs: at 60
                    // fps, 25 × about 0.0167 s gives roughly 0.42 s, so it changes with frame
                    // rate. All five slots share that delay.
                    gameObject.GetComponent<doer>().Invoke(voidname1, Time.deltaTime * 25);

                }
                if (voidname1_2 != string.Empty)
                {
                    gameObject.GetComponent<doer>().Invoke(voidname1_2, Time.deltaTime * 25);

                }
                if (voidname1_3 != string.Empty)
                {
                    gameObject.GetComponent<doer>().Invoke(voidname1_3, Time.deltaTime * 25);

                }
                if (voidname1_4 != string.Empty)
                {
                    gameObject.GetComponent<doer>().Invoke(voidname1_4, Time.deltaTime * 25);

                }
                if (voidname1_5 != string.Empty)
                {
                    gameObject.GetComponent<doer>().Invoke(voidname1_5, Time.deltaTime * 25);

                }
            }
			else if (PlayerPrefs.GetString(gameObject.name + "dialognum") == "2"&&dialog2.Length!=0)
            {
				// Stages 2 to 5 mirror stage 1 with their own arrays and names. A stored value
				// outside "1" to "5", such as "6", matches no branch, and nothing happens.
				dialogbox.GetComponent<dialogs>().dialog1 = dialog2;
				if (voidname2!=string.Empty)
				{
                    gameObject.GetComponent<doer>().Invoke(voidname2, Time.deltaTime * 25);

                }
                if (voidname2_2 != string.Empty)
                {
                    gameObject.GetComponent<doer>().Invoke(voidname2_2, Time.deltaTime * 25);

                }
                if (voidname2_3 != string.Empty)
                {
                    gameObject.GetComponent<doer>().Invoke(voidname2_3, Time.deltaTime * 25);

                }
                if (voidname2_4 != string.Empty)
                {
                    gameObject.GetComponent<doer>().Invoke(voidname2_4, Time.deltaTime * 25);

                }
                if (voidname2_5 != string.Empty)
                {
                    gameObject.GetComponent<doer>().Invoke(voidname2_5, Time.deltaTime * 25);

                }
			} 
			else if (PlayerPrefs.GetString(gameObject.name + "dialognum") == "3"&&dialog3.Length!=0)
            {
				// For example, with the key set to "3" and dialog3 holding sprites, dialog3
				// becomes dialog1 and each non-empty voidname3 slot is scheduled.
				dialogbox.GetComponent<dialogs>().dialog1 = dialog3;
				if (voidname3!=string.Empty)
				{
                    gameObject.GetComponent<doer>().Invoke(voidname3, Time.deltaTime * 25);

                }
                if (voidname3_2 != string.Empty)
                {
                    gameObject.GetComponent<doer>().Invoke(voidname3_2, Time.deltaTime * 25);

                }
                if (voidname3_3 != string.Empty)
                {
                    gameObject.GetComponent<doer>().Invoke(voidname3_3, Time.deltaTime * 25);

                }
                if (voidname3_4 != string.Empty)
                {
                    gameObject.GetComponent<doer>().Invoke(voidname3_4, Time.deltaTime * 25);

                }
                if (voidname3_5 != string.Empty)
                {
                    gameObject.GetComponent<doer>().Invoke(voidname3_5, Time.deltaTime * 25);

                }
            } 
			else if (PlayerPrefs.GetString(gameObject.name + "dialognum") == "4"&&dialog4.Length!=0)
            {
				dialogbox.GetComponent<dialogs>().dialog1 = dialog4;
				if (voidname4!=string.Empty)
				{
                    gameObject.GetComponent<doer>().Invoke(voidname4, Time.deltaTime * 25);

                }
                if (voidname4_2 != string.Empty)
                {
                    gameObject.GetComponent<doer>().Invoke(voidname4_2, Time.deltaTime * 25);

                }
                if (voidname4_3 != string.Empty)
                {
                    gameObject.GetComponent<doer>().Invoke(voidname4_3, Time.deltaTime * 25);

                }
                if (voidname4_4 != string.Empty)
                {
                    gameObject.GetComponent<doer>().Invoke(voidname4_4, Time.deltaTime * 25);

                }
                if (voidname4_5 != string.Empty)
                {
                    gameObject.GetComponent<doer>().Invoke(voidname4_5, Time.deltaTime * 25);

                }
            } 
			else if (PlayerPrefs.GetString(gameObject.name + "dialognum") == "5"&&dialog5.Length!=0)
            {
				// Only one branch runs per click, since the stage string equals at most one of the
				// compared values.
				dialogbox.GetComponent<dialogs>().dialog1 = dialog5;
				if (voidname5!=string.Empty)
				{
                    gameObject.GetComponent<doer>().Invoke(voidname5, Time.deltaTime * 25);

                }
                if (voidname5_2 != string.Empty)
                {
                    gameObject.GetComponent<doer>().Invoke(voidname5_2, Time.deltaTime * 25);

                }
                if (voidname5_3 != string.Empty)
                {
                    gameObject.GetComponent<doer>().Invoke(voidname5_3, Time.deltaTime * 25);

                }
                if (voidname5_4 != string.Empty)
                {
                    gameObject.GetComponent<doer>().Invoke(voidname5_4, Time.deltaTime * 25);

                }
                if (voidname5_5 != string.Empty)
                {
                    gameObject.GetComponent<doer>().Invoke(voidname5_5, Time.deltaTime * 25);

                }
            }
		}
		
     }
}
