// Small replacement for Standard Assets' ball (UnityStandardAssets.Vehicles.Ball.Ball), written from
// BallUserControl's call: Move pushes the ball's Rigidbody along the direction, and up for a jump.
namespace UnityStandardAssets.Vehicles.Ball
{
	using UnityEngine;

	public class Ball : MonoBehaviour
	{
		public float movePower = 5f;

		public float jumpPower = 2f;

		public void Move(Vector3 moveDirection, bool jump)
		{
			Rigidbody body = GetComponent<Rigidbody>();
			body.AddForce(moveDirection * movePower);
			if (jump)
			{
				body.AddForce(Vector3.up * jumpPower);
			}
		}
	}
}
