using UnityEngine;
using Sfs2X;


//make overlay for slidetray.cs
public class RoomTrigger : MonoBehaviour {
	public SlideTray SlideTrayScript;

	private string roomName;
	private string zoneID;

	//pull up the event and drop it in slide tray
	void OnMouseUp() {
		SlideTrayScript.RoomTrigger(nameGetter(),idGetter());
	}

	/// <summary>
	/// Returns the previous roomName, or null, when the parent is neither a training room nor a
	/// concession.
	/// </summary>
	public string nameGetter() {
		if(this.gameObject.GetComponentInParent<TrainingRoom>() != null) {
			roomName = this.gameObject.GetComponentInParent<TrainingRoom>().getNiceName();
		} else if(this.gameObject.GetComponentInParent<ConcessionZone>() != null) {
			roomName = "Concessions";
		}
		return roomName;
	}

    /// <summary>
    /// The zone id is the name of the direct parent object, so the trigger must sit directly under
    /// its zone.
    /// </summary>
    public string idGetter() {
		zoneID = transform.parent.name;
		return zoneID;
	}
}
