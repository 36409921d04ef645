using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts in a new level holding what most jobs look up: the LevelHandler, the player with its gun
// and health, the main camera and the missile button.
public abstract class LevelTest
{
	protected const float Dt = 1f / 60f;
	protected readonly GameObject player, camera, gun;
	protected readonly PlayerHealth health;
	protected readonly ScoreScript score;
	protected readonly MissileButton missiles;

	protected LevelTest()
	{
		Engine.Clear();
		Random.InitState(1);
		Input.acceleration = new Vector3();
		foreach (string axis in new[] { "Fire1", "Fire2", "Jump" })
			Input.SetAxis(axis, 0f);

		GameObject bullet = Engine.Prefab("Bullet");
		bullet.AddComponent<AS_Bullet>().Damage = 30;
		player = Make("Helicopter");
		player.AddComponent<GunHanddle>().Bullet = bullet;
		health = player.AddComponent<PlayerHealth>();
		camera = Make("Main Camera", new Vector3(0f, 0f, -10f));
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		CameraShakee shake = camera.AddComponent<CameraShakee>();
		shake.bomb = Engine.Prefab("Bomb");
		shake.bomb.tag = "Bomb";
		shake.enabled = false;
		gun = Make("MiniGun");
		MiniGunInteraction minigun = gun.AddComponent<MiniGunInteraction>();
		minigun.Barrels = gun.transform;
		minigun.FxShells = gun.AddComponent<ParticleSystem>();
		minigun.FxMuzzle = gun.AddComponent<ParticleSystem>();

		GameObject levelHandler = Make("LevelHandler");
		LevelHandler handler = levelHandler.AddComponent<LevelHandler>();
		handler.myPlayer = player;
		handler.fpsMain = player;
		handler.myGun1 = gun;
		handler.gunView = camera;
		handler.btnRocketLauncher = Make("btnRocketLauncher");
		score = levelHandler.AddComponent<ScoreScript>();
		levelHandler.AddComponent<SoundPlayerScript>();
		missiles = Make("FireButtonObject").AddComponent<MissileButton>();
	}

	protected static GameObject Make(string name, Vector3 position = default, GameObject parent = null)
	{
		var obj = new GameObject(name);
		obj.transform.parent = parent?.transform;
		obj.transform.position = position;
		return obj;
	}

	protected static void Run(float seconds)
	{
		for (int frame = 0; frame < System.Math.Round(seconds / Dt); frame++)
			Engine.Frame(Dt);
	}

	// The player turns to the target and fires one bullet, which strikes in the next frame.
	protected void Shoot(GameObject target)
	{
		player.transform.LookAt(target.transform.position);
		player.GetComponent<GunHanddle>().Shoot();
		Run(Dt);
	}

	// A soldier as the landing craft lands it: a copy of its prefab, standing where it is put.
	protected static GameObject Soldier(string prefabName, Vector3 position, bool attacks = false)
	{
		GameObject prefab = Engine.Prefab(prefabName);
		prefab.tag = "Enemy";
		GameObject model = Make("Model", default, prefab);
		model.AddComponent<Animator>();
		if (attacks)
		{
			SuiCiderAI ai = prefab.AddComponent<SuiCiderAI>();
			ai.myAnimator = model;
			ai.firePoint = Make("FirePoint", default, prefab);
			ai.firePoint.SetActive(false);
		}
		prefab.AddComponent<Status_Enemy>().myAnimator = model;
		prefab.AddComponent<Hit_bodyEnemy>();
		prefab.AddComponent<NavMeshAgent>();
		prefab.AddComponent<Animation>();
		prefab.AddComponent<BoxCollider>().size = new Vector3(1f, 2f, 1f);
		GameObject soldier = Object.Instantiate(prefab, position, Quaternion.identity);
		soldier.GetComponent<NavMeshAgent>().destination = position;
		return soldier;
	}
}
