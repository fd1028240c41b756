using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    public bool canMove = true;
    public float speed;

    // Update is called once per frame
    void Update()
    {
        if (canMove) {
            Vector3 direction = new Vector3(0, 0, 0);
            // Opposite keys cancel. Two held arrows at right angles move √2 times faster, since
            // the direction is not normalized.
            if (Input.GetKey(KeyCode.LeftArrow)) direction.x--;
            if (Input.GetKey(KeyCode.RightArrow)) direction.x++;
            if (Input.GetKey(KeyCode.DownArrow)) direction.y--;
            if (Input.GetKey(KeyCode.UpArrow)) direction.y++;
            transform.Translate(direction * speed * Time.deltaTime);
        }
    }
}
