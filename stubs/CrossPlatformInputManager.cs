// Small replacement for Standard Assets' cross-platform input
// (UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager): reads the engine stand-in's Input.
namespace UnityStandardAssets.CrossPlatformInput
{
	using UnityEngine;

	public static class CrossPlatformInputManager
	{
		public static float GetAxis(string name) => Input.GetAxis(name);

		public static bool GetButton(string name) => Input.GetButton(name);
	}
}
