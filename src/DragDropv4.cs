/*
 * Lets a player piece be dragged with the mouse onto a container, where it is either placed or
 * returned to its horizontal layout. Update arms dragging through the static dragReady flag once
 * the mouse is held after OnMouseDown has flagged this piece, and the drag handlers only move the
 * piece while that flag is 1. OnBeginDrag records the pointer offset and the original parent and
 * shows the drop-zone highlights, and OnDrag follows the pointer. The 2D trigger callbacks keep
 * the object currently under the piece, and OnEndDrag asks that object's IPlayerContainer to take
 * the player. The MasterCamera is told to start and stop dragging along the way.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Facebook.Unity;

public class DragDropv4 : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    //Reference to master camera
    public MasterCamera MasterCameraScript;
	public PlayerMono playerHex; 

   
    //Reference drop zone blanket
    public GameObject DropZoneBlanket;
    public DropZoneBlanket ZoneBlanketScript;

    //Draggable flags 
    public Vector3 dist;
    public float posX;
    public float posY;
    //save prev locatio
    public Transform parentToReturnTo;
    public GameObject snapBackParent;
    //save prefab
    public string currentObjectName;
    /// <summary>
    /// Static, so every instance of this class shares it: one held piece sets it to 1 for all, and
    /// any instance's Update sees a released button and resets it to 0.
    /// </summary>
    public static int dragReady;
    public float pressCounter;
    int trigVibrate;
    int trigStop;
    /// <summary>
    /// Holds the last object reported by OnTriggerStay2D. Any trigger exit sets it to null, so with
    /// two overlapping zones, leaving one clears it until the next stay callback.
    /// </summary>
    private GameObject collidingGameObj;

    public GameObject childOverlay;


    bool overPlayer; 
    
        

    void Update()
    {
        // Pins the piece to z = 0 every frame, because dragging places it at a world point
        // converted from the screen depth dist.z.
        Vector3 fixposition = transform.position;
        fixposition.z = 0;
        transform.position = fixposition;
        if (!Input.GetMouseButton(0))
        {
            pressCounter = 0f;
            dragReady = 0;
            MasterCameraScript.turnOffDragging();
        }



        // overPlayer is only true between OnMouseDown and OnMouseUp on this object's collider, so
        // pressing elsewhere never arms the drag.
        if (Input.GetMouseButton(0) && overPlayer == true)
        {
            dragReady = 1;
            MasterCameraScript.turnOnDragging();
        }



    }

    void OnMouseDown()
    {
        Debug.Log(" OVER player");        
        overPlayer = true;

    }

    void OnMouseUp()
    {
        Debug.Log(" EXIT player");
        overPlayer = false;
    }

    //if player is clicked and does not drag 
    public void OnPointerClick(PointerEventData eventData)
    {
        Debug.Log("only fire when player clicked");

        // Uses the offset and depth stored by the most recent OnBeginDrag.
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x - posX, Input.mousePosition.y - posY, dist.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint);
        transform.position = curPosition;
        transform.position = transform.position;
    }

    //when click and drag is activated

    void IBeginDragHandler.OnBeginDrag(PointerEventData eventData)
    {
        if (dragReady == 1) //only when dragging 
        {
            MasterCameraScript.turnOnDragging(); 
            // Keeps the offset between the pointer and the piece's screen position so the piece
            // does not jump to the cursor. With the piece at screen (200, 300) and the mouse at
            // (210, 305), posX is 10 and posY is 5; a later mouse at (260, 405) then puts the
            // piece at screen (250, 400).
            dist = Camera.main.WorldToScreenPoint(transform.position);
            posX = Input.mousePosition.x - dist.x;
            posY = Input.mousePosition.y - dist.y;

            // Saves the original parent so OnEndDrag can ignore a drop back onto it.
            parentToReturnTo = this.transform.parent;
            snapBackParent = parentToReturnTo.gameObject;
            currentObjectName = gameObject.name;
            Debug.Log("OnBeginDrag!         ******");
            MasterCameraScript.turnOnDragging();
            DropZoneBlanket.SetActive(true);
            ZoneBlanketScript.loadHighlights();
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        // Reuses the offset and the original screen depth dist.z, so the converted point keeps the
        // piece at the same distance from the camera.
        if (dragReady == 1)
        {
            //Track mouse postion. 
            Vector3 curScreenPoint = new Vector3(Input.mousePosition.x - posX, Input.mousePosition.y - posY, dist.z);
            //Convert screen postion to world point and pass it to move object
            Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint);
            transform.position = curPosition;
            transform.position = transform.position;


        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        // end drag, look for collision to place, turn off blanket & open cloud 

        Debug.Log("dragend!         ******");
        DropZoneBlanket.SetActive(false);
        ZoneBlanketScript.closeHighlights(); 
        bool placed = false;
		// A drop onto the piece's own starting parent counts as no drop.
		if (collidingGameObj != null && collidingGameObj != snapBackParent)
		{
			Debug.Log(collidingGameObj.name + " colliding!!");
			IPlayerContainer container = collidingGameObj.GetComponent<IPlayerContainer>();
			// The location is updated only when the container accepts the player; if placePlayer
			// returns false, placed stays false.
			if (container != null && container.placePlayer(playerHex))
			{
				playerHex.SetNewPlayerLocation(collidingGameObj.name, collidingGameObj.transform);
				placed = true;
				MasterCameraScript.turnOffDragging();
			}
		}

        //if was not able to place then set back 
        if (!placed) 
        {
            Debug.Log("Trying to put player back");
            childOverlay.SetActive(false);

            // Both outcomes disable the parent HorizontalLayoutGroup and enable it again 0.1 s
            // later through the method named in the Invoke string, which makes the group lay out
            // its children afresh. Renaming LayoutGroupDelay means changing this string too.
            GetComponentInParent<HorizontalLayoutGroup>().enabled = false;
            Invoke("LayoutGroupDelay", .1f);
        }
        else
        {
            childOverlay.SetActive(false);
            GetComponentInParent<HorizontalLayoutGroup>().enabled = false;
            Invoke("LayoutGroupDelay", .1f);
        }
        MasterCameraScript.turnOffDragging();
    }

    //helper method 
    void LayoutGroupDelay()
    {
        GetComponentInParent<HorizontalLayoutGroup>().enabled = true;
        childOverlay.SetActive(true);
    }

    //collision detection for highlighting 
    private void OnTriggerEnter2D(Collider2D other)
    {
    }

    private void OnTriggerStay2D(Collider2D other)
    {
        collidingGameObj = other.gameObject;
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        Debug.Log("trigger exit");
        collidingGameObj = null;
    }
}
