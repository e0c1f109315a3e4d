/*
 * Fills and opens a panel describing a training room: its title, one of five room images chosen by
 * exact name, and per-level training times and values read from the room's training matrix.
 * PullRoomInfo finds the room GameObject by id, reads the matrix from its TrainingRoom, and
 * activates the panel last.
 */
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;

public class TrainingRoomInfoDisplay : MonoBehaviour
{
    [Header("UI Elements")]
    public Text TopText;
    public GameObject PassingTouch;
    public GameObject FieldGoal;
    public GameObject ExtraPoint;
    public GameObject Reception;
    public GameObject RushingYard;
    [Header("Training Time Texts")]
    public Text[] trainingTimes;
    [Header("State Value Texts")]
    public Text[] stateValues;

    private string roomInfo;

    public void PullRoomInfo(string info, string id)
    {
        Debug.Log("info is being processed");
        // roomInfo is stored before SetRoomImage runs because the Field Goal case rebuilds the
        // title from it.
        roomInfo = info;
        TopText.text = roomInfo;
        SetRoomImage(roomInfo);
        GameObject room;

        room = GameObject.Find(id);

        Debug.Log(room);
        // Index [0, 0, i] holds the times shown with an m suffix and [0, 1, i] holds the values;
        // neither Text array may be longer than the matrix's third dimension.
        double[,,] matrix = room.GetComponent<TrainingRoom>().getTrainingMatrix();
        for (int i = 0; i < trainingTimes.Length; i++)
        {
            trainingTimes[i].text = "" + matrix[0, 0, i] + "m";
        }
        for (int i = 0; i < stateValues.Length; i++)
        {
            stateValues[i].text = "" + matrix[0, 1, i];
        }
        gameObject.SetActive(true);
    }

    private void SetRoomImage(string name)
    {
        PassingTouch.SetActive(false);
        FieldGoal.SetActive(false);
        ExtraPoint.SetActive(false);
        Reception.SetActive(false);
        RushingYard.SetActive(false);

        // Names must match exactly; any other name leaves all five images hidden.
        if (name == "Passing Touchdown Room")
        {
            PassingTouch.SetActive(true);
        }
        else if (name == "Field Goal Room")
        {
            TopText.text = roomInfo + " [points per yard]";
            FieldGoal.SetActive(true);
        }
        else if (name == "Extra Point Room")
        {
            ExtraPoint.SetActive(true);
        }
        else if (name == "Reception Room")
        {
            Reception.SetActive(true);
        }
        else if (name == "Rushing Yard Room")
        {
            RushingYard.SetActive(true);
        }

    }
}
