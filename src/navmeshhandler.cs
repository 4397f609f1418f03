/*
 * Once at start, if the FreeMode preference is 2, sends this object's NavMesh agent to the current
 * position of the vehicle picked by FreeModeCarID.
 */
using UnityEngine;

public class navmeshhandler : MonoBehaviour {
	public GamePlay veh; 
	public Transform destination;
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("FreeMode") == 2) {
				// IDs 1 to 3 map to vehicles 0 to 2; any other ID leaves the destination
				// unchanged.
				if (PlayerPrefs.GetInt ("FreeModeCarID") == 1) {
						GetComponent<NavMeshAgent> ().destination = veh.vehicles [0].position;		
				}
				if (PlayerPrefs.GetInt ("FreeModeCarID") == 2) {
						GetComponent<NavMeshAgent> ().destination = veh.vehicles [1].position;		
				}
				if (PlayerPrefs.GetInt ("FreeModeCarID") == 3) {
						GetComponent<NavMeshAgent> ().destination = veh.vehicles [2].position;		
				}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
