/*
 * Drives the game's scripts inside the level LevelTest builds. Each test adds components or prefab
 * copies, advances whole frames of Dt through Run, and then asserts on positions, health, tags,
 * activity and saved files. Shoot aims the player and fires through GunHanddle, so a hit does the
 * bullet prefab's Damage, 30 unless a test changes it. Input, GUI clicks and PlayerPrefs are set
 * through the stubs before frames run. Static state such as Input, PlayerPrefs and Advertisement
 * is shared, so tests run one at a time.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class JobTests : LevelTest
{
	/// <summary>
	/// Run(0.25f) is 15 frames. A tilt of 0.1 in x and -0.1 in z must carry the helicopter more
	/// than 4 units along both +x and +z, so the tilt's z drives +z with its sign flipped.
	/// </summary>
	[Fact]
	public void TiltSlidesTheHelicopterAndTheAxesTurnIt()
	{
		player.AddComponent<Rigidbody>();
		player.AddComponent<TiltScriptt>();
		Input.acceleration = new Vector3(0.1f, 0f, -0.1f);
		Run(0.25f);
		Assert.True(player.transform.position.x > 4f && player.transform.position.z > 4f);

		// With the tilt zeroed only the Jump axis acts. After 15 more frames forward must have
		// turned to an x between 0.5 and 0.9, and the velocity must be 100 times forward in x and
		// z, to 4 places.
		Input.acceleration = new Vector3();
		Input.SetAxis("Jump", 1f);
		Run(0.25f);
		Vector3 forward = player.transform.forward;
		Assert.InRange(forward.x, 0.5f, 0.9f);
		Vector3 velocity = player.GetComponent<Rigidbody>().velocity;
		Assert.Equal(forward.x * 100f, velocity.x, 4);
		Assert.Equal(forward.z * 100f, velocity.z, 4);
	}

	[Fact]
	public void HoldingFireShootsEachFrameAndSpinsTheMinigunUp()
	{
		// With Damage 1 each hit costs one hp. 90 frames of holding fire (1.5 s) must give 89
		// hits, one fewer than the frames, taking the soldier from 100 to 11.
		player.GetComponent<GunHanddle>().Bullet.GetComponent<AS_Bullet>().Damage = 1;
		Status_Enemy soldier = Soldier("Soldier", new Vector3(0f, 0f, 10f)).GetComponent<Status_Enemy>();
		GameObject fireButton = Make("FireButton");
		fireButton.AddComponent<MachineGunFire>();
		MiniGunInteraction minigun = gun.GetComponent<MiniGunInteraction>();
		// One frame lets the new components run before the press.
		Run(Dt);

		fireButton.SendMessage("OnPress", true);
		Run(1.5f);
		Assert.Equal(100 - 89, soldier.hp);
		Assert.False(minigun.FxShells.isPlaying || minigun.FxMuzzle.isPlaying);
		// The shell and muzzle effects stay off for the first 1.5 s of firing and are on by 2.1 s,
		// which is the minigun's spin-up.
		Run(0.6f);
		Assert.True(minigun.FxShells.isPlaying && minigun.FxMuzzle.isPlaying);

		// Within 2 frames of release the effects stop, yet the next frame must still change the
		// gun's rotation, so the barrels keep turning after firing ends.
		fireButton.SendMessage("OnPress", false);
		Run(2 * Dt);
		Assert.False(minigun.FxShells.isPlaying || minigun.FxMuzzle.isPlaying);
		// This is the quaternion's z component, not an angle; it is compared only for change.
		float spin = gun.transform.rotation.z;
		Run(Dt);
		Assert.NotEqual(spin, gun.transform.rotation.z);
	}

	[Theory]
	[InlineData("Soldier", "run")]
	[InlineData("ElephantPrefeb", "amble")]
	[InlineData("ZebraPre", "trot")]
	public void AHitThatLeavesHpPausesTheSoldierThenItRunsAt25(string prefabName, string clip)
	{
		// Each prefab is paired with the clip its Animation must play once it runs again. One hit
		// of 30 leaves 70 hp, which is not lethal.
		GameObject soldier = Soldier(prefabName, new Vector3(0f, 0f, 10f));
		NavMeshAgent agent = soldier.GetComponent<NavMeshAgent>();
		Run(Dt);
		Shoot(soldier);
		agent.destination = new Vector3(100f, 0f, 10f);
		// The destination is set after the hit. For 0.9 s (54 frames) the soldier must stay at x
		// 0, and by 1.1 s the agent must be running at speed 25 and moving toward x 100.
		Run(0.9f);
		Assert.Equal(0f, soldier.transform.position.x);
		Run(0.2f);
		Assert.Equal(25f, agent.speed);
		Assert.True(soldier.GetComponent<Animation>().IsPlaying(clip));
		Assert.True(soldier.transform.position.x > 0f);
	}

	[Fact]
	public void BulletsDamageTheSoldierAndTheLethalHitScoresOnce()
	{
		// The first hit takes 100 to 70. Three more take it to 40, 10 and then below zero, so the
		// fourth hit is the lethal one.
		GameObject soldier = Soldier("Soldier", new Vector3(0f, 0f, 10f));
		Animator animator = GameObject.Find("Model").GetComponent<Animator>();
		Run(Dt);
		Shoot(soldier);
		Assert.Equal(70, soldier.GetComponent<Status_Enemy>().hp);
		for (int i = 0; i < 3; i++)
			Shoot(soldier);
		// The tag is still Enemy in the frame of the lethal hit and becomes Untagged within the
		// next 15 frames, together with a death flag and an agent speed of 0.
		Assert.Equal("Enemy", soldier.tag);
		Run(0.25f);
		Assert.Equal("Untagged", soldier.tag);
		Assert.True(animator.GetBool("Death") || animator.GetBool("Death2"));
		Assert.Equal(0f, soldier.GetComponent<NavMeshAgent>().speed);
		// A shot at the dead soldier must not add to the score, which stays at one kill.
		Shoot(soldier);
		Run(0.3f);
		Assert.Equal(1, score.totalTerroristDestroyed);
		// Counting from the lethal hit, the body is still there after 298 frames (about 5 s) and
		// gone 24 frames later (about 5.4 s), with the agent held at speed 0 throughout.
		Run(4.4f);
		Assert.Equal(0f, soldier.GetComponent<NavMeshAgent>().speed);
		Assert.True(soldier);
		Run(0.4f);
		Assert.False(soldier);
	}

	[Fact]
	public void TheLandingCraftSinksOnTheThirdHit()
	{
		// Two hits must take 80 of the hull's 100 health. The third removes the craft at once and
		// leaves an instantiated Wreck, named with the "(Clone)" suffix.
		GameObject craft = Make("LCVP", new Vector3(0f, 0f, 20f));
		LCVP_HitBody hull = craft.AddComponent<LCVP_HitBody>();
		hull.healthValue = 100;
		hull.destructiveModel = Engine.Prefab("Wreck");
		craft.AddComponent<BoxCollider>().size = new Vector3(4f, 2f, 4f);
		Run(Dt);
		Shoot(craft);
		Shoot(craft);
		Assert.Equal(20, hull.healthValue);
		Assert.True(craft);
		Shoot(craft);
		Assert.False(craft);
		Assert.NotNull(GameObject.Find("Wreck(Clone)"));
	}

	[Theory]
	[InlineData("ammo", 10, 0.5f)]
	[InlineData("ammo+health", 5, 1f)]
	[InlineData("health", 0, 1f)]
	[InlineData("crate", 0, 0.5f)]
	public void AShotPickupGivesWhatItHoldsAndIsGone(string prefabName, int missilesGiven, float healthAfter)
	{
		// Health starts at 0.5 so a health pickup shows as 1. The ammo prefab gives 10 missiles,
		// ammo+health gives 5 and full health, health gives only health, and a crate gives
		// nothing. Every pickup is gone after the hit.
		health.healthValue = 0.5f;
		GameObject prefab = Engine.Prefab(prefabName);
		prefab.AddComponent<Reward_HitBody>();
		prefab.AddComponent<BoxCollider>();
		GameObject pickup = Object.Instantiate(prefab, new Vector3(3f, 0f, 10f), Quaternion.identity);
		Run(Dt);
		Shoot(pickup);
		Assert.Equal(missilesGiven, missiles.totalMissileLauncher);
		Assert.Equal(healthAfter, health.healthValue);
		Assert.False(pickup);
	}

	[Fact]
	public void OnlyBtnFirePutsAMissileAtTheLaunchPoint()
	{
		// Named bbbb and turned to face +x from (1, 2, 3). The fired missile must appear at this
		// point and travel along its forward.
		GameObject launchPoint = Make("bbbb", new Vector3(1f, 2f, 3f));
		launchPoint.transform.LookAt(new Vector3(2f, 2f, 3f));
		GameObject missile = Engine.Prefab("Missile");
		missile.tag = "Missile";
		missile.AddComponent<MoveForwarr>().moveSpeed = 10f;
		GameObject btnFire = Make("btnFire");
		btnFire.AddComponent<HelicopterBulletScript>().missile = missile;
		GameObject otherButton = Make("btnOther");
		otherButton.AddComponent<HelicopterBulletScript>().missile = missile;
		Run(Dt);

		// Only the button named btnFire launches. The same script on any other button must leave
		// no copy tagged Missile.
		otherButton.SendMessage("OnClick");
		Assert.Empty(GameObject.FindGameObjectsWithTag("Missile"));
		btnFire.SendMessage("OnClick");
		GameObject fired = GameObject.FindGameObjectsWithTag("Missile").Single();
		Assert.Equal(1f, fired.transform.position.x);
		// At speed 10 for one second the missile goes from x 1 to x 11, and its z stays 3.
		Run(1f);
		Assert.Equal(11f, fired.transform.position.x, 3);
		Assert.Equal(3f, fired.transform.position.z, 3);
	}

	[Fact]
	public void AnEnemyMissileFliesAtTheCameraAndHurtsAllButTheHelicopter()
	{
		// The missile starts at z 50. After one second it must face -z toward the camera at z -10
		// and move at 10 units a second that way.
		GameObject prefab = Engine.Prefab("EnemyMissile");
		prefab.AddComponent<Rigidbody>();
		Bomberr bomber = prefab.AddComponent<Bomberr>();
		bomber.bomb = Engine.Prefab("Explosion");
		bomber.bomb.tag = "Explosion";
		bomber.MoveSpeed = 10f;
		GameObject enemyMissile = Object.Instantiate(prefab, new Vector3(0f, 0f, 50f), Quaternion.identity);
		Run(1f);
		Assert.Equal(-1f, enemyMissile.transform.forward.z, 4);
		Assert.Equal(-10f, enemyMissile.GetComponent<Rigidbody>().velocity.z, 1);

		// A hit on a child of an object tagged helicopter must do nothing: health stays at 1 and
		// no explosion appears.
		GameObject helicopter = Make("Gunship");
		helicopter.tag = "helicopter";
		var contact = new[] { new ContactPoint { point = new Vector3(0f, 0f, -9f) } };
		enemyMissile.SendMessage("OnCollisionEnter", new Collision { gameObject = Make("Rotor", default, helicopter), contacts = contact });
		Assert.Equal(1f, health.healthValue);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Explosion"));

		// A hit on the camera takes 0.05 health, puts the explosion at the contact point's z of -9
		// and turns on the camera shake.
		enemyMissile.SendMessage("OnCollisionEnter", new Collision { gameObject = camera, contacts = contact });
		Assert.Equal(0.95f, health.healthValue, 5);
		Assert.Equal(-9f, GameObject.FindGameObjectsWithTag("Explosion").Single().transform.position.z);
		Assert.True(camera.GetComponent<CameraShakee>().enabled);
		// The missile outlives the hit by 0.9 s and is gone by 1.1 s.
		Run(0.9f);
		Assert.True(enemyMissile);
		Run(0.2f);
		Assert.False(enemyMissile);
	}

	[Fact]
	public void TheCameraShakesOneTimeInFourAndExplodesOneTimeInTwoForASecond()
	{
		// Over 100 seeds, each run of 1.1 s must end with the shake switched off. About one run in
		// four must move the camera (15 to 35 runs), and about one in two must drop a bomb (38 to
		// 62).
		CameraShakee shake = camera.GetComponent<CameraShakee>();
		Vector3 start = camera.transform.position;
		int shaken = 0, exploded = 0;
		for (int seed = 0; seed < 100; seed++)
		{
			Random.InitState(seed);
			camera.transform.position = start;
			// Bombs from earlier seeds remain, so each run counts against the number present
			// before it.
			int bombs = GameObject.FindGameObjectsWithTag("Bomb").Length;
			shake.enabled = true;
			Run(1.1f);
			Assert.False(shake.enabled);
			bool moved = Vector3.Distance(camera.transform.position, start) > 0f;
			bool bombed = GameObject.FindGameObjectsWithTag("Bomb").Length == bombs + 1;
			// A camera move is only allowed in a run that also dropped a bomb.
			Assert.True(bombed || !moved);
			shaken += moved ? 1 : 0;
			exploded += bombed ? 1 : 0;
		}
		Assert.InRange(shaken, 15, 35);
		Assert.InRange(exploded, 38, 62);
	}

	[Fact]
	public void TheLandingCraftLandsAtMost8AliveAnd15InAll()
	{
		// The craft starts at x -30 with its hull collider and indicator off.
		Make("shipDestination");
		GameObject craft = Make("LCVP", new Vector3(-30f, 0f, 0f));
		EnemyTakerShip ship = craft.AddComponent<EnemyTakerShip>();
		ship.myEnemy = Engine.Prefab("Soldier");
		ship.myEnemy.tag = "Enemy";
		ship.indicator = Make("Indicator", default, craft);
		ship.indicator.SetActive(false);
		BoxCollider hull = craft.AddComponent<BoxCollider>();
		hull.enabled = false;
		// One second moves it to x -26, or 4 units a second.
		Run(1f);
		Assert.Equal(-26f, craft.transform.position.x, 2);

		// By 100 s it has stopped between x -17 and -16.9, landed 8 soldiers and kept the
		// indicator and hull off.
		Run(99f);
		Assert.InRange(craft.transform.position.x, -17f, -16.9f);
		Assert.Equal(8, GameObject.FindGameObjectsWithTag("Enemy").Length);
		Assert.False(ship.indicator.activeSelf || hull.enabled);

		// Once the 8 are removed, 100 s more must land only 7, for 15 in all, and then switch on
		// the indicator and the hull.
		foreach (GameObject soldier in GameObject.FindGameObjectsWithTag("Enemy"))
			Object.Destroy(soldier);
		Run(100f);
		Assert.Equal(7, GameObject.FindGameObjectsWithTag("Enemy").Length);
		Assert.True(ship.indicator.activeSelf && hull.enabled);
	}

	[Fact]
	public void ASoldierRunsToItsPositionAndAimsAtTheGunView()
	{
		// The soldier starts at z 40 with the AttackPos at z 20.
		GameObject position = Make("AttackPos", new Vector3(0f, 0f, 20f));
		position.tag = "AttackPos";
		GameObject soldier = Soldier("Soldier", new Vector3(0f, 0f, 40f), true);
		NavMeshAgent agent = soldier.GetComponent<NavMeshAgent>();
		Run(Dt);
		// It starts at a speed between 6 and 8. Within 4 s it must stop between z 20 and 21, set
		// isReached, activate its FirePoint and face -z toward the camera, the handler's gunView.
		Assert.InRange(agent.speed, 6f, 8f);
		Run(4f);
		Assert.InRange(soldier.transform.position.z, 20f, 21f);
		Assert.Equal(0f, agent.speed);
		Assert.True(GameObject.Find("Model").GetComponent<Animator>().GetBool("isReached"));
		Assert.True(GameObject.Find("FirePoint").activeSelf);
		Assert.Equal(-1f, soldier.transform.forward.z, 4);
	}

	[Fact]
	public void ASoldierDoesNotStopBeforeItIsWithin5Units()
	{
		// The agent is sent to z 26, 6 units from the AttackPos, so the soldier must not report
		// isReached.
		Make("AttackPos", new Vector3(0f, 0f, 20f)).tag = "AttackPos";
		GameObject soldier = Soldier("Soldier", new Vector3(0f, 0f, 40f), true);
		Run(Dt);
		soldier.GetComponent<NavMeshAgent>().destination = new Vector3(0f, 0f, 26f);
		Run(4f);
		Assert.False(GameObject.Find("Model").GetComponent<Animator>().GetBool("isReached"));
	}

	[Fact]
	public void TheFadeTurnsTheImageBlackInASecond()
	{
		// The object is off for one frame and then switched on, so the fade is timed from its
		// activation. Alpha goes from 0 to 0.5 at 0.55 s and to 1 at 1.1 s.
		GameObject fade = Make("Fade");
		Image image = fade.AddComponent<Image>();
		image.color = new Color(0f, 0f, 0f, 0f);
		fade.AddComponent<FadeInScript>().blackImage = image;
		fade.SetActive(false);
		Run(Dt);
		fade.SetActive(true);
		Run(0.55f);
		Assert.Equal(0.5f, image.color.a, 4);
		Run(0.55f);
		Assert.Equal(1f, image.color.a);
	}

	[Fact]
	public void TheResultScreenShowsTheSavedLevelsMedalAndTypesItsStatement()
	{
		// A saved value of 1 must select index 1 in both arrays: the Silver medal and the second
		// statement.
		PlayerPrefs.SetInt("NoOfLevelsCleared", 1);
		GameObject screen = Make("ResultScreen");
		LevelCheckerr checker = screen.AddComponent<LevelCheckerr>();
		checker.allMedals = new[] { Make("Bronze", default, screen), Make("Silver", default, screen) };
		checker.allMedals[0].SetActive(false);
		checker.allMedals[1].SetActive(false);
		checker.allMissionsStatment = new[] { "Clear the beach.", "Sink the  craft" };
		GameObject text = Make("Statement", default, screen);
		checker.achievedText = text.AddComponent<Text>();
		text.AddComponent<myTypewriter>().delay = 0.1f;
		screen.SetActive(false);
		Run(Dt);

		screen.SetActive(true);
		// At a delay of 0.1 the typewriter has shown 4 characters, "Sink", after 0.45 s. By 1.65 s
		// all 15 characters are shown, with the double space kept.
		Run(0.45f);
		Assert.True(checker.allMedals[1].activeSelf);
		Assert.False(checker.allMedals[0].activeSelf);
		Assert.Equal("Sink", checker.achievedText.text);
		Run(1.2f);
		Assert.Equal("Sink the  craft", checker.achievedText.text);
	}

	[Fact]
	public void AHiResScreenshotIsSavedByTheKeyOrTheButton()
	{
		// An 8 by 6 screen must give a 32 by 24 shot, four times each side, saved under a fresh
		// temporary data folder.
		Screen.width = 8;
		Screen.height = 6;
		Application.dataPath = Directory.CreateTempSubdirectory().FullName;
		camera.AddComponent<Hires>();
		Run(Dt);

		Input.PressKey("k");
		Run(Dt);
		string file = Directory.GetFiles(Application.dataPath).Single();
		Assert.StartsWith(Application.dataPath + "/screen_32x24_", file);
		byte[] png = File.ReadAllBytes(file);
		// These are the first four bytes of the PNG signature. Bytes 16 to 23 are the IHDR width
		// and height, which come after the 8-byte signature and the chunk's length and type,
		// written big-endian.
		Assert.Equal(new byte[] { 137, 80, 78, 71 }, png.Take(4));
		Assert.Equal(new byte[] { 0, 0, 0, 32, 0, 0, 0, 24 }, png.Skip(16).Take(8));
		File.Delete(file);

		// The first file was deleted, so the button's click must leave exactly one new file within
		// 2 frames.
		GUI.Click("Take screenshot");
		Run(2 * Dt);
		Assert.Single(Directory.GetFiles(Application.dataPath));
	}

	[Fact]
	public void MoversMoveAlongTheirForwardAndTurnBack()
	{
		// After 2 s the missile at speed 5 is at z 10, the enemy mover with its default speed is
		// at z 20 and the buoy is at y 0.2. At 5 s the buoy is near y 0.1. The boat at speed 1 is
		// at z 9 at 11 s and at z -1 at 23 s, so it has turned back.
		Make("Missile").AddComponent<MoveForwarr>().moveSpeed = 5f;
		Make("Enemy").AddComponent<MoveingEne>();
		Make("Boat").AddComponent<MoveRandomlyy>().moveSpeed = 1f;
		Make("Buoy").AddComponent<PingPongSc>();
		Run(2f);
		Assert.Equal(10f, GameObject.Find("Missile").transform.position.z, 2);
		Assert.Equal(20f, GameObject.Find("Enemy").transform.position.z, 2);
		Assert.Equal(0.2f, GameObject.Find("Buoy").transform.position.y, 2);
		Run(3f);
		Assert.InRange(GameObject.Find("Buoy").transform.position.y, 0.095f, 0.105f);
		Run(6f);
		Assert.Equal(9f, GameObject.Find("Boat").transform.position.z, 1);
		Run(12f);
		Assert.Equal(-1f, GameObject.Find("Boat").transform.position.z, 1);
	}

	[Fact]
	public void TheAdServiceIsInitializedInTestModeAndOneAdIsShown()
	{
		// The shown count is static and kept across tests, so the test checks for one more than
		// the count it read at the start.
		int shown = Advertisement.shown;
		Make("Ads").AddComponent<UnityAdsHandler>();
		Run(1f);
		Assert.True(Advertisement.isInitialized && Advertisement.testMode);
		Assert.Equal(shown + 1, Advertisement.shown);
	}
}
