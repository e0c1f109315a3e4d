using System.Collections.Generic;
using UnityEngine;

/* the multiple players container that tracks the temporary aspect of player travel, so that all
 * players are tracked accurately. This grabs previous player container, and has them removed.
 * After the players are removed, the unplaced players are then added to the new container, and are
 * then poisitoned within the new container.
 */

public class MultiplePlayerContainer : IPlayerContainer {

    private List<PlayerMono> playerList;
    public int maxPlayers;

    private Transform parent;
    private string loc;

    public MultiplePlayerContainer(int maxPlayers, string locationName, Transform parent) {
        playerList = new List<PlayerMono>();
        this.maxPlayers = maxPlayers;
        this.loc = locationName;
        this.parent = parent;
    }

    /// <summary>
    /// When full the call returns false and the player keeps their current container. Otherwise the
    /// player is first removed from the container found in the parent hierarchy so that no two
    /// containers hold them.
    /// </summary>
    public bool placePlayer(PlayerMono player) {
        if (playerList.Count < maxPlayers) {
            IPlayerContainer oldContainer = player.gameObject.GetComponentInParent<IPlayerContainer>();
            if (oldContainer != null) {
                oldContainer.removePlayer(player);
            }
            playerList.Add(player);
            player.SetNewPlayerLocation(loc, this.parent);
            return true;
        }

        return false;
    }

    public void removePlayer(PlayerMono player) {
        // Removing a player who is not in the list does nothing.
        playerList.Remove(player);
    }
}
