/*
 * Spins a pickup 4 degrees a frame and destroys it once it is more than 15 units behind the
 * player. While the player's magnet is active, it pulls the pickup at 20 units per second toward a
 * point over the bike.
 */
using UnityEngine;

public class Coins : MonoBehaviour {


	public Magnet magnet;
	private BikeController bike;


	public static int coinCounter;
	public GameObject coin;
	private Vector3 temp;
	public AudioSource audioSource;
	public AudioClip coinSound;


	private float dist;

	void Awake () {
	
		audioSource = GetComponent<AudioSource>();

	}

	void Update () {
	
		//distance defination

		if(transform.position.z - GameObject.FindWithTag("Player").transform.position.z < -15){
			Destroy(this.gameObject);
		}
		dist = transform.position.z - GameObject.FindGameObjectWithTag("Player").transform.position.z;


		//rotation of gold


		transform.Rotate(0, 0, 4);

		//magnet

		if(GameObject.FindWithTag("Player").GetComponent<BikeController>().magnetIsActive == true && dist < 10)
		{

			// dist < 10 also holds for coins behind the player, so those are pulled too.
			temp = new Vector3(GameObject.FindGameObjectWithTag("Player").transform.position.x, 3.4f, GameObject.FindGameObjectWithTag("Player").transform.position.z + 0.5f);
			transform.position = Vector3.MoveTowards(transform.position, temp, Time.deltaTime * 20);

			}
			

	}

	void Start () {



	}
}
