using UnityEngine;

//确认按钮
public class SureOrNotManager : MonoBehaviour {

    public static SureOrNotManager instance;

    public GameObject sureBoard;




    /// <summary>
    /// Only DestroyYingdiOrNot sets this. OpenSureOrNotYingdi and closing the board clear it, so
    /// confirming another board only closes it.
    /// </summary>
    bool isYingdi = false;
    BaseYingdiWupi lastYingdi;

    private void Awake() {
        instance = this;
    }

    public void DestroyYingdiOrNot(BaseYingdiWupi yd) {
        lastYingdi = yd;
        isYingdi = true;
        OpenSureOrNot();
    }

    public void OpenSureOrNot() {
        sureBoard.gameObject.SetActive(true);
    }

    public void OpenSureOrNotYingdi() {
        isYingdi = false;
        sureBoard.gameObject.SetActive(true);
    }

    public void CancelBoard() {
        isYingdi = false;
        sureBoard.gameObject.SetActive(false);
    }

    public void SureDrop() {
        //确认丢失了



        if (isYingdi) {
            // Scraps the container that StoreWupingManager last opened, not lastYingdi.
            StoreWupingManager.instance.DropLastSelectThing();
        }

        CancelBoard();
    }

}
