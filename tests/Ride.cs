/*
 * Assembles the player-bike scene for a named level from plain objects. The bike carries its
 * animation, audio, rigidbody, swipe and tilt input and two renderers, alongside a health bar,
 * cameras, a shaker and kick and punch triggers. The constructor links every part to the same bike
 * and health bar. Activate turns the inactive parts on and runs one frame, and Start also skips
 * the objective screen.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The moto game's ride as a level scene joins it: the player bike (BikeController, Swipe, Tilt)
/// with its health bar, cameras, kick and punch triggers. Activate() wakes it.
/// </summary>
public class Ride : Scene
{
	public readonly BikeController bike;
	public readonly HealthBar health;
	public readonly Camera1 cam;
	public readonly CamPos campos;
	public readonly CamShaker shaker;
	public readonly CarHit kick;
	public readonly Punch punch;
	public readonly Swipe swipe;
	public readonly Tilt tilt;
	public readonly Renderer bikeBody;

	public Ride(string level) : base(level)
	{
		// These flags are static, so every Ride resets them. Tilt is the default unless a test
		// sets SwipeCon between construction and Start.
		BikeController.booster = false;
		BikeController.invisibleRush = false;
		camOnBikesMAInMAnu.SoundOn = false;
		BikeController.SwipeCon = false;
		BikeController.TiltCon = true;
		bike = Off<BikeController>("Bike");
		GameObject go = bike.gameObject;
		go.tag = "Player";
		bike.anim = go.AddComponent<Animation>();
		bike.audioSource = go.AddComponent<AudioSource>();
		bike.rb = go.AddComponent<Rigidbody>();
		swipe = bike.swipe = go.AddComponent<Swipe>();
		tilt = go.AddComponent<Tilt>();
		Obj("biker-v3", true, go).AddComponent<Renderer>();
		bikeBody = Obj("bike_crb", true, go).AddComponent<Renderer>();
		// Tests read skin and cutoff changes from this renderer.
		bikeBody.tag = "BikeBody";
		health = bike.healthBar = Off<HealthBar>("Health");
		health.image = health.gameObject.AddComponent<Image>();
		cam = bike.cam = health.cam = Off<Camera1>("Camera");
		cam.gameObject.AddComponent<AudioSource>();
		cam.gameObject.AddComponent<AudioListener>();
		cam.gameObject.AddComponent<Animation>();
		campos = bike.campos = Off<CamPos>("Main Camera");
		campos.gameObject.AddComponent<AudioSource>();
		campos.target = go.transform;
		shaker = bike.camShaker = Off<CamShaker>("Shaker");
		kick = bike.Carhit = Off<CarHit>("Kick", go);
		punch = bike.Punch = Off<Punch>("Fist", go);
		foreach (Component c in new Component[] { kick, punch })
		{
			c.gameObject.AddComponent<BoxCollider>();
			c.gameObject.AddComponent<AudioSource>();
			// Kick and punch are active from the start. Whether they hit then depends on their
			// colliders' enabled flag.
			c.gameObject.SetActive(true);
		}
		health.bike = cam.bike = shaker.bike = kick.bike = punch.bike = swipe.bike = tilt.bike = bike;
		swipe.healthBar = tilt.healthBar = health;
		swipe.anim = tilt.anim = bike.anim;
		Wire(bike);
		Wire(health);
		Wire(cam);
		Wire(campos);
		// This tagged Image has no field on Ride; it is reachable only through its tag.
		GameObject countdown = Obj("DiamondTime");
		countdown.tag = "DiamondTimeScale";
		countdown.AddComponent<Image>();
	}

	/// <summary>Wakes the scene and runs its first frame; the objective screen is still up.</summary>
	public void Activate()
	{
		foreach (Component c in new Component[] { health, cam, campos, shaker, bike })
			c.gameObject.SetActive(true);
		EngineHost.Frame();
	}

	/// <summary>Wakes the scene and dismisses the objective screen.</summary>
	public void Start()
	{
		Activate();
		bike.OnClickSkip();
		EngineHost.Frame();
	}

	public float X
	{
		get { return bike.transform.position.x; }
	}
}
