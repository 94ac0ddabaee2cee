/*
 * When the player enters this trigger, this transform becomes the reset point on the canvas's
 * ResetPlayer. The facing target is LookAt1 for saved level 3 or lower and LookAt2 above that.
 */
using UnityEngine;

public class CheckPoint : MonoBehaviour
{
	public GameObject MainCanvas;

	public Transform LookAt1;

	public Transform LookAt2;

	private void Update()
	{
	}

	private void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			MainCanvas.GetComponent<ResetPlayer>().ResetPoint = base.transform;
			if (PlayerPrefs.GetInt("level") <= 3)
			{
				MainCanvas.GetComponent<ResetPlayer>().LookAt = LookAt1;
			}
			else
			{
				MainCanvas.GetComponent<ResetPlayer>().LookAt = LookAt2;
			}
		}
	}
}
