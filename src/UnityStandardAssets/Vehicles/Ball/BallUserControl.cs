using UnityEngine;

namespace UnityStandardAssets.Vehicles.Ball
{
    /// <summary>
    /// Reads input each frame and passes a camera-relative direction to Ball in the physics step.
    /// </summary>
    public class BallUserControl : MonoBehaviour
    {
        private Ball ball;                            
        private Vector3 move;                         
        private Transform cam;                      
        private Vector3 camForward;              
        private bool jump;                          


        private void Awake()
		{
            // get the ball
            ball = this.GetComponent<Ball>();

            // get the transform of the main camera
            if (Camera.main != null)
            {
                cam = Camera.main.transform;
            }
            else
            {
                Debug.LogWarning(
                    "Warning: no main camera found. Ball needs a Camera tagged \"MainCamera\", for camera-relative controls.");
            }
        }


        private void Update()
		{
            // Get the axis and jump input.
            float h = UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("Horizontal");
            float v = UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("Vertical");
            jump = UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetButton("Jump");

            // calculate move direction
            if (cam != null)
            {
                // calculate camera relative direction to move:
                camForward = Vector3.Scale(cam.forward, new Vector3(1, 0, 1)).normalized;
                // Normalizing gives diagonal input a length of 1, not about 1.41, but it also
                // removes partial stick deflection.
                move = (v*camForward + h*cam.right).normalized;
            }
            else
            {
                // we use world-relative directions in the case of no main camera
                move = (v*Vector3.forward + h*Vector3.right).normalized;
            }
        }


        private void FixedUpdate()
		{
            // Call the Move function of the ball controller
            ball.Move(move, jump);
            // Cleared after use, so when several physics steps run between frames only the first
            // one jumps.
            jump = false;
        }
    }
}
