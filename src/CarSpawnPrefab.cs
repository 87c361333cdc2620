/*
 * Once a networked level has loaded, spawns the player prefab over the network at a random spot.
 * When a player disconnects, it removes that player's buffered RPCs and network objects.
 */
using System;
using UnityEngine;
[Serializable]
public class CarSpawnPrefab : MonoBehaviour
{
	public Transform playerPrefab;
	public CarSpawnPrefab() : base()
	{
	}
	public virtual void OnNetworkLoadedLevel()
	{
		Vector3 position = default(Vector3);
		// x and z each fall between 0 and 20, so spawns land in a 20 by 20 square at height 4; a
		// random value of 0.5 gives 10.
		position.x = 20f * UnityEngine.Random.value;
		position.y = 4f;
		position.z = 20f * UnityEngine.Random.value;
		Network.Instantiate(this.playerPrefab, position, this.transform.rotation, 0);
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
