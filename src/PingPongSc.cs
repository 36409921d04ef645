/*
 * Moves the object up at 0.1 units per second and flips the direction every two seconds, starting
 * two seconds in, through repeated Anim calls.
 */
using UnityEngine;

public class PingPongSc : MonoBehaviour
{
    private float value;
    private bool isChange;

    void Start()
    {
        isChange = false;
        value = 0.1f;
        InvokeRepeating("Anim", 2f, 2f);
    }

    void Update()
    {
        Vector3 moveUpDown = new Vector3(0, value * Time.deltaTime, 0);
        transform.position += moveUpDown;
    }

    void Anim()
    {
        isChange = !isChange;
        value = -value;
    }
}
