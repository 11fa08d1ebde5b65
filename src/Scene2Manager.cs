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
        int DoNot = PlayerPrefs.GetInt("DontOpen"); //Save 'share button press' click to disable Like us button
        int CountToNum = PlayerPrefs.GetInt("gdpr"); //Save GDPR Button
        int Count = PlayerPrefs.GetInt("gdpr2"); //Save how much screen opening (number of screens)


        // The consent prompt hides the scene from the third screen opening until it is answered.
        if (Count >= 3 && CountToNum == 0)
        {
            GDPR.SetActive(true);
            Scene2.SetActive(false);
            Scene2canvas.SetActive(false);
        }
        // The rating prompt appears from the sixth opening unless sharing was pressed; the 0.4
        // second delay lets the scene draw first.
        if (Count >= 6 && DoNot == 0)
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
