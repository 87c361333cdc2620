/*
 * Saves a screenshot of every frame into a fresh folder. Start fixes the capture framerate so
 * frames are evenly spaced in game time, and picks the folder; Update then writes one numbered
 * file per frame.
 */
using System;
using System.IO;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class CaptureScreenShot : MonoBehaviour
{
	public virtual void Start()
	{
		Time.captureFramerate = frameRate;
		realFolder = folder;
		int count = 1;
		// If the base name is taken, tries the name with 1, then 2, and so on, until a name is
		// unused, so earlier captures are never overwritten.
		while (Directory.Exists(realFolder))
		{
			realFolder = RuntimeServices.op_Addition(folder, count);
			count++;
		}
		Directory.CreateDirectory(realFolder);
	}
	
	public virtual void Update()
	{
		string name = Time.frameCount.ToString();
		// Left-pads the frame number with zeros to four digits, so frame 37 gives "0037 shot.png";
		// numbers above 9999 stay unpadded.
		while (name.Length < 4)
		{
			name = RuntimeServices.op_Addition(0, name);
		}
		name = RuntimeServices.op_Addition(name, " shot.png");
		Application.CaptureScreenshot(RuntimeServices.op_Addition(RuntimeServices.op_Addition(realFolder, "/"), name));
	}
	
	public virtual void Main()
	{
	}
	
	public CaptureScreenShot()
	{
		folder = "ScreenshotFolder";
		frameRate = 25;
		realFolder = string.Empty;
	}
	
	public string folder;
	public int frameRate;
	private string realFolder;
}
