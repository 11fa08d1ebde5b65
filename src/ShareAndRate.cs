/*
 * Counts screen openings under "gdpr2", adding one on each Start; Scene2Manager reads that counter
 * to time its prompts. While AllPopUp is active in the hierarchy, Update holds timeScale at 0, and
 * nothing here sets it back. Sharing builds an Android ACTION_SEND plain-text intent with subject
 * and body and opens it through a chooser from Unity's current activity; RateUs opens body as a
 * URL.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ShareAndRate : MonoBehaviour
{
    public GameObject Firebas_Analytics;
    public GameObject AllPopUp;
    int openings;
    string subject = "Aim n Shoot";
    string body = "https://play.google.com/store/apps/details?id=com.example.eggball";
    void Start()
    {
        //How much screen the player open
        openings = PlayerPrefs.GetInt("gdpr2");
        // On a first launch the missing key reads 0, so 1 is saved.
        openings = openings + 1;
        PlayerPrefs.SetInt("gdpr2", openings);
        Debug.Log("gdpr2 =" + openings);
    }

    void Update()
    {
        if (AllPopUp.activeInHierarchy == true)
        {
            Time.timeScale = 0;
        }

    }

    public void OnAndroidTextSharingClick()
    {
        StartCoroutine(ShareAndroidText());
        // The analytics event is sent right away, since the coroutine does its work only after the
        // end of the frame.
        Firebas_Analytics.GetComponent<MyFirebaseConfig>().Share_Event();
    }
    private IEnumerator ShareAndroidText()
    {
        yield return new WaitForEndOfFrame();
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        // The chooser wraps the intent so the user picks which app to share with, under the title
        // "Share Via".
        AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share Via");
        currentActivity.Call("startActivity", jChooser);
    }

    public void OniOSTextSharingClick()
    {


    }

    public void RateUs()
    {
        Application.OpenURL(body);

    }

   
}
