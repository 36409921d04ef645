/*
 * Moves a ship along the world x axis until it is within 17 units of the object named
 * "shipDestination", then stops and spawns a myEnemy copy every 10 seconds. A spawn is skipped
 * while 8 or more Enemy-tagged objects exist, and spawning is capped at 15 in total. After the
 * 15th spawn the indicator is shown and the ship's BoxCollider is switched on.
 */
using UnityEngine;

public class EnemyTakerShip : MonoBehaviour {

    GameObject target;
    public float movementSpeed = 2.0f;
    public GameObject myEnemy;
    public GameObject indicator;
    
    // Use this for initialization
    void Start()
    {
        totalEnemies = 0;

        target = GameObject.Find("shipDestination");
    }

    // Update is called once per frame
    void Update()
    {
       float distance =   Vector3.Distance(transform.position, target.transform.position);

       if(distance >= 17.0f)
       {
           transform.position += new Vector3(2.0f, 0.0f, 0.0f) * Time.deltaTime * movementSpeed;
       }
       else
       {
         movementSpeed = 0.0f;

         // This check keeps each later frame from stacking another repeating schedule on top of
         // the first.
         if (!IsInvoking("EnemyGen"))
             InvokeRepeating("EnemyGen", 1.0f, 10.0f);

       }
    }

    int totalEnemies;

    void EnemyGen()
    {
        GameObject[] myEnemyList = GameObject.FindGameObjectsWithTag("Enemy");

        if(myEnemyList.Length < 8)//total 15 
        {
            if(totalEnemies < 15)
            {
                totalEnemies++;
                Instantiate(myEnemy, transform.position, Quaternion.identity);
            }

          
            
        }

        if(totalEnemies >= 15)
        {
            indicator.SetActive(true);
            GetComponent<BoxCollider>().enabled = true;
        }


    }
}
