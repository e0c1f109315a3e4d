using UnityEngine;

public partial class PlayerStadiumManager
{
    public class Player : MonoBehaviour
    {
        public bool playerDragTimerComplete;
        public bool isDragging;
        public float dragTimer;
    }
}
