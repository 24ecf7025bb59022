/*
 * At Start, opens the store page, stores 5 under AlreadyReviewed so MyReviewHider hides the review
 * controls later, and hides the button.
 */
using UnityEngine;

public class MyReviewLink : MonoBehaviour {

		public GameObject reviewBut;
		// Use this for initialization
		void Start () {
		
			
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cookinggame");

				Debug.Log ("IOS Review Works");
				PlayerPrefs.SetInt ("AlreadyReviewed", 5);
				reviewBut.SetActive (false);

	
		}
}
