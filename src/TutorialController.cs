using UnityEngine;

public class TutorialController : MonoBehaviour {

		/// <summary>
		/// Static and false until set; once set, it stays set until cleared.
		/// </summary>
		public static bool isTutorial;

}
