/*
 * Tracks an enemy's hit points and drives how it reacts to damage. A non-lethal hit halts the
 * NavMeshAgent and schedules RunAgain one second later, which resumes the agent at speed 25 with a
 * movement animation chosen by prefab name. A lethal hit through ApplyDamage schedules Dead after
 * 0.2 seconds. Dead untags the root, counts the kill in ScoreScript, stops the agent, fires one of
 * two death triggers and destroys the root after 5 seconds.
 */
using UnityEngine;

public class Status_Enemy : MonoBehaviour
{
	public int hp = 100;
	public GameObject[] deadbody;
	public AudioClip[] hitsound;
	GameObject animaleHObj;
	NavMeshAgent agent;
	Vector3 velocityDamage;
	public GameObject myAnimator;
	Animator anim;
	GameObject lvlHandler;
	GameObject fpsMain;
	ScoreScript scoreObj;
	AS_RagdollReplace ragdollReplace;

	void Start(){

		anim = myAnimator.GetComponent<Animator> ();
		lvlHandler = GameObject.Find ("LevelHandler");
		scoreObj = lvlHandler.GetComponent<ScoreScript> ();
		fpsMain = lvlHandler.GetComponent<LevelHandler> ().fpsMain;

		agent = transform.root.GetComponent<NavMeshAgent> ();
	}
	

	public void ApplyDamage(int damage, Vector3 velocity)
	{
	}
	public void ApplyDamage(int damage, Vector3 velocity,int deadIndex)
	{
		// Once hp is at or below zero, further hits are ignored, so Dead is scheduled only once
		// per death.
		if (hp <= 0)
			return;

		hp -= damage;
		
		if (hp > 0)//run Again
		{
			gameObject.GetComponent<NavMeshAgent>().Stop(true);
						
			Invoke("RunAgain",1.0f);
		}
		
		this.velocityDamage = velocity;
		
		if (hp <= 0)
		{
			this.xx = deadIndex;
			Invoke("Dead",0.2f);

		}
	}
	[SerializeField]
	int xx;
	
	public void ApplyDamageByBody(int damage, Vector3 velocity,int deadIndex)
	{
		if (hp <= 0)
			return;
		
		hp -= damage;
		
		if (hp > 0)//run Again
		{
			gameObject.GetComponent<NavMeshAgent>().Stop(true);
			
			Invoke("RunAgain",1.0f);
		}
		
		this.velocityDamage = velocity;
		
		if (hp <= 0)
		{
			DeadByBodyShot(deadIndex);
		}
	}
	void RunAgain()
	{
		gameObject.GetComponent<NavMeshAgent>().speed = 25.0f;
		gameObject.GetComponent<NavMeshAgent>().Resume();
			
		if (this.gameObject.name == "ElephantPrefeb(Clone)")
			GetComponent<Animation>().Play("amble");
		else if (this.gameObject.name == "ZebraPre(Clone)")
			GetComponent<Animation>().Play("trot");

		else
			GetComponent<Animation>().Play("run");

		}
	public void Dead()
	{
		
		
		
				
		this.transform.root.gameObject.tag = "Untagged";
		
		
		
		scoreObj.totalTerroristDestroyed ++;//score
		
		// This cancels any RunAgain still pending from an earlier hit, so it cannot restart the
		// agent after death.
		CancelInvoke("RunAgain");
		agent.speed = 0.0f;
		agent.Stop(true);
		
		// The integer range gives 1 to 3, so "Death" fires on a roll of 2 (about one time in
		// three) and "Death2" otherwise.
		int i = Random.Range(1,4);
		
		if(i==2)
		{
			anim.SetTrigger("Death");
			print ("1");
		
		}
		else
		{
			anim.SetTrigger("Death2");
			print ("2");
		}
		Destroy(this.transform.root.gameObject,5.0f);
		
	}
	public void DeadByBodyShot(int index)
	{
	}
	void TimeStabler()
	{
		Time.timeScale = 1.0f;
	}
	void DeathSound()
	{
	}
}
