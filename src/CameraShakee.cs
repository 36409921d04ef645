/*
 * Each time the component is enabled it runs a one-second effect. A roll of 2 to 5 decides whether
 * the object is jittered by a random offset every frame (roll 5 only) and whether the bomb prefab
 * is spawned once at its position (roll 4 or 5).
 */
using UnityEngine;

public class CameraShakee : MonoBehaviour
{
    public bool isInjured = false;
    float t;
	public GameObject bomb;

    bool isParticleExecuted;

    void Start()
    {

    }

    int rand;

    void OnEnable()
    {
        isParticleExecuted = false;

        // The integer overload excludes the upper bound, so rand is 2, 3, 4 or 5.
        rand = Random.Range(2,6);
        isInjured = true;
        t = 1.0f;
    }

    // Update is called once per frame
    void Update()
    {
        if (isInjured && t > 0)
        {
            t -= Time.deltaTime;
            
            if(rand > 4)
            {
                float x = Random.Range(0.7f, -0.5f);
                float y = Random.Range(0.4f, -0.5f);
                float z = Random.Range(0.5f, -0.5f);
                // The offsets add up frame by frame and are not undone when the effect ends.
                transform.position += new Vector3(x, y, z);
            }

            if(!isParticleExecuted)
            {
                if(rand >= 4)
                {
                    Instantiate(bomb, transform.position, Quaternion.identity);
                }
                

                isParticleExecuted = true;
            }
        }

        if (t <= 0)
        {
            // Disabling the component lets the next OnEnable reset t and the roll, which restarts
            // the effect.
            GetComponent<CameraShakee>().enabled = false;
        }
    }
}
