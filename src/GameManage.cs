using UnityEngine;

public class GameManage : MonoBehaviour {

		/// <summary>
		/// Set once a mission reward has been claimed.
		/// </summary>
		public static bool _isClaim;

}
