/*
 * Pans the attached camera with the left mouse button, moving it opposite to the pointer's
 * world-space motion; reset re-reads the grab point from the current pointer.
 */
using UnityEngine;

namespace Telbevex.CameraUtilities
{
    public class DragCamera2D : MonoBehaviour
    {
        private Vector2 lastPos;
        private bool drag;
        void Update()
        {
            if (Input.GetMouseButtonDown(0))
            {
                drag = true;
                lastPos = GetComponent<Camera>().ScreenToWorldPoint(Input.mousePosition);
            }

            if (drag)
            {
                Vector2 currentPos = GetComponent<Camera>().ScreenToWorldPoint(Input.mousePosition);

                // lastPos stays fixed during a drag: once the camera has shifted by the offset,
                // the pointer maps back onto lastPos and the step drops to zero, so the grabbed
                // world point stays under the cursor.
                transform.position += (Vector3)(lastPos - currentPos);
            }
            
            if (Input.GetMouseButtonUp(0))
            {
                drag = false;
            }
        }

        public void reset()
        {
            lastPos = GetComponent<Camera>().ScreenToWorldPoint(Input.mousePosition);
        }
    }
}
