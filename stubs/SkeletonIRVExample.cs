// Stand-in for the internet-check asset's SkeletonIRVExample: it probes no network and reads
// Application.internetReachability, which the host sets.
using UnityEngine;

public class SkeletonIRVExample : MonoBehaviour
{
	public static bool HasInternet ()
	{
		return Application.internetReachability != NetworkReachability.NotReachable;
	}
}
