using UnityEngine;
public class RotationScript : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Rotates one degree about Y per frame, so spin speed depends on frame rate.
        gameObject.transform.Rotate(0, 1, 0);
    }
}
