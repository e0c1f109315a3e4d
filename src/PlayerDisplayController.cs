/*
 * Opens the detail screen that matches where a tapped player sits, and ignores the tap when it
 * ends a drag. The drag flag is set at drag start and cleared at drag end, and a click that
 * arrives while it is set does nothing. The zone type is read from the components on the player's
 * direct parent.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class PlayerDisplayController : MonoBehaviour, IPointerClickHandler, IBeginDragHandler, IEndDragHandler {

  public GameObject lockerDisplay;
  public GameObject trainingDisplay;
  public GameObject concessionDisplay;

  private bool playerDragged;

  public void OnPointerClick (PointerEventData eventData)
  {
    if(!playerDragged){
      turnOnDisplay ();
    }
  }

  public void OnBeginDrag(PointerEventData eventData)
  {
    playerDragged = true;
  }

  public void OnEndDrag(PointerEventData eventData)
  {
    playerDragged = false;
  }

    private void turnOnDisplay ()
  {
    PlayerMono playerMono = GetComponentInParent<PlayerMono>();
    GameObject parentZone = playerMono.transform.parent.gameObject;
    if (parentZone.GetComponent<LockerZone>()!=null){
      lockerDisplay.GetComponent<LockerScreenDisplay> ().startPlayerDisplay (playerMono);

    }else if (parentZone.GetComponent<ConcessionZone>()!=null){
      concessionDisplay.GetComponent<ConcessionScreenDisplay> ().startPlayerDisplay (playerMono);
    }else if (parentZone.GetComponent<TrainingRoom>()!=null){
        Debug.Log("this fired");
      // Searches from the player upward, which reaches the same parent zone checked above.
      TrainingRoom trainingRoom = playerMono.gameObject.GetComponentInParent<TrainingRoom> ();
      trainingDisplay.GetComponent<TrainingScreenDisplay> ().startPlayerDisplay (playerMono, trainingRoom);
    }else{
      Debug.Log("else fired when it shouldn't");
    }
  }
}
