/*
 * Makes the camera follow a 2D target: it snaps to the target at start, then each late frame eases
 * toward it, clamped into the min/max rectangle, keeping its own z.
 */
using UnityEngine;

public class CameraMovement : MonoBehaviour
{
    public Transform target;
    public float smoothing;
    public Vector2 maxPosition;
    public Vector2 minPosition;

    void Start() {
        transform.position = new Vector3(target.position.x, target.position.y, transform.position.z);
    }

    void LateUpdate() {
        if (transform.position != target.position) {
            Vector3 targetPosition = new Vector3(target.position.x, target.position.y, transform.position.z);
            targetPosition.x = Mathf.Clamp(targetPosition.x, minPosition.x, maxPosition.x);
            targetPosition.y = Mathf.Clamp(targetPosition.y, minPosition.y, maxPosition.y);
            // smoothing is the fraction of the gap closed per frame, e.g. 0.1 moves a tenth of the
            // way.
            transform.position = Vector3.Lerp(transform.position, targetPosition, smoothing);
        }
    }
}
