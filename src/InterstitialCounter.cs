/*
 * Counts scene starts in "ReachedEgg_Numbr", adding one each Start and holding at 4.
 */
using UnityEngine;

public class InterstitialCounter : MonoBehaviour
{
    int EggReached;
    string messg="...";
    string messg2="***";
    public GameObject AdManager;
    
    // Start is called before the first frame update
    void Start()
    {
        EggReached = PlayerPrefs.GetInt("ReachedEgg_Numbr");
        Debug.Log("fois++++++++++++++"+ EggReached);

        Count_to_Interst();
    }

    // Update is called once per frame
    void Update()
    {
       

    }
    void Count_to_Interst()
    {
        if(EggReached < 4)
        {
             // The last write wins, so the stored value becomes EggReached+1. Starting from 2, it
             // writes 1, 2, 3 and leaves 3.
             for (int i =0; i < (EggReached+1); i++)
                {
                     PlayerPrefs.SetInt("ReachedEgg_Numbr",i+1);
                }
        }
        else
        {
                // Once the count reaches 4 it stays at 4 until something else sets the key.
                PlayerPrefs.SetInt("ReachedEgg_Numbr",4);
                 Debug.Log("Interst Not Show than block at = 4");

            
        }
        
        
    }
}
