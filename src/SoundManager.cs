/*
 * Keeps the mute state in "Sound", 1 for muted and 2 for sound on. Start applies the saved value;
 * Sound_Off and Sound_On set AudioListener.volume, Chekmark and the muted flag together, and
 * MuteSounds toggles between them. When the app pauses, "Sound" is saved as 2 along with "Arr" and
 * "Banner", so the next start plays sound. The other public methods switch panels: _Menu_0 and
 * Resume_0 also stop and restart time, while _Menu, Resume, Toys_List and PrevButt move between
 * the menu, the eggs manager and the toy list without touching time.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class SoundManager : MonoBehaviour
{
    public GameObject Toys_Lists;
    public GameObject Manager_Eggs;

    [Header("New Sounds")]
    public GameObject Chekmark;
    public GameObject Chekmark_AR;
    public GameObject Sound_manager;
    public GameObject ThrowSound;
    public GameObject MarkeSound;
    bool muted;
    int sound_int;

    [Header("New List Button")]
    public GameObject BackButt;
    public GameObject Menu;
    public GameObject menuButton;
    public GameObject Prev_Button;

    void Start()
    {
        // A missing key reads 0, so neither branch runs, muted stays false and the volume is left
        // as it is.
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            Sound_Off();
        }

        if (PlayerPrefs.GetInt("Sound") == 2)
        {
            Sound_On();
            Debug.Log("kokos");
        }
    }

    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus == true)
        {
            PlayerPrefs.SetInt("Sound", 2);
            PlayerPrefs.SetInt("Arr", 2);
            PlayerPrefs.SetInt("Banner", 0);
        }
    }

    public void MuteSounds()
    {

        // Each press flips the muted state.
        if (muted == false)
        {
            Sound_Off();
        }
        else if (muted == true)
        {
            Sound_On();
        }
    }

    void Sound_Off()
    {
        // The saved value, the checkmark, the global volume and the flag are set together so that
        // MuteSounds and the next Start agree.
        PlayerPrefs.SetInt("Sound", 1);
        Chekmark.SetActive(true);
        AudioListener.volume = 0;
        muted = true;
    }

    void Sound_On()
    {
        PlayerPrefs.SetInt("Sound", 2);
        Chekmark.SetActive(false);
        AudioListener.volume = 1;
        muted = false;
    }

    public void _Menu_0()
    {
        // timeScale 0 freezes scaled-time motion and WaitForSeconds waits until Resume_0 sets it
        // back to 1.
        Time.timeScale = 0;
        Menu.SetActive(true);
        menuButton.SetActive(false);
        

    }

    public void Resume_0()
    {
        Menu.SetActive(false);
        menuButton.SetActive(true);
        Time.timeScale = 1;
        
    }


    // New Menu list button 
    public void _Menu()
    {
        Manager_Eggs.SetActive(false);
        Menu.SetActive(true);
        menuButton.SetActive(false);
        BackButt.SetActive(false);

    }
    
    public void PrevButt()
    {
        Prev_Button.SetActive(false);
        Toys_Lists.SetActive(false);
        Manager_Eggs.SetActive(true);
        menuButton.SetActive(true);
        BackButt.SetActive(true);

    }
    public void Resume()
    {
        Menu.SetActive(false);
        menuButton.SetActive(true);
        Manager_Eggs.SetActive(true);
        BackButt.SetActive(true);
        
    }

    public void Toys_List()
    {
        Toys_Lists.SetActive(true);
        Menu.SetActive(false);
        Prev_Button.SetActive(true);
        Manager_Eggs.SetActive(false);
    }

}
