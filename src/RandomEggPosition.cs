/*
 * Moves this object every two seconds to a random x between -0.916 and 0.439 and y between -0.479
 * and 0.849 at fixed z 4.27, starting from Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RandomEggPosition : MonoBehaviour
{
    bool moving = true; //this variable to use a coroutine for (while)
    void Start()
    {
        //Coroutine base
        StartCoroutine(RandomPos(moving));
        
    }

    // for Coroutine
    public void RanDom()
    {
       
        float x = Random.Range(-0.916f, 0.439f);
        float y = Random.Range(-0.479f, 0.849f);
        transform.position = new Vector3(x, y, 4.27f);
        
    }
    IEnumerator RandomPos(bool moving)
    {
        // The loop tests the parameter copied when the coroutine started, so later changes to the
        // field do not stop it.
        while (moving)
        {
            //random position
            yield return new WaitForSeconds(2f);
            RanDom();
            Debug.Log("Coroutine Egg Position Still Work");
        }
    }

}
