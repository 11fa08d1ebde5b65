using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


     
    public class My_Rate_Us : MonoBehaviour, IPointerEnterHandler
    {
        public Image StarsImg;
        public Image[] butt = new Image[5];
        /// <summary>
        /// Each star's slots hold the stars up to its own, so the last set one gives its own rating.
        /// </summary>
        public void OnPointerEnter(PointerEventData eventData)
        {

            if(butt[0])
            {
                StarsImg.fillAmount = 0.2f;

            }

            if(butt[1])
            {
                StarsImg.fillAmount = 0.4f;

            }

            if(butt[2])
            {
                StarsImg.fillAmount = 0.6f;

            }

            if(butt[3])
            {
                StarsImg.fillAmount = 0.8f;

            }

            if(butt[4])
            {
                StarsImg.fillAmount = 1f;

            }
        }
    }
