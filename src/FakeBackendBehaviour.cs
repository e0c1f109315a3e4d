/// <summary>
/// Answers training requests locally instead of through the server: a start begins the room's
/// training at once, and a stop ends it at the player's current modifier level plus one when bought
/// or finished, or at the current level when reset.
/// </summary>
public class FakeBackendBehaviour : ITRBackendBehaviour
{
    private TrainingRoom trainingRoom;
    private string scoreType;

    public FakeBackendBehaviour(TrainingRoom trainingRoom, string scoreType)
    {
        this.trainingRoom = trainingRoom;
        this.scoreType = scoreType;
    }

    public void startTraining(PlayerData player)
    {
        trainingRoom.startTraining();
    }

    public void stopTraining(PlayerData player, bool resetIfNotFinished = true, bool bought = false)
    {
        if (bought) { trainingRoom.stopTraining(player.getModlvl(scoreType) + 1, player); return; }
        if (resetIfNotFinished)
        {
            trainingRoom.stopTraining(player.getModlvl(scoreType), player);
        }
        else
        {
            trainingRoom.stopTraining(player.getModlvl(scoreType) + 1, player);
        }
    }
}
