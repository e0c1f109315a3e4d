using UnityEngine;

/// <summary>
/// Holds at most one player. A null player field means the slot is empty.
/// </summary>
public class SinglePlayerContainer : IPlayerContainer {

    private PlayerMono player;
    private Transform parent;
    private string loc;

    public SinglePlayerContainer(string locationName, Transform parent) {
        loc = locationName;
        this.parent = parent;
    }

    /// <summary>
    /// When the slot is already taken the call returns false and nothing changes.
    /// </summary>
    public bool placePlayer(PlayerMono player) { //if there is not a player, place a new player. 
        if(this.player == null) {
            IPlayerContainer oldContainer = player.gameObject.GetComponentInParent<IPlayerContainer>(); //find the old player container
            if(oldContainer != null) {
                oldContainer.removePlayer(player); //remove the old player container so there isnt an overlay situation like with the super stars
            }

            this.player = player; 
            player.SetNewPlayerLocation(loc, this.parent); //set the players new location
            return true;

        }

        return false;
    }

    /// <summary>
    /// Only clears the slot when the same player is passed in; removing anyone else has no effect.
    /// </summary>
    public void removePlayer(PlayerMono player) {
        if(player == this.player) {
            this.player = null;
        }
    }

    public PlayerData getPlayerData() {
      
        if(empty()) {
            return null;
        }

        return player.playerObj;
    }

    /// <summary>
    /// Returns null when the slot is empty.
    /// </summary>
    public PlayerMono getPlayerHex() {
        return player;
    }

    public bool empty() {
        if(player == null) {
            return true;
        }

        return false;
    }
}
