// Plain stand-in for Unity's UI package (UnityEngine.UI): the fields of the widgets the game's
// scripts read and write. Nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class Slider : Behaviour
	{
		public float value;
	}
}
