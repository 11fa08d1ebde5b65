/*
 * Shows the remaining ball count as one sprite from X_Amount, indexed by i and saved under
 * "Xball". MinusBall steps i up to 9 at most, and Add_Balls resets it to 0.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class BallAmount : MonoBehaviour
{

    public Sprite[] X_Amount;
    int B;

    [HideInInspector]
    public int i;

    void Awake()
        {
            
            i = PlayerPrefs.GetInt("Xball");

               
        }

    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Image>().sprite = X_Amount[i];

        
    }
    
    public  void MinusBall()
    {       

            // X_Amount needs at least 10 sprites. At 9, further calls do nothing.
            if(i < 9)
               {

                i ++;
                
                GetComponent<Image>().sprite = X_Amount[i];

                PlayerPrefs.SetInt("Xball",i);
                Debug.Log("==="+ i);
            }


               
                
    }

    
     public void Add_Balls()
    {   
                
                i = 0;
                
                GetComponent<Image>().sprite = X_Amount[i];

                PlayerPrefs.SetInt("Xball",i);

           
    }
    
}
