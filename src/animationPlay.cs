using UnityEngine;

public class animationPlay : MonoBehaviour
{
    public Animation anim;
    bool check;
    // Use this for initialization
    void Start()
    {
        // 0.75 makes the intro run at three-quarter speed, so a 2-second clip lasts about 2.67
        // seconds.
        anim["VSAnim1"].speed = 0.75f;
        GetComponent<Animation>().Play("VSAnim1");
    }

    // Update is called once per frame
    void Update()
    {
        // Polled every frame; fires only after the intro clip stops, and the check flag limits the
        // switch to one call.
        if(!GetComponent<Animation>().IsPlaying("VSAnim1") && !check)
        {
            this.transform.FindChild("heavy").GetComponent<Animation>().Play("stop_run");
            check = true;
        }
    }
}
