using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Moves the egg back and forth between x = ±0.9 and pauses at or left of x = 0.
/// </summary>
public class EggMoving : MonoBehaviour
{
    float speedEgg = 0.5f ;
    bool moving = true;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(moving)
        {
            transform.Translate(speedEgg * Time.deltaTime,0f,0f);
            
        }

        if(transform.position.x >= 0.9f)
        {
            speedEgg = -0.5f;
            
            

        }

         if(transform.position.x <= -0.9f)
        {
            speedEgg = 0.5f;

        }

        // At or left of 0 the egg stops for 2 seconds; no new pause starts while one is running.
        if(moving && transform.position.x <= 0.0f)
        {
            moving = false;
            StartCoroutine("Pause");
            Debug.Log("Start Cour");

        }
               
      
    }
    IEnumerator Pause()
    {
        yield return new WaitForSeconds(2f);

            Debug.Log("End Cour");
            moving = true;
    }
}
