using UnityEngine;

public class BackgroudMusic : MonoBehaviour {

		public static BackgroudMusic Intance;
		public AudioSource music;

		void Awake()
		{
				// The last one to wake becomes Intance.
				Intance = this;
		}

		public void PauseMusic()
		{
				music.Pause ();
		}

}
