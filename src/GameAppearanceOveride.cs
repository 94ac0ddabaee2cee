/*
 * At start, sets ambient light intensity to 0.3 and turns on scene fog.
 */
using UnityEngine;

public class GameAppearanceOveride : MonoBehaviour
{
	public Material SkyBox;

	private void Start()
	{
		RenderSettings.ambientIntensity = 0.3f;
		RenderSettings.fog = true;
	}
}
