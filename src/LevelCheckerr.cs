/*
 * Each time this object is enabled, it reads the saved count of cleared levels (0 if none) and
 * uses it as an index to show the matching medal and give its mission text to the typewriter.
 */
using UnityEngine;
using UnityEngine.UI;


public class LevelCheckerr : MonoBehaviour {

    public GameObject[] allMedals;
    public string[] allMissionsStatment;
    private myTypewriter textObj;

    public Text achievedText;
    myTypewriter myTypeWriteObj;



    // Use this for initialization
    void Start () {
	
	}

    void OnEnable()
    {
        int levelsCleared = PlayerPrefs.GetInt("NoOfLevelsCleared", 0);

        // allMedals and allMissionsStatment both need more entries than levelsCleared.
        allMedals[levelsCleared].SetActive(true);
        achievedText.GetComponent<myTypewriter>().asd = allMissionsStatment[levelsCleared];


    }

	// Update is called once per frame
	void Update () {
	
	}

}
