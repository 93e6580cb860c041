/*
 * Drives a UI Image as a dialog box. Each frame it switches between the idle sprite maindialogs[0]
 * and the pages of dialog1, moving one page per mouse click and returning to idle after the last
 * page. ishide turns true a short delay after the box goes idle. When the player is walking, any
 * running sequence is dropped.
 */
using UnityEngine;
using UnityEngine.UI;

public class dialogs : MonoBehaviour {

	public Sprite[] maindialogs;
	/// <summary>
	/// Set true by hiden once the box has stayed idle, and reset to false on any frame that shows
	/// another sprite.
	/// </summary>
	public bool ishide;
	public Sprite[] dialog1;
	public bool you, me;



	
	// Update is called once per frame
	void Update () {
		if (GameObject.Find ("player") && GameObject.Find ("player").GetComponent<moving> ().IsWalk) {
			dialog1 = new Sprite[0];
			gameObject.GetComponent<Image> ().sprite = maindialogs [0];
		}
		if (gameObject.GetComponent<Image> ().sprite == maindialogs [0]) {
			// The delay is re-armed each idle frame and cancelled as soon as another sprite
			// appears.
			Invoke ("hiden", Time.deltaTime * 10);
			me = false;
		you = false;
		} else {
			CancelInvoke ("hiden");
			ishide = false;
		}
		if (dialog1.Length == 0 && Input.GetMouseButtonDown (0)) {
			for(int i=0;i<maindialogs.Length;i++){
				if (gameObject.GetComponent<Image> ().sprite == maindialogs [i])
					gameObject.GetComponent<Image> ().sprite = maindialogs [0];
			}
		}
		

		if(dialog1.Length!=0)
		{
			if(gameObject.GetComponent<Image>().sprite==maindialogs[0])
			{
				gameObject.GetComponent<Image> ().sprite = dialog1[0];
				// Speaker flags come from the page sprite's name, and "you" is checked before
				// "me".
				if(dialog1[0].name.Contains("you"))
				{
					you=true;
					me=false;
				}
				else if(dialog1[0].name.Contains("me"))
				{
					me=true;
					you=false;
				}
			}
			if(Input.GetMouseButtonDown(0))
			{	for(int i=0;i<dialog1.Length;i++)
				{
					// Moves to the next page; on the last page the sequence is emptied and the
					// idle sprite returns.
					if(gameObject.GetComponent<Image>().sprite == dialog1[i] && i<dialog1.Length-1)
					{
						gameObject.GetComponent<Image>().sprite=dialog1[i+1];
						if(dialog1[i+1].name.Contains("you"))
						{
							you=true;
							me=false;
						}
						else if(dialog1[i+1].name.Contains("me"))
						{
							me=true;
							you=false;
						}
						break;
					}
					else if(gameObject.GetComponent<Image>().sprite==dialog1[i] && i==dialog1.Length-1)
					{
						dialog1=new Sprite[0];
						gameObject.GetComponent<Image> ().sprite = maindialogs[0];
						break;
					}
				}
			}
		}
	}
	void hiden()
	{
		ishide = true;
	}
}
