/*
 * Slides the object forward along its facing direction every frame, moveSpeed units per second.
 */
using UnityEngine;

public class MoveForwarr : MonoBehaviour
{
    public float moveSpeed;

    void Start()
    {

    }

    void Update()
    {
        transform.position += transform.forward * moveSpeed * Time.deltaTime;
    }
}
