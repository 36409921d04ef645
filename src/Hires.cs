/*
 * Captures the main camera at four times the screen size and saves it as a PNG. The on-screen
 * button, the K key or TakeHiResShot only set a flag, and LateUpdate takes the shot on the frame
 * it sees the flag.
 */
using UnityEngine;
using System;
 
public class Hires : MonoBehaviour
{
    private bool takeHiResShot = false;
    /// <summary>
    /// The size is fixed when the component is created, so for example a 1920x1080 screen gives a
    /// 7680x4320 image.
    /// </summary>
    private int resWidth = Screen.width * 4;
    private int resHeight = Screen.height * 4;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnGUI() {
        
        if (GUI.Button(new Rect(0f, 0f, 100f, 50f), "Take screenshot"))
        {
            takeHiResShot = true;
        }
    }
 
    public static string ScreenShotName(int width, int height) {
        return string.Format("{0}/screen_{1}x{2}_{3}.png", 
                             Application.dataPath, 
                             width, height, 
                             System.DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss")); 
 
    }

    public void TakeHiResShot() {
        takeHiResShot = true;
    }
 
    void LateUpdate() {
        // The OR keeps a request made by the button or TakeHiResShot even when K is not pressed.
        takeHiResShot |= Input.GetKeyDown("k");
        if (takeHiResShot) {
            RenderTexture rt = new RenderTexture(resWidth, resHeight, 24);
            Camera.main.targetTexture = rt;
            Texture2D screenShot = new Texture2D(resWidth, resHeight, TextureFormat.RGB24, false);
            Camera.main.Render();
            // ReadPixels copies from the active render texture, so rt has to be active before the
            // read.
            RenderTexture.active = rt;
            screenShot.ReadPixels(new Rect(0, 0, resWidth, resHeight), 0, 0);
            // Resetting the target lets the camera draw to the screen again.
            Camera.main.targetTexture = null;
            RenderTexture.active = null; // added to avoid errors
            Destroy(rt);
            byte[] bytes = screenShot.EncodeToPNG();
            Destroy(screenShot);
            // The timestamp goes down to the second, so two shots taken in the same second get the
            // same name.
            string filename = ScreenShotName(resWidth, resHeight);
            System.IO.File.WriteAllBytes(filename, bytes);
            Debug.Log(string.Format("Took screenshot to: {0}", filename));
            Application.OpenURL(filename);
            takeHiResShot = false;
        }
    }
}
