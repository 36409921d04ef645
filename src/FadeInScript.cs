/*
 * Each time this object is enabled, a coroutine raises the image's alpha from 0 to 1 in steps 0.1
 * seconds apart.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class FadeInScript : MonoBehaviour {

    public Image blackImage;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {	
	}

    void OnEnable()
    {
        StartCoroutine(Fade());
    }

    IEnumerator Fade()
    {
        for (int i = 0; i <= 10; i++)
        {
            Color c = blackImage.color;
            // Because i runs from 0 to 10, alpha goes 0, 0.1, … 1 over eleven steps, which takes
            // about one second.
            c.a = i / 10f;
            blackImage.color = c;
            yield return new WaitForSeconds(0.1f);
        }
    }



}
