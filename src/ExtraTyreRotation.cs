using UnityEngine;

public class ExtraTyreRotation : MonoBehaviour {

	public GameObject RotaingTyre;
	public GameObject[] extraTyre;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Copies only the x angle each frame; y and z are forced to 0.
	for (int i=0;i<extraTyre.Length;i++)
		{
			extraTyre[i].transform.localEulerAngles = new Vector3(RotaingTyre.transform.localEulerAngles.x, 0, 0);
		}
	}
}
