/*
 * Runs a rating prompt. Start shows the prompt, hides the eggs manager and shows an exit button
 * after 11 seconds. Each rating button sets "DontOpen" to 1 and logs a Firebase event. Then the
 * Thankyou coroutine waits 1.5 seconds, hides the prompt and brings the eggs manager back.
 * HideRate_us makes the same swap at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class My_Rate_Us_2 : MonoBehaviour
{
    int i,x,y;

    public GameObject Firebas_Analytics;
    public GameObject hideManagerEggs;
    
    public GameObject ThankYou;
    public GameObject HideStars;

    public GameObject Hide_RateUs;

    public GameObject ExitButton;

    // Start is called before the first frame update
    void Start()
    {
        Hide_RateUs.SetActive(true);
        hideManagerEggs.SetActive(false);

        // Invoke runs on scaled time, so with timeScale at 0 the exit button does not appear.
        Invoke("ShowExitButt",11f);

        Debug.Log("open rateus");
    }

    void ShowExitButt()
    {
        ExitButton.SetActive(true);
    }

     public void HideRate_us()
    {
        Hide_RateUs.SetActive(false);
        
        hideManagerEggs.SetActive(true);
    }

    public void Onclick_3Star_orunder()
    {
        ThankYou.SetActive(true);

        HideStars.SetActive(false);

        PlayerPrefs.SetInt("DontOpen",1);

        Firebas_Analytics.GetComponent<MyFirebaseConfig>().RateUs_3_Event();

        StartCoroutine("Thankyou");

        
        
        

    }
    IEnumerator Thankyou()
    {
         yield return new WaitForSeconds(1.5f);
        Debug.Log("COCO");
            Hide_RateUs.SetActive(false);
         hideManagerEggs.SetActive(true);
    }

    public void RateUs_5Stars()
    {
        // No thank-you panel is shown on this path. The prompt only closes after the coroutine
        // delay.
        Application.OpenURL("market://details?id=com.best.game.opening.big.surprisedolls.ball");

        PlayerPrefs.SetInt("DontOpen",1);

        Firebas_Analytics.GetComponent<MyFirebaseConfig>().RateUs_5_Event();

        StartCoroutine("Thankyou");
    }

    
    // Update is called once per frame
    void Update()
    {
        
    }

   
}
