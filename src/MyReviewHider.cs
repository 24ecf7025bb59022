/*
 * Hides both the review button and the review link at Start once the stored AlreadyReviewed count
 * exceeds 4.
 */
using UnityEngine;

public class MyReviewHider : MonoBehaviour {

		public GameObject reviewBut;
		public GameObject reviewLink;
		// Use this for initialization
		void Start () {

			

				int timesReviewed = PlayerPrefs.GetInt ("AlreadyReviewed");

				if (timesReviewed > 4) {
						Debug.Log ("IOS Review Already Given");
						reviewLink.SetActive (false);
						reviewBut.SetActive (false);	
				}

	
		}
}
