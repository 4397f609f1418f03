/*
 * Works out which way the vehicle turned from the order in which it enters two numbered marker
 * triggers. Entries tagged 1 to 4 fill cubeIds[0] and then cubeIds[1], with 0 meaning an empty
 * slot. Leaving any non-task trigger while both slots are filled logs Turn() and clears both.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class VehicleIndicator : MonoBehaviour
{
    static int levelNumber;
    int[] cubeIds = new int[2];

    void OnTriggerEnter(Collider collider)
    {


        // Every trigger this touches needs a parent, since transform.parent is read without a
        // check. A tag outside 1 to 4 leaves the slot empty.
        if (!collider.transform.parent.tag.Contains("Task"))
        {
            if (cubeIds[0] == 0)
            {
                if (collider.tag == "1")
                    cubeIds[0] = 1;
                if (collider.tag == "2")
                    cubeIds[0] = 2;
                if (collider.tag == "3")
                    cubeIds[0] = 3;
                if (collider.tag == "4")
                    cubeIds[0] = 4;
            }
            else if (cubeIds[1] == 0)
            {
                if (collider.tag == "1")
                    cubeIds[1] = 1;
                if (collider.tag == "2")
                    cubeIds[1] = 2;
                if (collider.tag == "3")
                    cubeIds[1] = 3;
                if (collider.tag == "4")
                    cubeIds[1] = 4;
            }
        }
    }

    IEnumerator waitAndSetActiveFalse(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
     

    }

    void OnTriggerExit(Collider collider)
    {
        if (!collider.transform.parent.tag.Contains("Task") && cubeIds[0] != 0 && cubeIds[1] != 0)
        {
            Debug.Log("Turn: " + Turn());


            cubeIds[0] = 0;
            cubeIds[1] = 0;
        }
    }


    /// <summary>
    /// Gives Right for the entry orders 1→3, 2→4, 3→2 and 4→1, and Left for their reverses.
    /// Anything else, such as 1→2 or the same marker twice, gives Straight.
    /// </summary>
    string Turn()
    {
        if (((cubeIds[0] == 1) && (cubeIds[1] == 3)) || ((cubeIds[0] == 2) && (cubeIds[1] == 4)) || ((cubeIds[0] == 3) && (cubeIds[1] == 2)) || ((cubeIds[0] == 4) && (cubeIds[1] == 1)))
        {
            return "Right";

        }
        if (((cubeIds[0] == 3) && (cubeIds[1] == 1)) || ((cubeIds[0] == 4) && (cubeIds[1] == 2)) || ((cubeIds[0] == 2) && (cubeIds[1] == 3)) || ((cubeIds[0] == 1) && (cubeIds[1] == 4)))
        {
            return "Left";

        }

        return "Straight";
    }
}
