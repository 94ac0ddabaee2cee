/*
 * Draws a name label with immediate-mode GUI just above this object's position on screen. It draws
 * only while gameplay is enabled and the object's renderer is visible. Start loads the font, finds
 * the main camera, and sizes the text at 1% of screen width.
 */
using UnityEngine;

public class CaptionScript : MonoBehaviour
{
	public Camera MainCamera;

	public string Name;

	public GUIStyle Label;

	public Font Myfont;

	private Vector3 screenPositionV3;

	private Vector2 screenPositionV2;

	private void Start()
	{
		Myfont = (Font)Resources.Load("Fonts/Squares Bold Free", typeof(Font));
		MainCamera = GameObject.FindWithTag("MainCamera").GetComponent<Camera>();
		Label.fontSize = (int)((float)Screen.width * 0.01f);
		Label.normal.textColor = Color.green;
		Label.font = Myfont;
	}

	private void Update()
	{
	}

	private void OnGUI()
	{
		if (CanvasController.GamePlayEnabled && GetComponent<Renderer>().isVisible)
		{
			screenPositionV3 = MainCamera.WorldToScreenPoint(base.transform.position);
			screenPositionV2 = screenPositionV3;
			// GUI y runs downward, so the screen y is flipped as Screen.height minus y and then
			// raised by 6% of screen height.
			GUI.Label(new Rect(screenPositionV2.x, (float)Screen.height - screenPositionV2.y - (float)Screen.height * 0.06f, (float)Screen.width * 0.05f, (float)Screen.width * 0.007f), Name, Label);
		}
	}
}
