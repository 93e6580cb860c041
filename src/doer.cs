/*
 * Holds configured story actions, each a parameterless method that writes a string flag into
 * PlayerPrefs: a dialog number for an id, the locked or forbidden state of a door, the shown state
 * of a named object, or an item placed into the first free toolbar slot of toolsmanager. Each key
 * is a configured id joined to a fixed suffix, so other code reading the same key sees the change.
 * Fields and methods share a number, as in showdialogid2 and showdialog2. The showdialog methods
 * also schedule a matching setfasttalk call through Invoke, which sets fasttalk on the speaker of
 * the object whose name is the dialog id.
 */
using UnityEngine;

public class doer : MonoBehaviour {
	/// <summary>
	/// Dialog number written by showdialog; only 1 to 5 have any effect, and any other value leaves
	/// PlayerPrefs and fasttalk untouched.
	/// </summary>
	public int showdialognum;
	/// <summary>
	/// Serves both as the PlayerPrefs key prefix and as the GameObject name setfasttalk looks up;
	/// for example "guard" gives the key "guarddialognum".
	/// </summary>
	public string showdialogid;
	/// <summary>
	/// Pairs 2 to 5 follow the same rules and feed showdialog2 to showdialog5 and setfasttalk2 to
	/// setfasttalk5.
	/// </summary>
	public int showdialognum2;
	public string showdialogid2;
	public int showdialognum3;
	public string showdialogid3;
	public int showdialognum4;
	public string showdialogid4;
	public int showdialognum5;
	public string showdialogid5;
	/// <summary>
	/// Id and suffix for closeforbiddoor, whose key is id + "forbid" + suffix; for example "hall"
	/// and "2" give "hallforbid2", set to "true".
	/// </summary>
	public string closeforbiddoorid;
	public string whichforbidclose;
	/// <summary>
	/// Pairs 2 to 5 feed closeforbiddoor2 to closeforbiddoor5 in the same way.
	/// </summary>
	public string closeforbiddoorid2;
	public string whichforbidclose2;
	public string closeforbiddoorid3;
	public string whichforbidclose3;
	public string closeforbiddoorid4;
	public string whichforbidclose4;
	public string closeforbiddoorid5;
	public string whichforbidclose5;
	/// <summary>
	/// Id and lock suffix for openlockeddoor, which writes "false" to id + "locked" + suffix; pairs
	/// 2 to 5 feed the numbered variants.
	/// </summary>
	public string openlockeddoorid;
	public string whichlock;
	public string openlockeddoorid2;
	public string whichlock2;
	public string openlockeddoorid3;
	public string whichlock3;
	public string openlockeddoorid4;
	public string whichlock4;
	public string openlockeddoorid5;
	public string whichlock5;
	/// <summary>
	/// Id and suffix for openforbiddoor, which writes "false" to the same id + "forbid" + suffix
	/// key shape that closeforbiddoor sets to "true", so for matching values the later call wins.
	/// </summary>
	public string openforbiddoorid;
	public string whichforbid;
	public string openforbiddoorid2;
	public string whichforbid2;
	public string openforbiddoorid3;
	public string whichforbid3;
	public string openforbiddoorid4;
	public string whichforbid4;
	public string openforbiddoorid5;
	public string whichforbid5;
	/// <summary>
	/// Target id for nextdialog; dialog_num is stored as the new dialog number exactly as typed.
	/// </summary>
	public string nextdialogid;
	public string dialog_num;
	public string nextdialogid2;
	public string dialog_num2;
	public string nextdialogid3;
	public string dialog_num3;
	public string nextdialogid4;
	public string dialog_num4;
	public string nextdialogid5;
	public string dialog_num5;
	/// <summary>
	/// Index into toolsmanager.toolsprites written as a decimal string; it is parsed with int.Parse
	/// on each use, so it must be a valid integer inside that array's bounds.
	/// </summary>
	public string itempickid;
	public string itempickid2;
	public string itempickid3;
	public string itempickid4;
	public string itempickid5;

	/// <summary>
	/// Name prefixes for the ten shower methods, in matching order.
	/// </summary>
	public string showname, showname2, showname3, showname4, showname5, showname6, showname7, showname8, showname9, showname10;
	/// <summary>
	/// Name prefixes for the ten hider methods; they write the same name + "show" key the showers
	/// use.
	/// </summary>
	public string hidename,  hidename2, hidename3, hidename4, hidename5, hidename6, hidename7, hidename8, hidename9, hidename10;


	/// <summary>
	/// Stores showdialognum as text under showdialogid + "dialognum" and schedules setfasttalk. The
	/// five branches differ only in the digit written; for example showdialognum 3 with id "guard"
	/// sets "guarddialognum" to "3".
	/// </summary>
	void showdialog(){
		if (showdialognum == 1) {
			PlayerPrefs.SetString (showdialogid+"dialognum", "1");
			// The delay is ten times the deltaTime read at this call, roughly ten frames at the
			// current frame rate, after which setfasttalk runs.
			Invoke ("setfasttalk", Time.deltaTime*10);
		}
		if (showdialognum == 2) {
			PlayerPrefs.SetString (showdialogid+"dialognum", "2");
			Invoke ("setfasttalk", Time.deltaTime*10);
		}
		if (showdialognum == 3) {
			PlayerPrefs.SetString (showdialogid+"dialognum", "3");
			Invoke ("setfasttalk", Time.deltaTime*10);
		}
		if (showdialognum == 4) {
			PlayerPrefs.SetString (showdialogid+"dialognum", "4");
			Invoke ("setfasttalk", Time.deltaTime*10);
		}
		if (showdialognum == 5) {
			PlayerPrefs.SetString (showdialogid+"dialognum", "5");
			Invoke ("setfasttalk", Time.deltaTime*10);
		}
	}
	/// <summary>
	/// Same as showdialog, using showdialognum2, showdialogid2 and setfasttalk2.
	/// </summary>
	void showdialog2(){
		if (showdialognum2 == 1) {
			PlayerPrefs.SetString (showdialogid2+"dialognum", "1");
			Invoke ("setfasttalk2", Time.deltaTime*10);
		}
		if (showdialognum2 == 2) {
			PlayerPrefs.SetString (showdialogid2+"dialognum", "2");
			Invoke ("setfasttalk2", Time.deltaTime*10);
		}
		if (showdialognum2 == 3) {
			PlayerPrefs.SetString (showdialogid2+"dialognum", "3");
			Invoke ("setfasttalk2", Time.deltaTime*10);
		}
		if (showdialognum2 == 4) {
			PlayerPrefs.SetString (showdialogid2+"dialognum", "4");
			Invoke ("setfasttalk2", Time.deltaTime*10);
		}
		if (showdialognum2 == 5) {
			PlayerPrefs.SetString (showdialogid2+"dialognum", "5");
			Invoke ("setfasttalk2", Time.deltaTime*10);
		}
	}
	/// <summary>
	/// Same as showdialog, using the third number and id and setfasttalk3.
	/// </summary>
	void showdialog3(){
		if (showdialognum3 == 1) {
			PlayerPrefs.SetString (showdialogid3+"dialognum", "1");
			Invoke ("setfasttalk3", Time.deltaTime*10);
		}
		if (showdialognum3 == 2) {
			PlayerPrefs.SetString (showdialogid3+"dialognum", "2");
			Invoke ("setfasttalk3", Time.deltaTime*10);
		}
		if (showdialognum3 == 3) {
			PlayerPrefs.SetString (showdialogid3+"dialognum", "3");
			Invoke ("setfasttalk3", Time.deltaTime*10);
		}
		if (showdialognum3 == 4) {
			PlayerPrefs.SetString (showdialogid3+"dialognum", "4");
			Invoke ("setfasttalk3", Time.deltaTime*10);
		}
		if (showdialognum3 == 5) {
			PlayerPrefs.SetString (showdialogid3+"dialognum", "5");
			Invoke ("setfasttalk3", Time.deltaTime*10);
		}
	}
	/// <summary>
	/// Same as showdialog, using the fourth number and id and setfasttalk4.
	/// </summary>
	void showdialog4(){
		if (showdialognum4 == 1) {
			PlayerPrefs.SetString (showdialogid4+"dialognum", "1");
			Invoke ("setfasttalk4", Time.deltaTime*10);
		}
		if (showdialognum4 == 2) {
			PlayerPrefs.SetString (showdialogid4+"dialognum", "2");
			Invoke ("setfasttalk4", Time.deltaTime*10);
		}
		if (showdialognum4 == 3) {
			PlayerPrefs.SetString (showdialogid4+"dialognum", "3");
			Invoke ("setfasttalk4", Time.deltaTime*10);
		}
		if (showdialognum4 == 4) {
			PlayerPrefs.SetString (showdialogid4+"dialognum", "4");
			Invoke ("setfasttalk4", Time.deltaTime*10);
		}
		if (showdialognum4 == 5) {
			PlayerPrefs.SetString (showdialogid4+"dialognum", "5");
			Invoke ("setfasttalk4", Time.deltaTime*10);
		}
	}
	/// <summary>
	/// Same as showdialog, using the fifth number and id and setfasttalk5.
	/// </summary>
	void showdialog5(){
		if (showdialognum5 == 1) {
			PlayerPrefs.SetString (showdialogid5+"dialognum", "1");
			Invoke ("setfasttalk5", Time.deltaTime*10);
		}
		if (showdialognum5 == 2) {
			PlayerPrefs.SetString (showdialogid5+"dialognum", "2");
			Invoke ("setfasttalk5", Time.deltaTime*10);
		}
		if (showdialognum5 == 3) {
			PlayerPrefs.SetString (showdialogid5+"dialognum", "3");
			Invoke ("setfasttalk5", Time.deltaTime*10);
		}
		if (showdialognum5 == 4) {
			PlayerPrefs.SetString (showdialogid5+"dialognum", "4");
			Invoke ("setfasttalk5", Time.deltaTime*10);
		}
		if (showdialognum5 == 5) {
			PlayerPrefs.SetString (showdialogid5+"dialognum", "5");
			Invoke ("setfasttalk5", Time.deltaTime*10);
		}
	}
	/// <summary>
	/// Writes "false" under openlockeddoorid + "locked" + whichlock; for example "gate" and "1"
	/// give the key "gatelocked1".
	/// </summary>
	void openlockeddoor(){
		PlayerPrefs.SetString (openlockeddoorid+"locked"+whichlock, "false");
	}
	/// <summary>
	/// Variants 2 to 5 use the matching numbered id and lock fields.
	/// </summary>
	void openlockeddoor2(){
		PlayerPrefs.SetString (openlockeddoorid2+"locked"+whichlock2, "false");
	}
	void openlockeddoor3(){
		PlayerPrefs.SetString (openlockeddoorid3+"locked"+whichlock3, "false");
	}
	void openlockeddoor4(){
		PlayerPrefs.SetString (openlockeddoorid4+"locked"+whichlock4, "false");
	}
	void openlockeddoor5(){
		PlayerPrefs.SetString (openlockeddoorid5+"locked"+whichlock5, "false");
	}
	/// <summary>
	/// Writes "false" under openforbiddoorid + "forbid" + whichforbid.
	/// </summary>
	void openforbiddoor(){
		PlayerPrefs.SetString (openforbiddoorid+"forbid"+whichforbid, "false");
	}
	/// <summary>
	/// Variants 2 to 5 use the matching numbered id and forbid fields.
	/// </summary>
	void openforbiddoor2(){
		PlayerPrefs.SetString (openforbiddoorid2+"forbid"+whichforbid2, "false");
	}
	void openforbiddoor3(){
		PlayerPrefs.SetString (openforbiddoorid3+"forbid"+whichforbid3, "false");
	}
	void openforbiddoor4(){
		PlayerPrefs.SetString (openforbiddoorid4+"forbid"+whichforbid4, "false");
	}
	void openforbiddoor5(){
		PlayerPrefs.SetString (openforbiddoorid5+"forbid"+whichforbid5, "false");
	}
	/// <summary>
	/// Writes "true" under closeforbiddoorid + "forbid" + whichforbidclose, the key shape that
	/// openforbiddoor sets back to "false".
	/// </summary>
	void closeforbiddoor(){
		PlayerPrefs.SetString (closeforbiddoorid+"forbid"+whichforbidclose, "true");
	}
	/// <summary>
	/// Variants 2 to 5 use the matching numbered close fields.
	/// </summary>
	void closeforbiddoor2(){
		PlayerPrefs.SetString (closeforbiddoorid2+"forbid"+whichforbidclose2, "true");
	}
	void closeforbiddoor3(){
		PlayerPrefs.SetString (closeforbiddoorid3+"forbid"+whichforbidclose3, "true");
	}
	void closeforbiddoor4(){
		PlayerPrefs.SetString (closeforbiddoorid4+"forbid"+whichforbidclose4, "true");
	}
	void closeforbiddoor5(){
		PlayerPrefs.SetString (closeforbiddoorid5+"forbid"+whichforbidclose5, "true");
	}
	/// <summary>
	/// Writes dialog_num unchanged under nextdialogid + "dialognum"; unlike showdialog it accepts
	/// any string and schedules no setfasttalk.
	/// </summary>
	void nextdialog(){
		PlayerPrefs.SetString(nextdialogid+"dialognum", dialog_num);
	}
	/// <summary>
	/// Variants 2 to 5 use the matching numbered id and number fields.
	/// </summary>
	void nextdialog2(){
		PlayerPrefs.SetString(nextdialogid2+"dialognum", dialog_num2);
	}
	void nextdialog3(){
		PlayerPrefs.SetString(nextdialogid3+"dialognum", dialog_num3);
	}
	void nextdialog4(){
		PlayerPrefs.SetString(nextdialogid4+"dialognum", dialog_num4);
	}
	void nextdialog5(){
		PlayerPrefs.SetString(nextdialogid5+"dialognum", dialog_num5);
	}
	/// <summary>
	/// Puts toolsprites[itempickid] into the first of eight toolbar slots whose sprite is named
	/// "ui_tools_blank 1", saves with save(false), then stops scanning.
	/// </summary>
	void itempick(){
		// If none of the eight slots is blank, nothing is placed and save is not called.
		for (int i = 0; i < 8; i++) {
			// Slots are read from toolsplaces[0] to [7] in order, so toolsplaces needs at least
			// eight entries whose SpriteRenderer holds a sprite.
			if (GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsplaces [i].GetComponent<SpriteRenderer> ().sprite.name == "ui_tools_blank 1") {
				// A blank slot after the first gets the item only if the slot just before it does
				// not already show the same sprite, and save runs either way. For example, if slot
				// 1 holds item 4, slot 2 is blank and itempickid is "4", slot 2 stays blank. Only
				// the immediately preceding slot is compared.
				if (i - 1 >= 0) {
					if (GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsplaces [i - 1].GetComponent<SpriteRenderer> ().sprite != GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsprites [int.Parse (itempickid)]) {
						GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsplaces [i].GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsprites [int.Parse (itempickid)];
					}
					GameObject.Find ("tools").GetComponent<toolsmanager> ().save (false);
					break;		
				} else if (i - 1 == -1) {
					GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsplaces [i].GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsprites [int.Parse (itempickid)];
					GameObject.Find ("tools").GetComponent<toolsmanager> ().save (false);
					break;
				}
			}

		}
	}
	/// <summary>
	/// Same placement as itempick, reading itempickid2, but each save call passes true instead of
	/// false.
	/// </summary>
	void itempick2(){
		for (int i = 0; i < 8; i++) {
			if (GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsplaces [i].GetComponent<SpriteRenderer> ().sprite.name == "ui_tools_blank 1") {
				if (i - 1 >= 0) {
					if (GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsplaces [i - 1].GetComponent<SpriteRenderer> ().sprite != GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsprites [int.Parse (itempickid2)]) {
						GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsplaces [i].GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsprites [int.Parse (itempickid2)];
					}
					GameObject.Find ("tools").GetComponent<toolsmanager> ().save (true);
					break;		
				} else if (i - 1 == -1) {
					GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsplaces [i].GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsprites [int.Parse (itempickid2)];
					GameObject.Find ("tools").GetComponent<toolsmanager> ().save (true);
					break;
				}
			}
			
		}
	}
	/// <summary>
	/// Same as itempick2, reading itempickid3 and saving with save(true).
	/// </summary>
	void itempick3(){
		for (int i = 0; i < 8; i++) {
			if (GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsplaces [i].GetComponent<SpriteRenderer> ().sprite.name == "ui_tools_blank 1") {
				if (i - 1 >= 0) {
					if (GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsplaces [i - 1].GetComponent<SpriteRenderer> ().sprite != GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsprites [int.Parse (itempickid3)]) {
						GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsplaces [i].GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsprites [int.Parse (itempickid3)];
					}
					GameObject.Find ("tools").GetComponent<toolsmanager> ().save (true);
					break;		
				} else if (i - 1 == -1) {
					GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsplaces [i].GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsprites [int.Parse (itempickid3)];
					GameObject.Find ("tools").GetComponent<toolsmanager> ().save (true);
					break;
				}
			}
			
		}
	}
	/// <summary>
	/// Same as itempick2, reading itempickid4 and saving with save(true).
	/// </summary>
	void itempick4(){
		for (int i = 0; i < 8; i++) {
			if (GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsplaces [i].GetComponent<SpriteRenderer> ().sprite.name == "ui_tools_blank 1") {
				if (i - 1 >= 0) {
					if (GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsplaces [i - 1].GetComponent<SpriteRenderer> ().sprite != GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsprites [int.Parse (itempickid4)]) {
						GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsplaces [i].GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsprites [int.Parse (itempickid4)];
					}
					GameObject.Find ("tools").GetComponent<toolsmanager> ().save (true);
					break;		
				} else if (i - 1 == -1) {
					GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsplaces [i].GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsprites [int.Parse (itempickid4)];
					GameObject.Find ("tools").GetComponent<toolsmanager> ().save (true);
					break;
				}
			}
			
		}
	}
	/// <summary>
	/// Same as itempick2, reading itempickid5 and saving with save(true).
	/// </summary>
	void itempick5(){
		for (int i = 0; i < 8; i++) {
			if (GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsplaces [i].GetComponent<SpriteRenderer> ().sprite.name == "ui_tools_blank 1") {
				if (i - 1 >= 0) {
					if (GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsplaces [i - 1].GetComponent<SpriteRenderer> ().sprite != GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsprites [int.Parse (itempickid5)]) {
						GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsplaces [i].GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsprites [int.Parse (itempickid5)];
					}
					GameObject.Find ("tools").GetComponent<toolsmanager> ().save (true);
					break;		
				} else if (i - 1 == -1) {
					GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsplaces [i].GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("tools").GetComponent<toolsmanager> ().toolsprites [int.Parse (itempickid5)];
					GameObject.Find ("tools").GetComponent<toolsmanager> ().save (true);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Writes "true" to showname + "show"; for example "key" gives the key "keyshow".
	/// </summary>
	void shower()
	{
		PlayerPrefs.SetString (showname+"show","true");
	}
	/// <summary>
	/// shower2 to shower10 do the same with showname2 to showname10.
	/// </summary>
	void shower2()
	{
		PlayerPrefs.SetString (showname2+"show","true");
	}
	void shower3()
	{
		PlayerPrefs.SetString (showname3+"show","true");
	}
	void shower4()
	{
		PlayerPrefs.SetString (showname4+"show","true");
	}
	void shower5()
	{
		PlayerPrefs.SetString (showname5+"show","true");
	}
	void shower6()
	{
		PlayerPrefs.SetString (showname6+"show","true");
	}
	void shower7()
	{
		PlayerPrefs.SetString (showname7+"show","true");
	}
	void shower8()
	{
		PlayerPrefs.SetString (showname8+"show","true");
	}
	void shower9()
	{
		PlayerPrefs.SetString (showname9+"show","true");
	}
	void shower10()
	{
		PlayerPrefs.SetString (showname10+"show","true");
	}

	/// <summary>
	/// Writes "false" to hidename + "show"; a hider and a shower given the same name share one key,
	/// so the last call decides its value.
	/// </summary>
	void hider()
	{
		PlayerPrefs.SetString (hidename+"show","false");
	}
	/// <summary>
	/// hider2 to hider10 use hidename2 to hidename10 in the same way.
	/// </summary>
	void hider2()
	{
		PlayerPrefs.SetString (hidename2+"show","false");
	}
	void hider3()
	{
		PlayerPrefs.SetString (hidename3+"show","false");
	}
	void hider4()
	{
		PlayerPrefs.SetString (hidename4+"show","false");
	}
	void hider5()
	{
		PlayerPrefs.SetString (hidename5+"show","false");
	}
	void hider6()
	{
		PlayerPrefs.SetString (hidename6+"show","false");
	}
	void hider7()
	{
		PlayerPrefs.SetString (hidename7+"show","false");
	}
	void hider8()
	{
		PlayerPrefs.SetString (hidename8+"show","false");
	}
	void hider9()
	{
		PlayerPrefs.SetString (hidename9+"show","false");
	}
	void hider10()
	{
		PlayerPrefs.SetString (hidename10+"show","false");
	}
	/// <summary>
	/// Target of the delayed Invoke in showdialog; it looks up the object named showdialogid, so
	/// that object must exist and carry a speaker component when the delay ends.
	/// </summary>
	void setfasttalk(){
		GameObject.Find (showdialogid).GetComponent<speaker> ().fasttalk = true;
	}
	/// <summary>
	/// setfasttalk2 to setfasttalk5 are the delayed targets of showdialog2 to showdialog5.
	/// </summary>
	void setfasttalk2(){
		GameObject.Find (showdialogid2).GetComponent<speaker> ().fasttalk = true;
	}
	void setfasttalk3(){
		GameObject.Find (showdialogid3).GetComponent<speaker> ().fasttalk = true;
	}
	void setfasttalk4(){
		GameObject.Find (showdialogid4).GetComponent<speaker> ().fasttalk = true;
	}
	void setfasttalk5(){
		GameObject.Find (showdialogid5).GetComponent<speaker> ().fasttalk = true;
	}
}
