// The start: does the Unity host's part for one level. It builds the level as its scene would hold it, runs
// the frame loop at 60 frames a second, gives the player's and the device's input, and prints the result.
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System.Linq;

static class Program
{
	static GameObject Make(string name, Vector3 position = default, GameObject parent = null)
	{
		var obj = new GameObject(name);
		obj.transform.parent = parent?.transform;
		obj.transform.position = position;
		return obj;
	}

	static void Main()
	{
		Random.InitState(3);
		Screen.width = 320;
		Screen.height = 180;

		// The prefabs that the scripts instantiate; empty objects stand in for art.
		GameObject bomb = Engine.Prefab("Bomb");
		GameObject bullet = Engine.Prefab("Bullet");
		bullet.AddComponent<AS_Bullet>().Damage = 25;
		GameObject missile = Engine.Prefab("Missile");
		missile.AddComponent<MoveForwarr>().moveSpeed = 60f;
		GameObject soldier = Engine.Prefab("Soldier");
		soldier.tag = "Enemy";
		GameObject model = Make("Model", default, soldier);
		model.AddComponent<Animator>();
		SuiCiderAI ai = soldier.AddComponent<SuiCiderAI>();
		ai.myAnimator = model;
		ai.firePoint = Make("FirePoint", default, soldier);
		ai.firePoint.SetActive(false);
		soldier.AddComponent<Status_Enemy>().myAnimator = model;
		soldier.AddComponent<Hit_bodyEnemy>();
		soldier.AddComponent<NavMeshAgent>();
		soldier.AddComponent<Animation>();
		soldier.AddComponent<BoxCollider>().size = new Vector3(1f, 2f, 1f);
		GameObject enemyMissile = Engine.Prefab("EnemyMissile");
		enemyMissile.AddComponent<Rigidbody>();
		Bomberr bomber = enemyMissile.AddComponent<Bomberr>();
		bomber.bomb = bomb;
		bomber.MoveSpeed = 40f;

		// The level.
		GameObject player = Make("Helicopter", new Vector3(0f, 10f, -30f));
		player.AddComponent<GunHanddle>().Bullet = bullet;
		PlayerHealth health = player.AddComponent<PlayerHealth>();
		player.AddComponent<TiltScriptt>();
		player.AddComponent<Rigidbody>();
		Make("bbbb", new Vector3(0f, 9f, -28f), player);
		GameObject gun = Make("MiniGun", new Vector3(0f, 9f, -29f), player);
		MiniGunInteraction minigun = gun.AddComponent<MiniGunInteraction>();
		minigun.Barrels = gun.transform;
		minigun.FxShells = gun.AddComponent<ParticleSystem>();
		minigun.FxMuzzle = gun.AddComponent<ParticleSystem>();

		GameObject camera = Make("Main Camera", new Vector3(0f, 12f, -40f));
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		CameraShakee shake = camera.AddComponent<CameraShakee>();
		shake.bomb = bomb;
		shake.enabled = false;
		camera.AddComponent<Hires>();

		GameObject levelHandler = Make("LevelHandler");
		LevelHandler handler = levelHandler.AddComponent<LevelHandler>();
		handler.myPlayer = player;
		handler.myGun1 = gun;
		handler.fpsMain = player;
		handler.gunView = camera;
		handler.btnRocketLauncher = Make("btnRocketLauncher");
		ScoreScript score = levelHandler.AddComponent<ScoreScript>();
		levelHandler.AddComponent<SoundPlayerScript>();
		GameObject fireButton = Make("FireButton");
		fireButton.AddComponent<MachineGunFire>();
		GameObject btnFire = Make("btnFire");
		btnFire.AddComponent<HelicopterBulletScript>().missile = missile;
		MissileButton missiles = Make("FireButtonObject").AddComponent<MissileButton>();
		Make("Ads").AddComponent<UnityAdsHandler>();

		Make("shipDestination", new Vector3(20f, 0f, 60f));
		for (int i = 0; i < 3; i++)
			Make("AttackPos", new Vector3(-10f + 10f * i, 0f, 30f)).tag = "AttackPos";
		GameObject craft = Make("LCVP", new Vector3(-45f, 0f, 50f));
		EnemyTakerShip ship = craft.AddComponent<EnemyTakerShip>();
		ship.myEnemy = soldier;
		ship.indicator = Make("Indicator", default, craft);
		ship.indicator.SetActive(false);
		LCVP_HitBody hull = craft.AddComponent<LCVP_HitBody>();
		hull.healthValue = 100;
		hull.destructiveModel = Engine.Prefab("LCVP_Destroyed");
		BoxCollider hullCollider = craft.AddComponent<BoxCollider>();
		hullCollider.size = new Vector3(8f, 4f, 4f);
		hullCollider.enabled = false;

		GameObject resultScreen = Make("ResultScreen");
		LevelCheckerr checker = resultScreen.AddComponent<LevelCheckerr>();
		checker.allMedals = new[] { Make("Bronze", default, resultScreen), Make("Silver", default, resultScreen) };
		foreach (GameObject medal in checker.allMedals)
			medal.SetActive(false);
		checker.allMissionsStatment = new[] { "Hold the beach and sink the landing craft.", "Clear the harbour." };
		GameObject missionText = Make("MissionText", default, resultScreen);
		checker.achievedText = missionText.AddComponent<Text>();
		missionText.AddComponent<myTypewriter>().delay = 0.05f;
		resultScreen.SetActive(false);
		GameObject fade = Make("Fade");
		Image black = fade.AddComponent<Image>();
		black.color = new Color(0f, 0f, 0f, 0f);
		fade.AddComponent<FadeInScript>().blackImage = black;
		fade.SetActive(false);

		foreach (string name in new[] { "ammo", "health", "ammo+health" })
		{
			GameObject pickup = Engine.Prefab(name);
			pickup.AddComponent<Reward_HitBody>();
			pickup.AddComponent<BoxCollider>();
			Object.Instantiate(pickup, new Vector3(name.Length * 3f - 20f, 8f, 10f), Quaternion.identity);
		}

		// The frames, with the player's and the device's input.
		const float dt = 1f / 60f;
		GameObject incoming = null;
		bool pressed = false, hitCamera = false;
		Input.acceleration = new Vector3(0.05f, 0f, 0f);
		for (int frame = 1; frame <= 160 * 60; frame++)
		{
			float time = frame * dt;
			bool shaking = shake.enabled;
			if (frame == 60)
				Input.acceleration = default;
			// The fire button is held in the last two seconds of every ten, at a pickup, a soldier or the craft.
			GameObject target = GameObject.Find("ammo(Clone)") ?? GameObject.Find("health(Clone)") ?? GameObject.Find("ammo+health(Clone)")
				?? GameObject.FindGameObjectsWithTag("Enemy").FirstOrDefault() ?? (hullCollider && hullCollider.enabled ? craft : null);
			bool fire = target != null && time % 10f > 8f;
			if (fire)
				player.transform.LookAt(target.transform.position);
			if (fire != pressed)
				fireButton.SendMessage("OnPress", pressed = fire);
			if (frame == 30 * 60)
				incoming = Object.Instantiate(enemyMissile, camera.transform.position + new Vector3(5f, 20f, 150f), Quaternion.identity);
			if (incoming && !hitCamera && Vector3.Distance(incoming.transform.position, camera.transform.position) < 3f)
			{
				hitCamera = true;
				var contacts = new[] { new ContactPoint { point = camera.transform.position } };
				incoming.SendMessage("OnCollisionEnter", new Collision { gameObject = camera, contacts = contacts });
			}
			if (frame == 40 * 60)
				Input.PressKey("k");
			if (frame == 45 * 60)
				btnFire.SendMessage("OnClick");
			Engine.Frame(dt);
			if (shake.enabled != shaking)
				System.Console.WriteLine("Camera shake " + (shaking ? "ends" : "starts") + " at " + time.ToString("F2") + " s, camera at " + camera.transform.position);
			if (frame == 46 * 60)
				System.Console.WriteLine("Missile 1 s after launch: " + Vector3.Distance(GameObject.Find("Missile(Clone)").transform.position, GameObject.Find("bbbb").transform.position).ToString("F1") + " units from bbbb");
		}

		resultScreen.SetActive(true);
		fade.SetActive(true);
		for (int frame = 0; frame < 3 * 60; frame++)
			Engine.Frame(dt);

		System.Console.WriteLine("Score: " + score.totalTerroristDestroyed + " soldiers destroyed");
		System.Console.WriteLine("Soldiers landed: " + (score.totalTerroristDestroyed + GameObject.FindGameObjectsWithTag("Enemy").Length) + ", indicator shown: " + ship.indicator.activeSelf);
		System.Console.WriteLine("Landing craft sunk: " + (GameObject.Find("LCVP_Destroyed(Clone)") != null));
		System.Console.WriteLine("Player health: " + health.healthValue + ", missiles in hand: " + missiles.totalMissileLauncher + ", ads shown: " + Advertisement.shown);
		System.Console.WriteLine("Result screen: medal " + checker.allMedals[0].name + " shown: " + checker.allMedals[0].activeSelf + ", \"" + checker.achievedText.text + "\"; fade alpha: " + black.color.a);
	}
}
