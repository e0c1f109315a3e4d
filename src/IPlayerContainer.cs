/// <summary>
/// Anything a player can be dropped into: a training room, a locker, a concession stand.
/// </summary>
public interface IPlayerContainer {
    bool placePlayer(PlayerMono player);
    void removePlayer(PlayerMono player);
}
