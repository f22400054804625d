/*
 * Moves a traffic car forward at a fixed physics rate. When a raycast finds something within 30
 * units ahead, it picks a neighbouring lane, slides sideways toward it and lights the matching
 * indicator. Lanes are told apart by rounding the car's x and comparing it with the rounded
 * entries of roadPositionX, and one-unit side raycasts decide whether a lane is free. Update makes
 * every decision, while FixedUpdate only applies forward motion from speed. Timed Invoke calls to
 * clearWayTrue, stopIndicators and isMoveableTrue end each manoeuvre, and clearWay stays false in
 * between so no second lane change starts mid-move.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives one traffic car forward and steers it between three lanes, signalling with its indicators
/// while the player is within playerShowDistance.
/// </summary>
public class CarAIScript : MonoBehaviour {

    /// <summary>
    /// Filled by the forward raycast and read for the Hurdle tag. The right-lane side probe also
    /// writes into it, so after that branch it holds the side hit instead.
    /// </summary>
    private RaycastHit hit;
    /// <summary>
    /// Turns on whenever the rounded x differs from the rounded target and is turned off only by
    /// clearWayTrue. While it is on, Update keeps sliding the car sideways.
    /// </summary>
    private bool isCheckable;

    /// <summary>
    /// Forward speed in units per second, read by FixedUpdate. The Hurdle stop branches set it to 0
    /// and nothing in this class sets it back, so a car boxed in at a Hurdle stays stopped.
    /// </summary>
    private int speed = 2;
    /// <summary>
    /// Lane x the car slides toward. Start overwrites this default with the spawn x.
    /// </summary>
    private float targetPosition = 1f;
    /// <summary>
    /// Lane centres from left to right. Both sides of every comparison are rounded: -3.3, -2.15 and
    /// -1 round to -3, -2 and -1, so a car at x = -2.4 counts as the middle lane.
    /// </summary>
    private float[] roadPositionX = {-3.3f, -2.15f, -1f};
    private int speedDivider = 2;
    /// <summary>
    /// Static, so every car shares it. Clearing it halts lane sliding and all lane decisions for
    /// all traffic at once, while forward motion in FixedUpdate goes on.
    /// </summary>
    public static bool isRotateable = true;
    /// <summary>
    /// False from the moment a lane change is chosen until clearWayTrue runs, which keeps both
    /// decision blocks in Update from starting another one.
    /// </summary>
    private bool clearWay = true;//CarAI has a way to move
    /// <summary>
    /// Indicators light only within this distance of the player object; farther away, lane changes
    /// still happen with no lights.
    /// </summary>
    private int playerShowDistance = 60;
    /// <summary>
    /// When false, Update stops the sideways slide; forward speed is not touched.
    /// </summary>
    private bool isMoveable = true;

    private int layermasked = 512;

    /// <summary>
    /// Optional; every use checks for a missing reference first.
    /// </summary>
    public GameObject leftIndigator;
    public GameObject rightIndigator;

	void Start () {
        // Taking the spawn x as the target makes the rounded comparison in Update equal, so the
        // car holds its lane until its first decision.
        targetPosition = transform.position.x;
	}

    /// <summary>
    /// Ends a lane change: decisions are allowed again and the sideways slide stops until the
    /// rounded x and target differ once more.
    /// </summary>
    void clearWayTrue() {
        clearWay = true;
        isCheckable = false;
    }

    /// <summary>
    /// Scheduled 4 s after a Hurdle-driven lane change and 2 s after a general one.
    /// </summary>
    void stopIndicators() {
        if (leftIndigator) {
            leftIndigator.SetActive(false);
        }
        if (rightIndigator) {
            rightIndigator.SetActive(false);
        }
    }

	void Update () {

        // Because of rounding, a car already within about half a unit of its target does not
        // restart the slide.
        if (Mathf.Round(targetPosition) != Mathf.Round(transform.position.x)) {
            isCheckable = true;
        }

        if (isCheckable && isRotateable) {

            if (targetPosition != transform.position.x && isMoveable) {
                // Lerp with t = Time.deltaTime covers that fraction of the remaining gap each
                // frame. At 60 fps that is about 1.7%, so a move from -2 to -1 closes roughly 63%
                // of the gap per second and only approaches the target.
                transform.position = new Vector3(Mathf.Lerp(transform.position.x, targetPosition, Time.deltaTime * 1f), transform.position.y, transform.position.z);
            }
            else if (targetPosition == transform.position.x && isMoveable) {
                // Exact arrival ends the manoeuvre early; otherwise the 4-second Invoke of
                // clearWayTrue ends it.
                clearWayTrue();
            }
        }

        // Forward in the car's own orientation, so the 30-unit probe follows the car's rotation.
        Vector3 fwd = transform.TransformDirection(Vector3.forward);
        
        // A lane decision needs something ahead within 30 units, no lane change in progress and
        // the shared isRotateable flag.
        if (Physics.Raycast (transform.position, fwd, out hit, 30f) && clearWay && isRotateable) {

            if (hit.collider.gameObject.tag == "Hurdle") {
                // Integer Random.Range excludes the max and returns 0 to 9, so even and odd each
                // come up half the time. Even checks the right side first and odd checks the left
                // side first.
                int randGeneratedCarAi = UnityEngine.Random.Range(0, 10);

                //CarAI on the Middle Road
                if (Mathf.Round(transform.position.x) == Mathf.Round(roadPositionX[1])) {
                    if (randGeneratedCarAi % 2 == 0) {
                        //this scope generated randam with even number
                        //----even scope starts
                        Vector3 right = transform.TransformDirection(Vector3.right);
                        // Side probes reach only one unit, so only something directly beside the
                        // car blocks that lane.
                        if (Physics.Raycast(transform.position, right, 1f)) {
                            Vector3 left = transform.TransformDirection(Vector3.left);
                            if (Physics.Raycast(transform.position, left, 1f)) {
                                // Both sides are blocked, so forward motion and sideways sliding
                                // both stop. clearWay stays true, so these checks repeat every
                                // frame that still sees something ahead.
                                speed = 0;
                                isMoveable = false;
                            }
                            else {
                                speedDivider = UnityEngine.Random.Range(2, 3);
                                // The right side is blocked and the left is free, so the car
                                // targets the left lane. Setting isMoveable to true also undoes
                                // any earlier pause.
                                targetPosition = roadPositionX[0];
                                clearWay = false;
                                isMoveable = true;

                                // Indicators only light when the player object exists and is
                                // closer than playerShowDistance; Find runs twice per check.
                                if (GameObject.Find("FemaleSkaterWithBoardCustom")) {
                                    if (Vector3.Distance(GameObject.Find("FemaleSkaterWithBoardCustom").transform.position, transform.position) < playerShowDistance) {
                                        if (leftIndigator) {
                                            leftIndigator.SetActive(true);
                                        }
                                    }
                                }

                                // Both delayed calls fire after 4 s whether or not the car has
                                // reached the new lane. If the rounded x still differs from the
                                // target, the next frame sets isCheckable again and the slide
                                // resumes.
                                Invoke("clearWayTrue", 4f);
                                Invoke("stopIndicators", 4f);
                            }
                        }
                        else {
                            speedDivider = UnityEngine.Random.Range(2, 3);
                            // The right side is free, so the car targets the right lane without
                            // probing the left side.
                            targetPosition = roadPositionX[2];
                            clearWay = false;

                            if (GameObject.Find("FemaleSkaterWithBoardCustom")) {
                                if (Vector3.Distance(GameObject.Find("FemaleSkaterWithBoardCustom").transform.position, transform.position) < playerShowDistance) {
                                    if (rightIndigator) {
                                        rightIndigator.SetActive(true);
                                    }
                                }
                            }

                            Invoke("clearWayTrue", 4f);
                            Invoke("stopIndicators", 4f);
                        }
                        //-------even scope ends
                    }
                    else {
                        //generated randam with Odd number
                        //---Odd scope starts
                        Vector3 left = transform.TransformDirection(Vector3.left);
                        if (Physics.Raycast(transform.position, left, 1f)) {
                            Vector3 right = transform.TransformDirection(Vector3.right);
                            if (Physics.Raycast(transform.position, right, 1f)) {
                                speed = 0;
                                isMoveable = false;
                            }
                            else {
                                speedDivider = UnityEngine.Random.Range(2, 3);
                                targetPosition = roadPositionX[2];
                                clearWay = false;

                                if (GameObject.Find("FemaleSkaterWithBoardCustom")) {
                                    if (Vector3.Distance(GameObject.Find("FemaleSkaterWithBoardCustom").transform.position, transform.position) < playerShowDistance) {
                                        if (rightIndigator) {
                                            rightIndigator.SetActive(true);
                                        }
                                    }
                                }

                                Invoke("clearWayTrue", 4f);
                                Invoke("stopIndicators", 4f);
                            }
                        }
                        else {
                            speedDivider = UnityEngine.Random.Range(2, 3);
                            targetPosition = roadPositionX[0];
                            clearWay = false;

                            if (GameObject.Find("FemaleSkaterWithBoardCustom")) {
                                if (Vector3.Distance(GameObject.Find("FemaleSkaterWithBoardCustom").transform.position, transform.position) < playerShowDistance) {
                                    if (leftIndigator) {
                                        leftIndigator.SetActive(true);
                                    }
                                }
                            }
 
                            Invoke("clearWayTrue", 4f);
                            Invoke("stopIndicators", 4f);
                        }
                    }
                }
                else if (Mathf.Round(transform.position.x) == Mathf.Round(roadPositionX[0])) {
                    //CarAI on the Left Road
                    //---Left Scope Front Starts
                    Vector3 right = transform.TransformDirection(Vector3.right);
                    // From the left lane only the middle lane can be reached, so a blocked right
                    // side means a full stop.
                    if (Physics.Raycast(transform.position, right, 1f)) {
                        speed = 0;
                        isMoveable = false;
                    }
                    else {
                        targetPosition = roadPositionX[1];
                        clearWay = false;
                        speedDivider = UnityEngine.Random.Range(2, 3);

                        isMoveable = true;

                        if (GameObject.Find("FemaleSkaterWithBoardCustom")) {
                            if (Vector3.Distance(GameObject.Find("FemaleSkaterWithBoardCustom").transform.position, transform.position) < playerShowDistance) {
                                if (rightIndigator) {
                                    rightIndigator.SetActive(true);
                                }
                            }
                        }
                         
                        Invoke("clearWayTrue", 4f);
                        Invoke("stopIndicators", 4f);
                    }
                    //-----Left scope Front Ends
                }
                else if (Mathf.Round(transform.position.x) == Mathf.Round(roadPositionX[2])) {
                    //CarAI on the Right Road
                    //---Right Scope Front Starts
                    Vector3 left = transform.TransformDirection(Vector3.left);
                    // Mirror of the left-lane case. This probe also overwrites hit.
                    if (Physics.Raycast(transform.position, left, out hit, 1f)) {
                        speed = 0;
                        isMoveable = false;
                    }
                    else {
                        targetPosition = roadPositionX[1];
                        clearWay = false;
                        speedDivider = UnityEngine.Random.Range(2, 3);
                        isMoveable = true;

                        if (GameObject.Find("FemaleSkaterWithBoardCustom")) {
                            if (Vector3.Distance(GameObject.Find("FemaleSkaterWithBoardCustom").transform.position, transform.position) < playerShowDistance) {
                                if (leftIndigator) {
                                    leftIndigator.SetActive(true);
                                }
                            }
                        }

                        Invoke("clearWayTrue", 4f);
                        Invoke("stopIndicators", 4f);
                    }
                    //-----Right scope Front Ends
                }
            }
            // Runs after any forward hit, Hurdle or not, and also after the Hurdle branch when
            // that left clearWay true; a lane change started above is not re-decided.
            if (clearWay && Mathf.Round(transform.position.x) == Mathf.Round(roadPositionX[1])) {
                // A fresh roll with the same even/odd split. It runs for non-Hurdle hits and also
                // when the Hurdle branch left clearWay true.
                int randGeneratedCarAi = UnityEngine.Random.Range(0, 10);
                //CarAI on the Middle Road
                if (randGeneratedCarAi % 2 == 0) {
                    Vector3 right = transform.TransformDirection(Vector3.right);
                    if (Physics.Raycast(transform.position, right, 1f)) {
                        Vector3 left = transform.TransformDirection(Vector3.left);
                        if (Physics.Raycast(transform.position, left, 1f)) {
                            // Unlike the Hurdle case, speed is kept and only the sideways slide
                            // pauses until isMoveableTrue runs 4 s later. Because clearWay stays
                            // true, each frame that still sees something ahead schedules another
                            // isMoveableTrue call.
                            speedDivider = 10;
                            isMoveable = false;
                            Invoke("isMoveableTrue", 4f);
                        }
                        else {
                            speedDivider = UnityEngine.Random.Range(2, 3);
                            targetPosition = roadPositionX[0];
                            clearWay = false;

                            if (GameObject.Find("FemaleSkaterWithBoardCustom")) {
                                if (Vector3.Distance(GameObject.Find("FemaleSkaterWithBoardCustom").transform.position, transform.position) < playerShowDistance) {
                                    if (leftIndigator) {
                                        leftIndigator.SetActive(true);
                                    }
                                }
                            }

                            Invoke("clearWayTrue", 4f);
                            // In this general block the indicators go out after 2 s, while the
                            // lane stays locked for 4 s.
                            Invoke("stopIndicators", 2f);
                        }
                    }
                    else {
                        speedDivider = UnityEngine.Random.Range(2, 3);
                        targetPosition = roadPositionX[2];
                        clearWay = false;

                        if (GameObject.Find("FemaleSkaterWithBoardCustom")) {
                            if (Vector3.Distance(GameObject.Find("FemaleSkaterWithBoardCustom").transform.position, transform.position) < playerShowDistance) {
                                if (rightIndigator) {
                                    rightIndigator.SetActive(true);
                                }
                            }
                        }

                        Invoke("clearWayTrue", 4f);
                        Invoke("stopIndicators", 2f);
                    }
                }
                else {
                    Vector3 left = transform.TransformDirection(Vector3.left);
                    if (Physics.Raycast(transform.position, left, 1f)) {
                        Vector3 right = transform.TransformDirection(Vector3.right);
                        if (Physics.Raycast(transform.position, right, 1f)) {
                            speedDivider = 10;
                            isMoveable = false;
                            Invoke("isMoveableTrue", 4f);
                        }
                        else {
                            speedDivider = UnityEngine.Random.Range(2, 3);
                            targetPosition = roadPositionX[2];
                            clearWay = false;

                            if (GameObject.Find("FemaleSkaterWithBoardCustom")) {
                                if (Vector3.Distance(GameObject.Find("FemaleSkaterWithBoardCustom").transform.position, transform.position) < playerShowDistance) {
                                    if (rightIndigator) {
                                        rightIndigator.SetActive(true);
                                    }
                                }
                            }

                            Invoke("clearWayTrue", 4f);
                            Invoke("stopIndicators", 2f);
                        }
                    }
                    else {
                        speedDivider = UnityEngine.Random.Range(2, 3);
                        targetPosition = roadPositionX[0];
                        clearWay = false;

                        if (GameObject.Find("FemaleSkaterWithBoardCustom")) {
                            if (Vector3.Distance(GameObject.Find("FemaleSkaterWithBoardCustom").transform.position, transform.position) < playerShowDistance) {
                                if (leftIndigator) {
                                    leftIndigator.SetActive(true);
                                }
                            }
                        }

                        Invoke("clearWayTrue", 4f);
                        Invoke("stopIndicators", 2f);
                    }
                }
            }
            else if (clearWay && Mathf.Round(transform.position.x) == Mathf.Round(roadPositionX[0])) {
                //CarAI on the Left Road
                Vector3 right = transform.TransformDirection(Vector3.right);
                // From the left lane a blocked right side pauses sliding for 4 s instead of
                // stopping the car.
                if (Physics.Raycast(transform.position, right, 1f)) {
                    speedDivider = 10;
                    isMoveable = false;
                    Invoke("isMoveableTrue", 4f);
                }
                else {
                    targetPosition = roadPositionX[1];
                    clearWay = false;
                    speedDivider = UnityEngine.Random.Range(2, 3);

                    if (GameObject.Find("FemaleSkaterWithBoardCustom")) {
                        if (Vector3.Distance(GameObject.Find("FemaleSkaterWithBoardCustom").transform.position, transform.position) < playerShowDistance) {
                            if (rightIndigator) {
                                rightIndigator.SetActive(true);
                            }
                        }
                    }
                    
                    Invoke("clearWayTrue", 4f);
                    Invoke("stopIndicators", 2f);
                }
            }
            else if (clearWay && Mathf.Round(transform.position.x) == Mathf.Round(roadPositionX[2])) {
                //CarAI on the Right Road
                Vector3 left = transform.TransformDirection(Vector3.left);
                // Mirror of the left-lane case; this probe also overwrites hit.
                if (Physics.Raycast(transform.position, left, out hit, 1f)) {
                    speedDivider = 10;
                    isMoveable = false;
                    Invoke("isMoveableTrue", 4f);
                }
                else {
                    targetPosition = roadPositionX[1];
                    clearWay = false;
                    speedDivider = UnityEngine.Random.Range(2, 3);

                    if (GameObject.Find("FemaleSkaterWithBoardCustom")) {
                        if (Vector3.Distance(GameObject.Find("FemaleSkaterWithBoardCustom").transform.position, transform.position) < playerShowDistance) {
                            if (leftIndigator) {
                                leftIndigator.SetActive(true);
                            }
                        }
                    }
                    
                    Invoke("clearWayTrue", 4f);
                    Invoke("stopIndicators", 2f);
                }
            }
        }

        //CarAi DestoySelf
        if (GameObject.Find("FemaleSkaterWithBoardCustom")) {
            // Example: with the player at z 50 and the car at z 39, 50 - 10 = 40 is greater than
            // 39, so the car is more than 10 units behind and is deactivated.
            if (GameObject.Find("FemaleSkaterWithBoardCustom").transform.position.z - 10f > transform.position.z) {
                destroySelf();
            }
        }
    }

    void FixedUpdate () {
        // Inside FixedUpdate, Time.deltaTime returns the fixed timestep, so speed 2 moves the car
        // 2 units per second along its own forward axis, since Translate defaults to local space.
        transform.Translate(Vector3.forward * Time.deltaTime * speed);
    }

    /// <summary>
    /// Scheduled only from the general decision block's blocked cases. It resumes sideways sliding
    /// but leaves speed as it is.
    /// </summary>
    void isMoveableTrue() {
        isMoveable = true;
    }

    void destroySelf() {
        // Deactivates rather than destroys, so the object stays in the scene while its Update and
        // FixedUpdate stop running.
        this.gameObject.SetActive(false);
    }
}
