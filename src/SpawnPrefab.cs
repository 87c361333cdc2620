/*
 * Once the networked level has loaded, spawns the player prefab over the network at this object's
 * own position and rotation. When a player disconnects, it clears that player's buffered RPCs in
 * group 0 and destroys their network objects.
 */
using System;
using UnityEngine;
[Serializable]
public class SpawnPrefab : MonoBehaviour
{
	public Transform playerPrefab;
	public SpawnPrefab() : base()
	{
	}
	public virtual void OnNetworkLoadedLevel()
	{
		Network.Instantiate(this.playerPrefab, this.transform.position, this.transform.rotation, 0);
	}
	public virtual void OnPlayerDisconnected(NetworkPlayer player)
	{
		Debug.Log("Server destroying player");
		Network.RemoveRPCs(player, 0);
		Network.DestroyPlayerObjects(player);
	}
	public virtual void Main()
	{
	}
}
