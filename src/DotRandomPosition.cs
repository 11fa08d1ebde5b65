/*
 * Moves this UI element to one local position picked at random from the position array, once, at
 * Start.
 */
using UnityEngine;

public class DotRandomPosition : MonoBehaviour
{
    
    public Vector2[] position;
    bool dote =true;

    // Start is called before the first frame update
    void Start()
    {
        RanDom();
    }

    void RanDom()
    {

         RectTransform rt= GetComponent<RectTransform>();
         

         int index = Random.Range(0,position.Length);
         
         rt.localPosition =position[index];

         Debug.Log("Mark Position :"+ rt.localPosition);

    }
}
