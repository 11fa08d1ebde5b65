/*
 * Lets the player drag and flick a ball. Pressing records a start point, dragging pulls the ball
 * toward the pointer ray each frame, and releasing turns on gravity, pushes the ball along the
 * swipe and schedules RestBall two seconds later to return it to its rest pose. Each throw calls
 * MinusBall on the BallAmount of X_6, and the reward popup is shown when its i field reads 9.
 * Touching an object tagged "ppp" destroys it, shows CatchImage at its spot, hides the ball and
 * the object named "Timer", and after 1.5 seconds swaps the first scene's objects for the
 * second's. The fields dragging and Rotating carry state from the mouse handlers to Update.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MyThrow : MonoBehaviour
{

    public GameObject sceneCanvas1;
    public GameObject scene1;
    public GameObject sceneCanvas2;
    public GameObject scene2;
    public AudioSource throwSound;
    public GameObject X_6;
    public GameObject Reward_PopUp;
    public GameObject CatchImage;

    void Start()
    {
        // The ball starts grey, then RestBall places it at its fixed rest pose.
        GetComponent<Renderer>().material.color = new Color32(94, 94, 94, 255);
        _rigidbody = GetComponent<Rigidbody>();
        isThrown = false;
        Rotating = false;
        RestBall();
    }

    public float zDistance = 30;
    public float SpeedRot = 3;
    public void RestBall()
    {
        // Clears every pending Invoke on this component, including any RestBall calls still
        // scheduled by OnMouseUp.
        CancelInvoke();
        // Gravity off and velocity zeroed so the ball hangs still at the rest point until the next
        // release.
        GetComponent<Rigidbody>().useGravity = false;
        GetComponent<Rigidbody>().velocity = Vector3.zero;
        transform.position = new Vector3(0, -0.87f, 1.81f);
        transform.eulerAngles = new Vector3(13.789f, 0, 0);
        Rotating = false;
        Debug.Log("call ResetBall Function");
    }

    private void Invok_RewardPopUp()
    {
        Reward_PopUp.SetActive(true);
        Debug.Log("Watch This Video..If you want to get more Balls ");
    }

    //ON MOUSED DOWN
    private void OnMouseDown()
    {
        // The ball-to-camera distance is kept so Update can move the ball along the pointer ray at
        // that same depth.
        distance = Vector3.Distance(transform.position, Camera.main.transform.position);

        GameObject.Find("Circle").GetComponent<SpriteRenderer>().enabled = true;

        Vector3 v3 = Input.mousePosition * -1;
        v3.z = zDistance;
        startPos = Camera.main.ScreenToWorldPoint(v3);

        dragging = true;

    }

    public void OnMouseUp()
    {
        GetComponent<Rigidbody>().useGravity = true;
        // Adds upward launch speed along the ball's local up before the swipe force is applied,
        // which gives the throw its arc.
        GetComponent<Rigidbody>().velocity += transform.up * ArchSpeed;

        Vector3 v3 = Input.mousePosition * -1;
        v3.z = zDistance;
        endPos = Camera.main.ScreenToWorldPoint(v3);
        // Replacing z after conversion makes the force's z part equal startPos.z minus the
        // near-plane distance, independent of the swipe.
        endPos.z = Camera.main.nearClipPlane;
        // Both screen points were negated before conversion on the same zDistance plane, so
        // startPos minus endPos gives the world-space move from the press point to the release
        // point.
        Vector3 force = startPos - endPos;

        // Force size is the squared swipe length: a swipe vector of length 2 pushes with 4, one of
        // length 4 with 16, always along the swipe direction.
        gameObject.GetComponent<Rigidbody>().AddForce(force.normalized * force.sqrMagnitude);

        isThrown = true;
        dragging = false;
        Rotating = true;
        GameObject.Find("Circle").GetComponent<SpriteRenderer>().enabled = false;

        throwSound.Play();
        // One ball is spent on every release, before the count is checked below.
        X_6.GetComponent<BallAmount>().MinusBall();
        Invoke("RestBall", 2);

        // When the count field reads 9, the reward popup is offered; every path schedules the reset
        // two seconds later.
        if (X_6.GetComponent<BallAmount>().i == 9)
        {
            Invoke("RestBall", 2);
            Invok_RewardPopUp();
        }
        else if (X_6.GetComponent<BallAmount>().i != 9)
        {
            Invoke("RestBall", 2);
        }
        
    }


    /// <summary>
    /// ArchSpeed is the upward launch speed; Speed sets how fast Update's Lerp pulls the dragged
    /// ball toward the pointer.
    /// </summary>
    public float ArchSpeed, Speed;
    private bool dragging = false;
    private bool Rotating;
    

    Rigidbody _rigidbody;


    private Vector3 startPos;
    private Vector3 endPos;
    private bool isThrown;
    private float distance;
    Vector3 newPosition;

    void Update()
    {
        if (dragging)
        {
                // Each frame the ball covers the fraction Speed times deltaTime of the gap to the
                // ray point; with Speed 10 at 60 frames per second that is about a sixth of the
                // gap.
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                Vector3 rayPoint = ray.GetPoint(distance);
                transform.position = Vector3.Lerp(transform.position, rayPoint, Speed * Time.deltaTime);
        }

        if (Rotating == true)
        {
            // Spins SpeedRot degrees per frame about x from release until RestBall clears
            // Rotating, so the spin rate follows the frame rate.
            transform.Rotate(SpeedRot, 0, 0);
        }

    }

    void LateUpdate()
    {
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "ppp")
        {
            CatchImage.transform.position = other.transform.position;
            Destroy(other.gameObject);
            CatchImage.SetActive(true);

            gameObject.GetComponent<MeshRenderer>().enabled = false;
            GameObject.Find("Timer").SetActive(false);

            StartCoroutine("ToScene_2");
           
        }
        
    }

    IEnumerator ToScene_2()
    {
        // The 1.5 second wait leaves CatchImage on screen before the objects of the first scene
        // are switched off.
        yield return new WaitForSeconds(1.5f);
        Debug.Log("coroutine still Work");
        gameObject.SetActive(false);
        CatchImage.SetActive(false);
        sceneCanvas1.SetActive(false);
        scene1.SetActive(false);
        sceneCanvas2.SetActive(true);
        scene2.SetActive(true);
    }
}
