/*
 * Declares a MonoBehaviour that has no members and adds no behaviour.
 */
using UnityEngine;

public class ObjectLogic : MonoBehaviour {
    
}
