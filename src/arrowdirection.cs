/*
 * Turns this object each frame toward the current task target. LevelID minus 1 picks one of ten
 * arrays, from target for LevelID 1 up to target9 for LevelID 10, and TaskID indexes into that
 * array.
 */
using UnityEngine;

public class arrowdirection : MonoBehaviour {
    public	Transform[] target;
    public Transform[] target1;
    public Transform[] target2;
    public Transform[] target3;
    public Transform[] target4;
    public Transform[] target5;
    public Transform[] target6;
    public Transform[] target7;
    public Transform[] target8;
    public Transform[] target9;
    

	void Start () {
	
	}
	
	void Update () {
        Debug.Log("Task Direction fro arrow" + PlayerPrefs.GetInt("TaskID"));
        Debug.Log("LevelID: " + (PlayerPrefs.GetInt("LevelID")-1));
        // For example, LevelID 3 with TaskID 2 aims at target2[2]. A LevelID outside 1 to 10
        // leaves the rotation as it was, and a TaskID past the end of the chosen array throws.
        // Both prefs are read every frame, so a TaskID changed by another script redirects the
        // arrow on the next frame.
        if ((PlayerPrefs.GetInt("LevelID")-1) == 0)
        {
            transform.LookAt(target[PlayerPrefs.GetInt("TaskID")]);
        }
        else if ((PlayerPrefs.GetInt("LevelID")-1) == 1)
        {
            transform.LookAt(target1[PlayerPrefs.GetInt("TaskID")]);
        }
        else if ((PlayerPrefs.GetInt("LevelID")-1) == 2)
        {
            transform.LookAt(target2[PlayerPrefs.GetInt("TaskID")]);
        }
        else if ((PlayerPrefs.GetInt("LevelID")-1) == 3)
        {
            transform.LookAt(target3[PlayerPrefs.GetInt("TaskID")]);
        }
        else if ((PlayerPrefs.GetInt("LevelID")-1) == 4)
        {
            transform.LookAt(target4[PlayerPrefs.GetInt("TaskID")]);
        }
        else if ((PlayerPrefs.GetInt("LevelID")-1) == 5)
        {
            transform.LookAt(target5[PlayerPrefs.GetInt("TaskID")]);
        }
        else if ((PlayerPrefs.GetInt("LevelID")-1) == 6)
        {
            transform.LookAt(target6[PlayerPrefs.GetInt("TaskID")]);
        }
        else if ((PlayerPrefs.GetInt("LevelID")-1) == 7)
        {
            transform.LookAt(target7[PlayerPrefs.GetInt("TaskID")]);
        }
        else if ((PlayerPrefs.GetInt("LevelID")-1) == 8)
        {
            transform.LookAt(target8[PlayerPrefs.GetInt("TaskID")]);
        }
        else if ((PlayerPrefs.GetInt("LevelID")-1) == 9)
        {
            transform.LookAt(target9[PlayerPrefs.GetInt("TaskID")]);
        }
    }
}
