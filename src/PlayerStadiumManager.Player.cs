using UnityEngine;

public partial class PlayerStadiumManager
{
    /// <summary>
    /// Hold timer of one stadium figure, read by LongPress. A press that starts on the figure's
    /// collider counts dragTimer up while the button stays down; releasing the button clears it.
    /// </summary>
    public class Player : MonoBehaviour
    {
        public bool playerDragTimerComplete;
        public bool isDragging;
        /// <summary>
        /// Grows by 0.5 per frame while the figure is held, like Dragv2's pressCounter, so it
        /// counts frames, not seconds. LongPress sets it back to 0 when the figure starts dragging.
        /// </summary>
        public float dragTimer;

        bool pressedOnPlayer;

        void Update()
        {
            // Letting go ends the hold, so the next drag needs a fresh press-and-hold.
            if (!Input.GetMouseButton(0))
            {
                pressedOnPlayer = false;
                dragTimer = 0f;
                playerDragTimerComplete = false;
                isDragging = false;
            }

            if (Input.GetMouseButton(0) && pressedOnPlayer == true)
            {
                dragTimer = dragTimer + 0.5f;
                // Reaches 2 on the fourth held frame, so a short tap never completes the timer.
                if (dragTimer >= 2)
                {
                    playerDragTimerComplete = true;
                }
            }
        }

        void OnMouseDown()
        {
            pressedOnPlayer = true;
        }
    }
}
