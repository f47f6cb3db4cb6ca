/*
 * Drives the main menu buttons: it hides the about panel at start, shows a loading panel and then
 * loads the play scene, toggles the music, opens external pages, and quits on Escape.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {

	public static int intGirl = 0;
	
    public GameObject panelAbout;
    public GameObject panelLoading;
	
	private GameObject currentGirl;
	
	public GameObject mPictureShow;

	// Use this for initialization
	void Start () {
        panelAbout.SetActive(false);
	}

	
	public void OnPlayClick()
	{	
		panelLoading.SetActive(true);
		// Waits one second before loading, so the loading panel is visible first.
		StartCoroutine( poolLoadLevel("play"));	

				
	}
    IEnumerator poolLoadLevel(string level)
    {
        yield return new WaitForSeconds(1f);
        Application.LoadLevel(level);   

    }
	
	void Update () {


		if(Input.GetKeyDown(KeyCode.Escape) )
			Application.Quit();
	}	
	
	
	public void OnRateClick()
	{
		Application.OpenURL( "http://play.google.com/store/apps/details?id=com.pelvefen.momandbabyv2");	
	}

    public void OnSoundClick()
        {
            // The flag is static on BgMusic, so its state carries across scene loads.
            BgMusic.IsSoundOn = !BgMusic.IsSoundOn;
            if (BgMusic.IsSoundOn)
            {
                // Swaps the sprite of the button raising this click so that it shows the new sound
                // state.
                UIButton.current.normalSprite = "Image-shape64";
                // Finds the music object by name on each click, so an active object named Audio
                // with an AudioSource must exist.
                GameObject.Find("Audio").GetComponent<AudioSource>().Play();

            }
            else
            {
                UIButton.current.normalSprite = "Image-shape67";
                GameObject.Find("Audio").GetComponent<AudioSource>().Pause();

            }	
        }
	
	public void OnMoreGameClick()
	{
		Application.OpenURL("http://market.android.com/search?q=pub:ZalviRia");
	}
	
	public void OnHelpClick()
	{
        panelAbout.SetActive(true);
 	}
    public void OnCloseHelpClick()
    {
        panelAbout.SetActive(false);
    }
	public void OnShareClick()
		{
			Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=http://play.google.com/store/apps/details?id=com.pelvefen.momandbaby");
			}
		
		
	
}
