/*
 * Moves the player to the last checkpoint that CheckPoint recorded, facing its LookAt target. The
 * save-me button stays hidden until a reset point exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResetPlayer : MonoBehaviour
{
	public Transform ResetPoint;
	public Transform LookAt;
	public GameObject Player;
	public Rigidbody rb;
	public GameObject SaveMeBtn;

	private void Start()
	{
		rb = Player.GetComponent<Rigidbody>();
		SaveMeBtn.SetActive(false);
	}

	private void Update()
	{
		if (ResetPoint != null)
		{
			SaveMeBtn.SetActive(true);
		}
	}

	public void ResetPlayerNow()
	{
		// The body is kinematic during the move so physics does not act on the jump.
		rb.isKinematic = true;
		Player.transform.position = ResetPoint.position;
		Player.transform.LookAt(LookAt);
		rb.isKinematic = false;
	}
}
