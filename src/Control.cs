using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// Remote controls for Inputs: phones and tablets connect to this machine's server, press and release
/// named inputs and send axis values. Each device gets a player number 0..7, and PlayerConnected(number)
/// goes to the scene's objects. RPCs to a device go to the one chosen with SetDestination.
/// </summary>
[System.Serializable]
[RequireComponent(typeof(NetworkView))]
public class Control : MonoBehaviour
{
	public int port = 25000;
	/// <summary>
	/// True while a device is connected.
	/// </summary>
	public bool activated
	{
		get { return System.Array.IndexOf(used, true) != -1; }
	}
	Inputs target;
	NetworkPlayer destination;
	NetworkPlayer[] devices = new NetworkPlayer[8];
	bool[] used = new bool[8];
	Dictionary<string, float> axes = new Dictionary<string, float>();
	Dictionary<string, float>[] playerAxes = new Dictionary<string, float>[8];
	public void SetTarget(Inputs inputs)
	{
		target = inputs;
	}
	public void StartServer()
	{
		Network.InitializeServer(devices.Length, port, false);
	}
	public void StopServer()
	{
		Network.Disconnect();
		for(int a = 0; a < used.Length; a++)
			used[a] = false;
		axes.Clear();
		target.ClearMe();
	}
	public float GetAxis(string name)
	{
		float value;
		return axes.TryGetValue(name, out value) ? value : 0;
	}
	public float GetAxis(string name, int player)
	{
		float value;
		return playerAxes[player] != null && playerAxes[player].TryGetValue(name, out value) ? value : 0;
	}
	public void SetDestination(int player)
	{
		destination = devices[player];
	}
	public void SetColor(int r, int g, int b)
	{
		networkView.RPC("SetColor", destination, r, g, b);
	}
	public void SendInfo(int x, int y, int width, int height, string text, int n)
	{
		networkView.RPC("SendInfo", destination, x, y, width, height, text, n);
	}
	public void SendImage(Texture2D image)
	{
		networkView.RPC("SendImage", destination, image);
	}
	int Number(NetworkPlayer player)
	{
		for(int a = 0; a < devices.Length; a++)
			if(used[a] && devices[a] == player)
				return a;
		return -1;
	}
	void OnPlayerConnected(NetworkPlayer player)
	{
		int nr = System.Array.IndexOf(used, false);
		if(nr == -1)
			return;
		used[nr] = true;
		devices[nr] = player;
		playerAxes[nr] = new Dictionary<string, float>();
		foreach(GameObject obj in FindObjectsOfType(typeof(GameObject)))
			obj.SendMessage("PlayerConnected", nr, SendMessageOptions.DontRequireReceiver);
	}
	void OnPlayerDisconnected(NetworkPlayer player)
	{
		int nr = Number(player);
		if(nr != -1)
		{
			used[nr] = false;
			foreach(string name in playerAxes[nr].Keys)
				axes.Remove(name);
		}
		target.ClearMe();
	}
	[RPC]
	void Press(string name)
	{
		target.Pressed(name);
	}
	[RPC]
	void Release(string name)
	{
		target.Released(name);
	}
	[RPC]
	void SetAxis(string name, float value, NetworkMessageInfo info)
	{
		axes[name] = value;
		int nr = Number(info.sender);
		if(nr != -1)
			playerAxes[nr][name] = value;
	}
}
