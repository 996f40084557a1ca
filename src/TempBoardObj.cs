/*
 * Fills the board's text from the message of the chosen kind and then shows the board.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MyLib
{
    /// <summary>
    /// A board that shows what a code gave: tickets or a gold rate.
    /// </summary>
    public class TempBoardObj : MonoBehaviour
    {
        public static TempBoardObj instance;

        public GameObject board;

        public Text infoText;

        private void Awake()
        {
            instance = this;
        }

        public void OpenAnyBoard(TempBoardType type, MyData data)
        {
            if (type == TempBoardType.BUJIUMEGAGOT)
            {
                infoText.text = string.Format(StaticValues.instance.BUJIU_MEGA_GOT, data.datas[7]);
            }
            else
            {
                // Any kind other than the mega one takes datas[6] divided by ten, so 25 shows as
                // 2.5.
                infoText.text = string.Format(StaticValues.instance.BUJIU_NOVA_GOT, data.datas[6] / 10f);
            }
            board.SetActive(true);
        }
    }
}
