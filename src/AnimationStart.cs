using UnityEngine;

public class AnimationStart : MonoBehaviour 
{
	public Animator anim;

	// Use this for initialization
	void Start () 
	{
		// Sets the "animate" bool once, on the first frame, starting the intro.
		anim.SetBool ("animate",true);
	}

	// Update is called once per frame
	void Update () 
	{
	
	}
}
