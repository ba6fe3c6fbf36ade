using UnityEngine;

public class rotater : MonoBehaviour
{

    // Update is called once per frame
    void Update()
    {
        // Turns 5 degrees per second about local z, independent of frame rate.
        transform.Rotate(0, 0, 5 * Time.deltaTime);
    }
}
