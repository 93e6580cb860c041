/*
 * A click on this object passes its scene name to picsearch.loadscene on the main camera.
 */
using UnityEngine;

public class deadmanscenechenge : MonoBehaviour {
    public string scene;
    private void OnMouseDown()
    {
        Camera.main.GetComponent<picsearch>().loadscene(scene);
    }
}
