/// <summary>
/// Where a training room sends the start and stop of a player's training.
/// </summary>
public interface ITRBackendBehaviour
{
    void startTraining(PlayerData player);
    void stopTraining(PlayerData player, bool resetIfNotFinished = true, bool bought = false);
}
