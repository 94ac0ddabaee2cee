/*
 * Makes rings that must be passed in order, each with a one-based SerialNumber. A ring shows only
 * while it is no more than eight past the reached count. It uses the highlight material when it is
 * the next ring. When passed, it raises the shared reached count, adds one to EarnedItems and
 * deactivates itself.
 */
using UnityEngine;

public class RingScript : MonoBehaviour
{
	public int SerialNumber;

	public bool IsInverted;

	private bool isReached;

	private Material NormalRing;

	private Material CurrentRing;

	public Camera MainCamera;

	public GUIStyle Label;

	private Font Myfont;

	private void Start()
	{
		NormalRing = Resources.Load("Materials/RingNormal") as Material;
		CurrentRing = Resources.Load("Materials/NextRing") as Material;
	}

	private void Update()
	{
		// Inverted rings are renumbered once, after RequiredTargets is set. With 10 required,
		// serial 1 becomes 10 and serial 10 becomes 1.
		if (IsInverted && GamePlayController.RequiredTargets > 0)
		{
			SerialNumber = GamePlayController.RequiredTargets - SerialNumber + 1;
			IsInverted = false;
		}
		// For example, with 2 reached, rings 1 through 10 pass the range test; rings already
		// reached stay hidden.
		if (SerialNumber <= GamePlayController.TargetsReached + 8 && !isReached)
		{
			base.gameObject.GetComponent<Renderer>().enabled = true;
		}
		else
		{
			base.gameObject.GetComponent<Renderer>().enabled = false;
		}
		if (SerialNumber == GamePlayController.TargetsReached + 1)
		{
			GetComponent<Renderer>().material = CurrentRing;
		}
		else
		{
			GetComponent<Renderer>().material = NormalRing;
		}
	}

	public void OnTriggerEnter(Collider col)
	{
		// Only the next ring in order counts, so passing any other ring has no effect.
		if (col.gameObject.tag.Contains("PlayerCollider") && !isReached && SerialNumber == GamePlayController.TargetsReached + 1)
		{
			isReached = true;
			PlayDingSound.PlayingDing = true;
			GamePlayController.TargetsReached++;
			PlayerPrefs.SetInt("EarnedItems", PlayerPrefs.GetInt("EarnedItems") + 1);
			base.gameObject.SetActive(value: false);
		}
	}
}
