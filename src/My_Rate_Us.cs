using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


     
    public class My_Rate_Us : MonoBehaviour, IPointerEnterHandler
    {
        public Image StarsImg;
        public Image[] butt = new Image[5];
        /// <summary>
        /// Every referenced slot is non-null, so all checks pass and the last set one wins, usually
        /// giving 1 whichever star is hovered.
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
