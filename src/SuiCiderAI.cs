/*
 * Sends an enemy to a randomly chosen AttackPos-tagged point on its NavMeshAgent. While its root
 * is tagged Enemy, it stops the enemy there once it is close, sets the animator's isReached flag,
 * activates firePoint and keeps it facing the LevelHandler's gunView.
 */
using UnityEngine;

public class SuiCiderAI : MonoBehaviour
{
    GameObject[] allPos;
    bool isPosChange;
    NavMeshAgent agent;
    public GameObject myAnimator, firePoint;
    Animator anim;
    GameObject lvlHandler, gunView;
    public float runSpeed;

    void Start()
    {
        // The integer overload excludes 9, so the speed is 6, 7 or 8.
        runSpeed = Random.Range(6, 9);

        agent = GetComponent<NavMeshAgent>();
        anim = myAnimator.GetComponent<Animator>();

        allPos = GameObject.FindGameObjectsWithTag("AttackPos");
        int x = Random.Range(0, allPos.Length);

        assignedPosNumber = x;


        // With Time.deltaTime as the blend factor, this single call turns the enemy only a small
        // fraction toward the point.
        transform.rotation = Quaternion.Slerp(transform.rotation,
                                                     Quaternion.LookRotation(allPos[x].transform.position - transform.position),
                                                     Time.deltaTime * 1.0f);








        agent.destination = allPos[x].transform.position;
        agent.speed = runSpeed;

        lvlHandler = GameObject.Find("LevelHandler");
        gunView = lvlHandler.GetComponent<LevelHandler>().gunView;
    }

    int assignedPosNumber;

    void Update()
    {
        float distance = Vector3.Distance(transform.position, allPos[assignedPosNumber].transform.position);

        // Status_Enemy.Dead untags the root, which ends this stop-and-aim step after death.
        if (transform.root.gameObject.tag == "Enemy")
        {

            // Both checks must pass: remainingDistance is measured along the agent's path, while
            // distance is the straight line to the assigned point.
            if (agent.remainingDistance <= 1.0f && distance <= 5.0f)
            {
                agent.speed = 0;
                anim.SetBool("isReached", true);
                firePoint.SetActive(true);

                transform.LookAt(gunView.transform.position);
            }
        }
	}
}
