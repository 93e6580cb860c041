/*
 * Handles clicks on a four-digit combination lock. Buttons whose names hold "up" or "down" change
 * the TextMesh on "ramz" plus the button's first character, keeping it between 1 and 9. Clicking
 * "daste" plays its animation, unless it is already playing. If the four digits match the
 * combination checked here, end runs after the clip length, plays a full-screen movie and loads
 * the "theend" scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class gavsandogh : MonoBehaviour
{

	void OnMouseDown()
	{
		if(this.gameObject.name=="daste" && !this.gameObject.GetComponent<Animation> ().isPlaying)
		{
			this.gameObject.GetComponent<Animation> ().Play ();
			if(GameObject.Find("ramz1").GetComponent<TextMesh>().text=="1" && GameObject.Find("ramz2").GetComponent<TextMesh>().text=="3" && GameObject.Find("ramz3").GetComponent<TextMesh>().text=="4" && GameObject.Find("ramz4").GetComponent<TextMesh>().text=="9")
			{
				Invoke ("end", this.gameObject.GetComponent<Animation> ().clip.length);
			}
		}
		// For example, "2down" decrements ramz2, while a down click at "1" or an up click at "9"
		// does nothing.
		if(this.gameObject.name.Contains("down") && GameObject.Find("ramz"+this.gameObject.name[0]).GetComponent<TextMesh>().text!="1")
		{
			int num =int.Parse(GameObject.Find("ramz"+this.gameObject.name[0]).GetComponent<TextMesh>().text)-1;
			GameObject.Find("ramz"+this.gameObject.name[0]).GetComponent<TextMesh>().text=num.ToString();
		}
		if(this.gameObject.name.Contains("up") && GameObject.Find("ramz"+this.gameObject.name[0]).GetComponent<TextMesh>().text!="9")
		{
			int num =int.Parse(GameObject.Find("ramz"+this.gameObject.name[0]).GetComponent<TextMesh>().text)+1;
			GameObject.Find("ramz"+this.gameObject.name[0]).GetComponent<TextMesh>().text=num.ToString();
		}


	}

	void end()
	{
		Handheld.PlayFullScreenMovie("end.MP4", Color.black, FullScreenMovieControlMode.Hidden);
		
		SceneManager.LoadScene ("theend");
	}

}
