/*
 * Reveals asd one character at a time in the attached UI Text, starting after delay seconds and
 * adding one character every delay seconds.
 */
using UnityEngine;

public class myTypewriter : MonoBehaviour
{

    public string asd;
    public float delay;

    int index;

    GameObject lvlHandler;
    SoundPlayerScript soundObj;

    void Start()
    {
        lvlHandler = GameObject.Find("LevelHandler");
        soundObj = lvlHandler.GetComponent<SoundPlayerScript>();
      
        GetComponent<UnityEngine.UI.Text>().text = string.Empty;
        InvokeRepeating("assignValues", delay, delay);
    }
    void assignValues()
    {
        GetComponent<UnityEngine.UI.Text>().text += asd[index];
        // index stops at the last position, so the final character is appended once and then the
        // repeat is cancelled.
        if (index < asd.Length - 1)
        {
            index++;
        }
        else
        {
            CancelInvoke();
        }
    }
}
