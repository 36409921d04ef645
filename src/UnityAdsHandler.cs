/*
 * Initializes Unity Ads in test mode if needed, then a coroutine polls every frame and shows an ad
 * once one is ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;

public class UnityAdsHandler : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (!Advertisement.isInitialized) {
			Advertisement.Initialize ("YOUR_GAME_ID", true);
				}
		UnityAdInitialized ();
	}
	
	IEnumerator showWhenReady()
	{
		// Yielding null re-checks on the next frame, so the wait never blocks the game loop.
		while (!Advertisement.IsReady())
		{
			yield return null;
		}
		Advertisement.Show();
	}
	
	public void UnityAdInitialized()
	{
		StartCoroutine (showWhenReady ());
	}
}
