// Stand-in for the Unity engine's UI: images and buttons of a screen-space canvas, whose
// positions are screen points.
using System;

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;

		public Color color = Color.white;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;

		/// <summary>What the button calls when clicked while interactable.</summary>
		public Action onClick;
	}
}
