/*
 * Drives the vehicle choice screen. The arrow buttons step index through mainTexture, put that
 * texture on carBodyrender and swap which strengthImage entry is shown. Select saves index as
 * VehicleTexture before loading level selection, and back raises the static isBackButtonPressed
 * before loading the main menu.
 */
using UnityEngine;

public class VehicleSelection : MonoBehaviour
{

    public static bool isBackButtonPressed;
    public Texture[] mainTexture;
    public GameObject carBody;
    public GameObject[] strengthImage;
    public Renderer carBodyrender;
    public AudioClip clickSound;
    AudioSource audiosource;

    int index;


    void Awake()
    {

    }

    void Start()
    {
        index = 0;
        Texture t = carBody.GetComponent<Renderer>().material.mainTexture;
        // Camera.main is the camera tagged MainCamera, and its AudioSource plays every click.
        audiosource = Camera.main.gameObject.transform.GetComponent<AudioSource>();
        strengthImage[index].SetActive(true);
    }

    void Update()
    {
    }


    public void leftBtnClick()
    {
        audiosource.PlayOneShot(clickSound);
        // At index 0 the index stays put and strengthImage[1] is hidden again, so strengthImage
        // needs at least two entries.
        if (index > 0)
        {

            index--;
        }

        carBodyrender.material.mainTexture = mainTexture[index];
        strengthImage[index].SetActive(true);
        strengthImage[index + 1].SetActive(false);
        Debug.Log(index);

    }

    public void rightBtnClick()
    {
        audiosource.PlayOneShot(clickSound);
        // At the last texture the index stays and strengthImage[index - 1] is hidden again. With a
        // single texture this reads index -1, so mainTexture needs at least two entries.
        if (index < mainTexture.Length - 1)
        {
            index++;
        }
       
        carBodyrender.material.mainTexture = mainTexture[index];
        strengthImage[index].SetActive(true);
        strengthImage[index - 1].SetActive(false);
        Debug.Log(index);


    }

    public void selectBtnClick()
    {
        audiosource.PlayOneShot(clickSound);
        PlayerPrefs.SetInt("VehicleTexture", index);
        

        Application.LoadLevel("LevelSelectionScene");

    }

    public void backtBtnClick()
    {
        audiosource.PlayOneShot(clickSound);
        isBackButtonPressed = true;
        Application.LoadLevel("MainMenuScene");

    }
}
