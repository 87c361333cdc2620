/*
 * Toggles the locked cursor with cursorLockKey, starting from lockOnDefault, and can pause camera
 * rotation while the cursor is unlocked.
 */
using System;using UnityEngine;
[Serializable]
public class MCCursorLock:MonoBehaviour
{
public string cursorLockKey;
public bool disableRotOnUnlock;
public bool lockOnDefault;
private MasterCamera mc;
private CameraRotation rotModeBuffer;
public MCCursorLock()
{
this.cursorLockKey=(@"g");
this.disableRotOnUnlock=true;
}
public void Awake()
{
this.mc=(this.GetComponent(@"MasterCamera") as MasterCamera);
this.rotModeBuffer=this.mc.cameraRotationMode;
Screen.lockCursor=this.lockOnDefault;
}
public void Update()
{
if(Input.GetKeyDown(this.cursorLockKey))
{
Screen.lockCursor=!Screen.lockCursor;
if(this.disableRotOnUnlock && !Screen.lockCursor)
{
this.rotModeBuffer=this.mc.cameraRotationMode;
this.mc.cameraRotationMode=CameraRotation.None;
}
else
{
// Relocking, or any toggle while disableRotOnUnlock is off, writes the saved mode back. Awake
// seeds the buffer, so the first relock restores the starting mode.
this.mc.cameraRotationMode=this.rotModeBuffer;
}
}
}
}
