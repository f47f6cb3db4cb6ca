/*
 * Switches the screen between a mom and a baby variant by flipping which display objects and
 * option and detail scroll views are active, and saves the choice in PlayerPrefs under "mom_baby"
 * (1 for mom, 0 for baby).
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class GirlManager : MonoBehaviour
{
	public AudioClip button;

	public GameObject mMomObject;
	public GameObject mMomShow;
	public GameObject mBabyObject;
	public GameObject mBabyShow;

	public UIScrollView scrollView_mom_option;
	public UIScrollView scrollView_baby_option;
	
	public UIScrollView scrollView_mom_detail;
	public UIScrollView scrollView_baby_detail;

	private bool _isNextLevelLoaded = false; 
	/// <summary>
	/// Start saves this value but sets no visibility, so the scene's starting active states must
	/// already match it.
	/// </summary>
	public bool isMom = true;
	
	// Use this for initialization
	void Start ()
	{
		// Stores the choice the scene starts with.
		PlayerPrefs.SetInt("mom_baby", isMom ? 1 : 0);
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	public void OnChangeObjectClick() {
		// The flag flips before saving, so the new choice is stored: true becomes false and 0 is
		// saved.
		isMom = !isMom;
		PlayerPrefs.SetInt("mom_baby", isMom ? 1 : 0);
		if (isMom) {
			// The Object pair takes the state opposite to the selection, while the Show objects
			// and scroll views follow it.
			mMomObject.SetActive(false);
			mBabyObject.SetActive(true);
			mMomShow.SetActive(true);
			mBabyShow.SetActive(false);
			scrollView_mom_option.gameObject.SetActive(true);
			scrollView_baby_option.gameObject.SetActive(false);
			scrollView_mom_detail.gameObject.SetActive(true);
			scrollView_baby_detail.gameObject.SetActive(false);
		} else {
			mMomObject.SetActive(true);
			mBabyObject.SetActive(false);
			mMomShow.SetActive(false);
			mBabyShow.SetActive(true);
			scrollView_mom_option.gameObject.SetActive(false);
			scrollView_baby_option.gameObject.SetActive(true);
			scrollView_mom_detail.gameObject.SetActive(false);
			scrollView_baby_detail.gameObject.SetActive(true);
		}
	}

	IEnumerator poolLoadLevel(string level) {
		// Waits one second of scaled time before loading the named level.
		yield return new WaitForSeconds(1);
		Application.LoadLevel(level);
	}
}
