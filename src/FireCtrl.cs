using UnityEngine;

namespace MoleMole
{
    /// <summary>
    /// The torch's fire: huoBaLv is the torch's level (4 in the hand, 5 lit), fireLv the fire
    /// shown.
    /// </summary>
    public class FireCtrl : MonoBehaviour
    {
        public static FireCtrl instance;

        public int huoBaLv = 4;

        public int fireLv = 4;

        private void Awake()
        {
            instance = this;
        }

        public void Switch(int lv)
        {
            this.fireLv = lv;
        }
    }
}
