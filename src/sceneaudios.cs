/*
 * Holds per-scene audio settings on the main camera: footstepaudio reads the step clip, pitch and
 * volume, and mainaudioman reads the main clip.
 */
using UnityEngine;

public class sceneaudios : MonoBehaviour
{
	public AudioClip stepaudio;

	public float stepspeed;

	public float steploud;

	public AudioClip main;

	private void Start()
	{
	}

	private void Update()
	{
	}
}
