/*
 * Each frame, it checks five player objects and moves any whose drag timer has completed into the
 * dragging state, resetting that timer to zero. The completed flag, the dragging flag and the
 * timer all live on each object's PlayerStadiumManager.Player component. This script only reads
 * the completed flag and writes isDragging and dragTimer; it never sets the completed flag itself.
 */
using UnityEngine;

public class LongPress : MonoBehaviour
{

    public MasterCamera MasterCameraScript;
    public PlayerStadiumManager PlayerStadiumScript;
    public UpgradePopup UpgradePopupScript;
    public GameObject player1;
    public GameObject player2;
    public GameObject player3;
    public GameObject player4;
    public GameObject player5;
   public static int dragReady = 0;

    GameObject myObject;
   
    private float pressCounter = 0;

    private void Update()
    {

        // The isDragging check makes this switch happen once. After the first frame, isDragging is
        // true, so dragTimer is not reset again while the completed flag stays set. An unassigned
        // player field, or an object with no Player component, throws here every frame.
        if (player1.GetComponent<PlayerStadiumManager.Player>().playerDragTimerComplete == true && player1.GetComponent<PlayerStadiumManager.Player>().isDragging == false)
        {
                player1.GetComponent<PlayerStadiumManager.Player>().isDragging = true;
                player1.GetComponent<PlayerStadiumManager.Player>().dragTimer = 0f;
                

        }

        // Players two to five follow the same rule. Each is checked on its own, so several can
        // start dragging in the same frame.
        if (player2.GetComponent<PlayerStadiumManager.Player>().playerDragTimerComplete == true && player2.GetComponent<PlayerStadiumManager.Player>().isDragging == false)
        {
            player2.GetComponent<PlayerStadiumManager.Player>().isDragging = true;
            player2.GetComponent<PlayerStadiumManager.Player>().dragTimer = 0f;
            

        }

        if (player3.GetComponent<PlayerStadiumManager.Player>().playerDragTimerComplete == true && player3.GetComponent<PlayerStadiumManager.Player>().isDragging == false)
        {
            player3.GetComponent<PlayerStadiumManager.Player>().isDragging = true;
            player3.GetComponent<PlayerStadiumManager.Player>().dragTimer = 0f;
            
        }

        if (player4.GetComponent<PlayerStadiumManager.Player>().playerDragTimerComplete == true && player4.GetComponent<PlayerStadiumManager.Player>().isDragging == false)
        {
            player4.GetComponent<PlayerStadiumManager.Player>().isDragging = true;
            player4.GetComponent<PlayerStadiumManager.Player>().dragTimer = 0f;
            

        }

        if (player5.GetComponent<PlayerStadiumManager.Player>().playerDragTimerComplete == true && player5.GetComponent<PlayerStadiumManager.Player>().isDragging == false)
        {
            player5.GetComponent<PlayerStadiumManager.Player>().isDragging = true;
            player5.GetComponent<PlayerStadiumManager.Player>().dragTimer = 0f;
           

        }

        
    }

}
