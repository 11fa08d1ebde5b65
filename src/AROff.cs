/*
 * Switches the camera AR view off and on and saves the choice in the "Arr" preference (1 off, 2
 * on), so Start restores it. AR_Off toggles by reading the ar flag, which OffAR and OnAR keep in
 * step.
 */
using UnityEngine;
using Vuforia;
using UnityEngine.UI;

public class AROff : MonoBehaviour
{
   public Image Mark;
    public GameObject Background;

    /// <summary>
    /// Starts true, so when nothing is stored the first AR_Off call turns AR off.
    /// </summary>
    bool ar = true;

    void Awake()
    {
        
    }

    void Start()
    {
        
        if(PlayerPrefs.GetInt("Arr")==1){
            OffAR();
        }

        if(PlayerPrefs.GetInt("Arr")==2){
            OnAR();
        }
    }


    public void AR_Off()
    {
        if(ar== true)
        {
            OffAR();
            // Without this return, the next check would see ar is now false and switch AR straight
            // back on.
            return;
        }



       if(ar== false)
        {

            OnAR();
        }



    }
    void OffAR()
    {

        PlayerPrefs.SetInt("Arr",1);

        Debug.Log("Off AR");

        GetComponent<VuforiaBehaviour>().enabled =false;
        GetComponent<VideoBackgroundBehaviour>().enabled =false;

        Mark.enabled =true;
        Background.SetActive(true);

        ar = false;
    }

    void OnAR()
    {
         
         PlayerPrefs.SetInt("Arr",2);

        Debug.Log("On AR");
        GetComponent<VuforiaBehaviour>().enabled =true;
        GetComponent<VideoBackgroundBehaviour>().enabled =true;


        Mark.enabled =false;

        Background.SetActive(false);

        ar = true;
    }
}
