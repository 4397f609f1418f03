/*
 * Rotates MainCam from touch or mouse drags. Each Update picks one finger that began in the upper
 * two thirds of the screen, turns the camera by that finger's movement, drops the finger when it
 * ends, is cancelled or disappears, then runs the mouse path and writes rotationX and rotationY
 * back to the camera. The tracked finger lives across frames in fingerId (-1 when none) and the
 * _touch snapshot. Both paths add to the same rotationX and rotationY totals.
 */
using UnityEngine;

public class TouchInput : MonoBehaviour
{
    public Camera MainCam;
    public float rotationY = 0.0F;
    public float rotationX = 0.0F;
    public static bool IsButtonPressed = false;
    private Touch _touch;
    public int touchIndex;

    private bool switchedBikeCamera = false;
    void Start()
    {

    }

    float XrotationSpeed = 1F;
    float YrotationSpeed = 1F;
    public int fingerId = -1;
    private bool mouseDown;
    private float offsetX;
    private float offsetY;
    public void Update()
    {
        Debug.Log (XrotationSpeed);

        Touch[] myTouches = Input.touches;
        // Speeds are reset to 0.06 degrees per pixel every frame, so the field defaults of 1 only
        // reach the log on the first frame.
        XrotationSpeed = 0.06f;
        YrotationSpeed = 0.06f;
        if (Input.touchCount > 0)
        {
            if (fingerId == -1)
            {
                Debug.Log("get first touch");
                for ( int i = 0; i < myTouches.Length; i++)
                {
                    Touch t = myTouches[i];
                    if (t.phase == TouchPhase.Began)
                    {
                        Debug.Log(""+ t.position + " |-| " + Screen.height);
                        // Screen positions count from the bottom, so with Screen.height 1080 only
                        // a touch that starts above y 360 is captured.
                        if (t.position.y > Screen.height/3)
                        {
                            touchIndex = i;
                            _touch = t;
                            fingerId = _touch.fingerId;
                            Debug.Log("Touch Begin, Settig Fingerid:" + fingerId);
                            break;
                        }
                    }
                }
            }
           
            if (fingerId > -1)
            {
                
                // _touch is the copy stored by the refresh step at the end of the previous Update,
                // so the phase and delta read here are one frame old. On the capture frame the
                // phase is Began and nothing turns.
                if (fingerId == _touch.fingerId)
                {
                    if (_touch.phase == TouchPhase.Moved)
                    {
                        if (_touch.position.y > Screen.height / 3)
                        {
                            // Touch turning is not clamped: a 10 pixel horizontal drag adds 10 ×
                            // 0.06 = 0.6 degrees of yaw.
                            rotationX += _touch.deltaPosition.x * XrotationSpeed ;
                            rotationY += _touch.deltaPosition.y * YrotationSpeed;
                            MainCam.transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
                        }
                    }
                }
                 
            }
            
        }

        if (fingerId > -1)
        {
            if (fingerId == _touch.fingerId)
            {
                // Checked against the same stored snapshot, so a lifted finger is seen one frame
                // after it lifts.
                if (_touch.phase == TouchPhase.Ended || _touch.phase == TouchPhase.Canceled)
                {
                    Debug.Log("Touch Ended, Unsettig Fingerid:" + fingerId);
                    fingerId = -1;
                }
            }
        }

        // Refreshes _touch with this frame's state for the tracked finger. If that finger is gone
        // from Input.touches, tracking is dropped so a new touch can be captured.
        if(fingerId>-1)
        {
            bool found = false;
            for (int i = 0; i < myTouches.Length; i++)
            {
                if (myTouches[i].fingerId == fingerId)
                {
                    _touch = myTouches[i];
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                fingerId = -1;
            }
        }

        OnMouseDrag();
        // Applied every frame, which is how changes made on the mouse path reach the camera.
        MainCam.transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
       
    }

    /// <summary>
    /// Turns by the cursor's distance from where the button went down, not by per-frame movement.
    /// Holding the cursor 100 pixels right of the press point adds 100 × 0.06 = 6 degrees every
    /// frame until the ±40 limit.
    /// </summary>
    private void OnMouseDrag()
    {
        XrotationSpeed = 0.06f;
        YrotationSpeed = 0.06f;

        // A touch presses the simulated mouse too, so only a press with no touch arms this path.
        if (Input.GetMouseButtonDown(0) && Input.touchCount == 0)
        {
            mouseDown = true;
            offsetX = Input.mousePosition.x;
            offsetY = Input.mousePosition.y;
        }

        // Release clears the anchor whether or not the press armed this path.
        if (Input.GetMouseButtonUp(0))
        {
            mouseDown = false;
            offsetX = 0f;
            offsetY = 0f;


        }

        if (mouseDown)
        {
            rotationX += (Input.mousePosition.x - offsetX) * XrotationSpeed;
            rotationY += (Input.mousePosition.y - offsetY) * YrotationSpeed;
            // A clamp with both bounds at 0 pins pitch to 0 while the mouse is held, and yaw is
            // held to -40..40. This also snaps back any larger angle left by touch turning.
            rotationY = Mathf.Clamp(rotationY, 0, 0);
            rotationX = Mathf.Clamp(rotationX, -40, 40);
        }
    }
}
