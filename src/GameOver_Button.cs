using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOver_Button : MonoBehaviour
{
    
    /// <summary>
    /// Restores normal time, deletes every saved preference and reloads scene 0.
    /// </summary>
    public void ResetGame()
    {
      
        Time.timeScale = 1;

        PlayerPrefs.DeleteAll();

        SceneManager.LoadScene(0);
    }
}
