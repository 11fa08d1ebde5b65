/*
 * When a trigger tagged "ppp" is entered, destroys that object, shows catchedegg, and parks the
 * ball at the world origin with gravity off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;



public class PokeManageBall : MonoBehaviour
{

    public GameObject catchedegg;
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "ppp")
        {
            StartCoroutine("CatchEgg", other.gameObject);
        }
    }

    void ResetBall_2()
    {
        GetComponent<Rigidbody>().useGravity = false;
        transform.position = Vector3.zero;
        // Kinematic mode keeps physics from moving the ball until something clears the flag.
        GetComponent<Rigidbody>().isKinematic = true;

    }
    IEnumerator CatchEgg(GameObject egg)
    {
        Destroy(egg);
        catchedegg.SetActive(true);
        ResetBall_2();
        yield return new WaitForSeconds(1.0f);


    }
}
