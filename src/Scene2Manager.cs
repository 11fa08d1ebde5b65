using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene2Manager : MonoBehaviour
{
    public GameObject RateUs;
    public GameObject GDPR;
    public GameObject Scene2canvas;
    public GameObject Scene2;

    void Start()
    {
        // Every key reads 0 when it has never been saved, which counts as not done.
        int DontOpen = PlayerPrefs.GetInt("DontOpen"); //Saved once the rating prompt is answered
        int Consent = PlayerPrefs.GetInt("gdpr"); //Save GDPR Button
        int Openings = PlayerPrefs.GetInt("gdpr2"); //Save how much screen opening (number of screens)


        // The consent prompt hides the scene from the third screen opening until it is answered.
        if (Openings >= 3 && Consent == 0)
        {
            GDPR.SetActive(true);
            Scene2.SetActive(false);
            Scene2canvas.SetActive(false);
        }
        // The rating prompt appears from the sixth opening until it is answered; the 0.4
        // second delay lets the scene draw first.
        if (Openings >= 6 && DontOpen == 0)
        {
            Invoke("ShowRateUs", .4f);
        }
    }

    void ShowRateUs()
    {
        RateUs.SetActive(true);
    }

    public void NonGDPR()
    {
        PlayerPrefs.SetInt("gdpr", 1);
        GDPR.SetActive(false);
        Scene2.SetActive(true);
        Scene2canvas.SetActive(true);
    }

    public void LoadScene1()
    {
        SceneManager.LoadScene(0);
    }
    public void LoadScene2()
    {
        SceneManager.LoadScene(1);
    }
}
