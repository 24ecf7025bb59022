using UnityEngine;

public class SoundManager : MonoBehaviour {

		public static SoundManager instance;
		public AudioSource sound;
		public AudioClip buttonClick, buyIAP;

		void Awake()
		{
				// The last one to wake replaces any earlier instance.
				instance = this;
		}

		public void SoundButtonClick()
		{
				sound.PlayOneShot (buttonClick);
		}

		public void Sound_BuyIAP()
		{
				sound.PlayOneShot (buyIAP);
		}

}
