/*
 * Moves the player horizontally toward a target x and flips the sprite to face the walk direction.
 * It drives the Animator's walk, catch and talk flags and pans the main camera between two bound
 * markers. Start places the player at the spawn point for the "where" key or at a saved "xpose".
 * Other scripts read IsWalk and stop and write Target and way. Update moves the player, and
 * FixedUpdate moves the camera.
 */
using UnityEngine;

public class moving : MonoBehaviour
{
	public Transform[] pose;

	public string[] lvlname;

	/// <summary>
	/// Set true on each frame the player moves. footstepaudio, itempicker and speaker read it.
	/// </summary>
	public bool IsWalk;

	/// <summary>
	/// Facing to apply on arrival: 1 keeps the start scale, -1 mirrors it and 0 does nothing. It is
	/// reset to 0 after use.
	/// </summary>
	public int way;

	/// <summary>
	/// While true, Update neither takes clicks nor moves the player.
	/// </summary>
	public bool stop;

	public float Target;

	public float speed;

	public float camspeed;

	private float rightB;

	private float leftB;

	public Transform leftp;

	public Transform rightp;

	private float scalex;

	private float lasttarget;

	private void Start()
	{
		stop = false;
		if (pose.Length != 0)
		{
			// pose and lvlname are parallel arrays, so lvlname needs at least as many entries as
			// pose. The first name equal to "where" picks the spawn x.
			for (int i = 0; i < pose.Length; i++)
			{
				if (PlayerPrefs.GetString("where") == lvlname[i])
				{
					base.gameObject.transform.position = new Vector3(pose[i].position.x, base.gameObject.transform.position.y, 0f);
					break;
				}
			}
		}
		// A stored xpose overrides the spawn unless it is 0 or 5555. GetFloat also returns 0 when
		// the key is missing.
		if (PlayerPrefs.GetFloat("xpose") != 0f && PlayerPrefs.GetFloat("xpose") != 5555f)
		{
			base.gameObject.transform.position = new Vector3(PlayerPrefs.GetFloat("xpose"), base.gameObject.transform.position.y, base.gameObject.transform.position.z);
		}
		IsWalk = false;
		// Setting Target to the current x means the player does not move on the first frame.
		Target = base.gameObject.transform.position.x;
		lasttarget = base.gameObject.transform.position.x;
		leftB = leftp.position.x;
		rightB = rightp.position.x;
		scalex = base.gameObject.transform.localScale.x;
	}

	private void FixedUpdate()
	{
		CamMov();
	}

	private void Update()
	{
		if (IsWalk)
		{
			base.gameObject.GetComponent<Animator>().SetBool("walk", value: true);
		}
		if (!IsWalk)
		{
			base.gameObject.GetComponent<Animator>().SetBool("walk", value: false);
		}
		// Movement pauses while timeScale is 0, while stop is set or while the dialog box is
		// shown.
		if (Time.timeScale != 0f && !stop && GameObject.Find("dialogbox").GetComponent<dialogs>().ishide)
		{
			if (base.gameObject.GetComponent<Animator>().GetBool("catch"))
			{
				Invoke("cancelcatch", 0f);
			}
			// Clicks in the top tenth of the screen set no target. With a height of 1080, integer
			// division gives 1080/10*9 = 972, so clicks at y 972 or above are ignored.
			if (Input.GetMouseButtonDown(0) && Input.mousePosition.y < Screen.height / 10 * 9)
			{
				Target = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
			}
			// Within 0.5 units the player snaps to Target, applies any pending way and stops
			// walking. Snapping makes the difference zero, so neither move branch runs in that
			// frame.
			if (Mathf.Abs(Target - base.gameObject.transform.position.x) < 0.5f)
			{
				Target = base.gameObject.transform.position.x;
				if (way != 0)
				{
					turning();
				}
				IsWalk = false;
			}
			if (Target - base.gameObject.transform.position.x > 0f)
			{
				// Facing is refreshed while the player is farther than 0.12 from the point
				// (Target, 0).
				if (Vector2.Distance(base.gameObject.transform.position, new Vector2(Target, 0f)) > 0.12f)
				{
					click();
				}
				// Each frame moves speed times deltaTime. For example, speed 3 at 60 fps moves
				// 0.05 units.
				base.gameObject.transform.Translate(Vector3.right * Time.deltaTime * speed);
				IsWalk = true;
			}
			else if (Target - base.gameObject.transform.position.x < 0f)
			{
				if (Vector2.Distance(base.gameObject.transform.position, new Vector2(Target, 0f)) > 0.12f)
				{
					click();
				}
				base.gameObject.transform.Translate(Vector3.right * (0f - Time.deltaTime) * speed);
				IsWalk = true;
			}
		}
		// While the dialog box is shown, talk follows the dialog's me flag; once it hides, talk is
		// switched off.
		if (base.gameObject.GetComponent<Animator>() && !GameObject.Find("dialogbox").GetComponent<dialogs>().ishide)
		{
			base.gameObject.GetComponent<Animator>().SetBool("talk", GameObject.Find("dialogbox").GetComponent<dialogs>().me);
		}
		if (GameObject.Find("dialogbox").GetComponent<dialogs>().ishide)
		{
			base.gameObject.GetComponent<Animator>().SetBool("talk", value: false);
		}
	}

	/// <summary>
	/// Sets localScale.x to scalex or -scalex so the player faces Target. When x equals Target the
	/// scale stays unchanged.
	/// </summary>
	public void click()
	{
		if (Target - base.gameObject.transform.position.x > 0f)
		{
			base.gameObject.transform.localScale = new Vector3(scalex, base.gameObject.transform.localScale.y, 1f);
		}
		if (Target - base.gameObject.transform.position.x < 0f)
		{
			base.gameObject.transform.localScale = new Vector3(0f - scalex, base.gameObject.transform.localScale.y, 1f);
		}
	}

	/// <summary>
	/// Pans the camera toward the player's x, keeping its y and z at -10. Each fixed step covers 1%
	/// of the gap times camspeed; a gap of 4 with camspeed 5 gives a step of 0.2. It pans left
	/// while the screen's left edge is still right of leftB and either the player heads left of the
	/// camera centre or the player sits in the leftmost fifth of the screen.
	/// </summary>
	private void CamMov()
	{
		// lasttarget keeps the last target, so the heading check still works after arrival.
		if (Target != base.gameObject.transform.position.x)
		{
			lasttarget = Target;
		}
		if ((Camera.main.ScreenToWorldPoint(new Vector3(0f, Screen.height / 2, 0f)).x > leftB && lasttarget - base.gameObject.transform.position.x < 0f && base.gameObject.transform.position.x < Camera.main.transform.position.x) || (Camera.main.WorldToScreenPoint(base.gameObject.transform.position).x < Screen.width / 5 && Camera.main.ScreenToWorldPoint(new Vector3(0f, Screen.height / 2, 0f)).x > leftB))
		{
			Camera.main.transform.Translate((new Vector3(base.gameObject.transform.position.x, Camera.main.transform.position.y, -10f) - Camera.main.transform.position) * 0.01f * camspeed);
		}
		// Mirror of the left check: the right edge must stay left of rightB, and the player must
		// head right of the camera centre or sit in the rightmost fifth.
		if ((Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height / 2, 0f)).x < rightB && lasttarget - base.gameObject.transform.position.x > 0f && base.gameObject.transform.position.x > Camera.main.transform.position.x) || (Camera.main.WorldToScreenPoint(base.gameObject.transform.position).x > Screen.width / 5 * 4 && Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height / 2, 0f)).x < rightB))
		{
			Camera.main.transform.Translate((new Vector3(base.gameObject.transform.position.x, Camera.main.transform.position.y, -10f) - Camera.main.transform.position) * 0.01f * camspeed);
		}
	}

	/// <summary>
	/// Update schedules this whenever catch is set while the player can move, so the catch flag
	/// from itempicker is cleared soon after.
	/// </summary>
	private void cancelcatch()
	{
		base.gameObject.GetComponent<Animator>().SetBool("catch", value: false);
		CancelInvoke("cancelcatch");
	}

	/// <summary>
	/// Clearing way means a havetarget facing is applied only once per click.
	/// </summary>
	private void turning()
	{
		if (way == 1)
		{
			base.gameObject.transform.localScale = new Vector3(scalex, base.gameObject.transform.localScale.y, 1f);
		}
		if (way == -1)
		{
			base.gameObject.transform.localScale = new Vector3(0f - scalex, base.gameObject.transform.localScale.y, 1f);
		}
		way = 0;
	}
}
