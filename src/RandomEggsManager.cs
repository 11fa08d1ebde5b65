/*
 * Runs one round of egg spawning on start. It shows the ball, or the reward popup instead when
 * X6's count field reads 9; removes from Eggs each sprite whose "RemovParentEgg" key is 1; then,
 * after random delays, shows MarkEgg and spawns one egg with a random remaining sprite. Notice
 * ends the game when U equals Eggs.Count: it shows FinishGame, sends a game-over event and freezes
 * time. Nothing in the class assigns U, so it stays 0, and the game ends only once Eggs is empty.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class RandomEggsManager : MonoBehaviour
{
    public GameObject firebase_Analytics;
    public GameObject Ball_Collider;
    public GameObject Ball_show;
    public GameObject X6;
    public GameObject timer;
    public GameObject MarkEgg;
    public GameObject FinishGame;

    int U;

    public GameObject EggsPrefab;

    [Header("Sprites Name")]
    public Sprite bat;
    public Sprite cars;
    public Sprite winx;
    public Sprite frozen;
    public List<Sprite> Eggs;

    void Start()
    {
        Show_ball();
        RemoveEle();
        StartCoroutine("DelayShowEgg");

    }

    public void Show_ball()
    {
        if (X6.GetComponent<BallAmount>().i != 9)
        {
            Ball_show.SetActive(true);
        }
        else
        {
            Ball_show.GetComponent<MyThrow>().Reward_PopUp.SetActive(true);
            Ball_show.SetActive(false);
        }
    }


    public void ShowRandomEggs()
    {
        if (U < Eggs.Count)
        {
            // The integer Range excludes its maximum, so with 3 eggs left k is 0, 1 or 2.
            int k = Random.Range(0, Eggs.Count);
            GameObject Egg = Instantiate(EggsPrefab);
            Egg.GetComponent<SpriteRenderer>().sprite = Eggs[k];
            // Turns the ball's collider on, makes it white and starts the timer for the newly
            // spawned egg.
            Ball_Collider.GetComponent<SphereCollider>().enabled = true;
            Ball_Collider.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
            timer.SetActive(true);
        }
    }


    void Notice()
    {
        if (U == Eggs.Count)
        {
            FinishGame.SetActive(true);
            firebase_Analytics.GetComponent<MyFirebaseConfig>().GameOver_Event();
            Time.timeScale = 0;

        }
    }
    IEnumerator DelayShowEgg()
    {
        // With ranDelay 2.2, MarkEgg appears after 2 seconds and the egg 2.2 seconds later; the
        // full range gives 1 to about 6.4 seconds for the mark.
        float ranDelay = Random.Range(1.1f, 7.0f);
        // Once Notice sets timeScale to 0, the scaled-time waits below never finish, so no egg
        // follows the end screen.
        Notice();

        yield return new WaitForSeconds(ranDelay / 1.1f);

        MarkEgg.SetActive(true);

        yield return new WaitForSeconds(ranDelay);
        ShowRandomEggs();
    }

    void RemoveEle()
    {
        // The key is built by string concatenation, so this reads "RemovParentEgg1"; Remove drops
        // only the first match and does nothing if the sprite is already gone.
        if (PlayerPrefs.GetInt("RemovParentEgg" + 1) == 1)
        {
                Eggs.Remove(bat);
            
        }
        if (PlayerPrefs.GetInt("RemovParentEgg" + 2) == 1)
        {
                Eggs.Remove(cars);
        }
        if (PlayerPrefs.GetInt("RemovParentEgg" + 3) == 1)
        {
                Eggs.Remove(winx);
            
        }
        if (PlayerPrefs.GetInt("RemovParentEgg" + 4) == 1)
        {
                Eggs.Remove(frozen);   
        }
    }
}
