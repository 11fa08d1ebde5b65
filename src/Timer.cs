/*
 * Counts down 30 seconds from Start, shrinking the Image fill and blending its colour from
 * fullCollor toward lowColor. Once the count reaches zero it calls LoadScene for scene 0 on every
 * frame until the load takes effect.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Timer : MonoBehaviour
{
    void Start()
    {
        timerSprite = GetComponent<Image>();
        timeCount = timeAmount;
    }

    Image timerSprite;
    public float timeCount;
    public Color fullCollor;
    public Color lowColor;
    float timeAmount = 30;

    void Update()
    {
        if (timeCount > 0)
        {
            timeCount -= Time.deltaTime;

            timerSprite.fillAmount = timeCount / timeAmount;

            // At 15 seconds left the fill is 0.5, which gives the colour halfway between lowColor
            // and fullCollor.
            timerSprite.color = Color.Lerp(lowColor, fullCollor, timerSprite.fillAmount);
        }
        else
        {

            SceneManager.LoadScene(0);
            Debug.Log("Reload scene 0 Wowwww");
        }
    }
}
