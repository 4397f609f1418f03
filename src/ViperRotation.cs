/*
 * Toggles every Animation in viper and viper1 on each playanimation call: even counts play them
 * all and odd counts stop them. With count starting at 0, the first call stops them and the second
 * plays them.
 */
using UnityEngine;

public class ViperRotation : MonoBehaviour {
	public GameObject[] viper;
	public GameObject[] viper1;
	public int count;
	public int i;
	public void playanimation()
	{
		count++;
		Debug.Log("Value" +count);
		if(count%2==0)
		{
			Debug.Log("animation Playing");
            for (i = 0; i < viper.Length; i++)
            {
                viper[i].GetComponent<Animation>().Play();


            }
            for (i = 0; i < viper1.Length; i++)
            {
                viper1[i].GetComponent<Animation>().Play();


            }
           
           
		}
		else 
		{
            for (i = 0; i < viper.Length; i++)
            {
                viper[i].GetComponent<Animation>().Stop();


            }
            for (i = 0; i < viper1.Length; i++)
            {
                viper1[i].GetComponent<Animation>().Stop();


            }
            Debug.Log("animation Stoped");
		}

	}
}
