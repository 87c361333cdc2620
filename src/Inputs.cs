/*
 * Static input manager that keeps one persistent instance, maps named buttons to up to three key
 * codes and named axes to buttons or mouse movement, and also accepts presses and axis values from
 * a Control component on the same object. Start builds a default serialized string from the
 * inspector arrays and loads either saved PlayerPrefs data or those defaults into the static
 * inputs and axis tables. Queries such as GetButton and GetAxis read those tables, the
 * remote-pressed name list and the lock slots. Display draws the pause menu pages and drives key
 * rebinding through SetKey, AskKey and CheckKey, saving the result back to PlayerPrefs.
 */
using UnityEngine;
[System.Serializable]
[AddComponentMenu("Input Manager/Inputs")]
public class Inputs : MonoBehaviour
{
	/// <summary>
	/// Active tables filled only by Load; every query reads these, so they stay unset until Start
	/// has run Init.
	/// </summary>
	public static InputData[] inputs;
	/// <summary>
	/// Holds plain and mouse axes in record order; Display takes the mouse axes to be the last
	/// mouseAmount entries, which matches the default order built in Start.
	/// </summary>
	public static Axis[] axis;
	public InputData[] defaultInputs;
	public Axis[] defaultAxis;
	public MouseAxis[] defaultMouseAxis;
	public bool ipodEnableOnStart;
	public static bool enableIpod;
	public bool loadFromPrefs;
	/// <summary>
	/// True while AskKey must wait for a call where Input.inputString is empty before it captures a
	/// new binding.
	/// </summary>
	static bool keydown = false;
	public static Control control;
	/// <summary>
	/// Names of buttons currently held on the remote device, added by Pressed and removed by
	/// Released.
	/// </summary>
	public static UnityScript.Lang.Array currentInput;
	/// <summary>
	/// Number of mouse axis records found by the last Load.
	/// </summary>
	static int mouseAmount;
	static bool setkey = false;
	/// <summary>
	/// One slot per input, then per axis, then per mouse axis, created in Start; an empty string
	/// means unlocked, otherwise the slot holds the locked name.
	/// </summary>
	public static UnityScript.Lang.Array locks;
	/// <summary>
	/// Count of locks set; while it is zero the Locked lookups skip their check entirely.
	/// </summary>
	public static int nrOfLocks = 0;
	/// <summary>
	/// Serialized defaults: records separated by '$' and fields by ';', ending with an empty record
	/// after the final '$'.
	/// </summary>
	static string defaultcontrols = "";
	/// <summary>
	/// Name of the input waiting for a new key; empty when no rebinding is in progress.
	/// </summary>
	public static string keytoset = "";
	/// <summary>
	/// Name last released on the remote, consumed once by GetButtonUp.
	/// </summary>
	public static string lastInput = "";
	/// <summary>
	/// Draws one page of the pause menu per GUI call and returns the next page: 1 to stay, 3 for
	/// the controls page, 2 for the options page, 0 when play should continue; showControls selects
	/// which page is drawn.
	/// </summary>
	public static int Display(object showControls)
	{
		if (!(bool) showControls)
		{
			GUI.Label(new Rect(10, 10, 200, 30), "Quality Settings");
			if (GUI.Toggle(new Rect(10, 30, 70, 18), QualitySettings.currentLevel == QualityLevel.Fast, "Low"))
				QualitySettings.currentLevel = QualityLevel.Fast;
			if (GUI.Toggle(new Rect(90, 30, 70, 18), QualitySettings.currentLevel == QualityLevel.Good, "Medium"))
				QualitySettings.currentLevel = QualityLevel.Good;
			if (GUI.Toggle(new Rect(170, 30, 70, 18), QualitySettings.currentLevel == QualityLevel.Beautiful, "High"))
				QualitySettings.currentLevel = QualityLevel.Beautiful;
			// Mouse axes are read from the end of the axis table and drawn bottom-up: with 3 axes
			// and mouseAmount 2, index 2 lands at y 65 and index 1 at y 95.
			if(mouseAmount > 0)
			{
				int a = axis.Length - mouseAmount;
				for(;a < axis.Length;a++)
				{
					MouseAxis axes = axis[a] as MouseAxis;
					GUI.Label(new Rect(10, 65 + (axis.Length-1 - a)*30, 200, 30), axes.name + " Sensitivity");
					axes.inverted = GUI.Toggle(new Rect(180, 63 + (axis.Length-1 - a) * 30, 50, 18), axes.inverted, "Invert");
					// The slider keeps sensitivity within 1 to 30, and GetAxis uses it directly as
					// a multiplier.
					axes.sensitivity = GUI.HorizontalSlider(new Rect(20, 81 + (axis.Length-1 - a) * 30, 210, 5), axes.sensitivity, 1, 30);
				}
			}
			GUI.Label(new Rect(10, 165, 200, 30), "Ipod Controls");
			// Toggle returns the new state, so a mismatch means the user clicked; the remote
			// server is then started or stopped to match.
			if(GUI.Toggle(new Rect(160, 165, 80, 18), enableIpod, !enableIpod?"disabled":"enabled") != enableIpod)
			{
				enableIpod = !enableIpod;
				if(enableIpod && control)
					control.StartServer();
				else if(control)
					control.StopServer();
			}
			if (GUI.Button(new Rect(15, 255, 100, 20), "Controls"))
			{
				showControls = true;
				return 3;
			}
			if (GUI.Button(new Rect(135, 255, 100, 20), "Continue"))
			{
				// Unpauses and recaptures the cursor before handing control back to the game.
				Time.timeScale = 1;
				Screen.lockCursor = true;
				showControls = false;
				return 0;
			}
		}
		else
		{
			int number = 0;
			// Locked inputs are hidden, and number counts only the shown rows so the list has no
			// gaps.
			for (int a = 0; a < inputs.Length; a++)
			if(Locked(a) == -1)
			{
				// Clicking a name starts capture for it; AskKey then binds the next mouse button
				// or key.
				if (GUI.Button(new Rect(10, 20 + number * 20, 150, 20), inputs[a].name))
				{
					Inputs.SetKey(inputs[a].name);
					setkey = true;
					keydown = true;
				}

				string txt = inputs[a].primary;
				
				if (inputs[a].secondary != "")
					txt += " / " + inputs[a].secondary;

				GUI.Label(new Rect(160, 20 + number * 20, 150, 20), txt);
				number++;
			}
			// These buttons are ignored while a key is being captured, so a click meant as a
			// binding cannot leave the page.
			if (GUI.Button(new Rect(22, 295, 80, 20), "Options") && !setkey)
			{
				showControls = false;
				// Saved under the same PlayerPrefs key that Start reads when loadFromPrefs is set.
				PlayerPrefs.SetString("Inputs" +Application.absoluteURL, Save());
				return 2;
			}
			if (GUI.Button(new Rect(126, 295, 80, 20), "Defaults") && !setkey)
				Default();
			if (GUI.Button(new Rect(238, 295, 80, 20), "Continue") && !setkey)
			{
				PlayerPrefs.SetString("Inputs" + Application.absoluteURL, Save());
				Time.timeScale = 1;
				showControls = false;
				return 0;
			}
			if(setkey)
			{
				GUI.Button(new Rect(0, 0, Screen.width, Screen.height), "", GUI.skin.GetStyle("label"));
				Rect box = new Rect(40, 120, 250, 80);
				GUI.Box(box, "");
				GUI.Label(new Rect(box.x + 10, box.y + 10, box.width, box.height), "Enter a key for " + keytoset);
				GUI.Label(new Rect(box.x + 10, box.y + 30, box.width, box.height), "Or press escape to cancel");
				// Capture stays open until AskKey reports false after binding or cancelling.
				setkey = Inputs.AskKey();
			}
		}
		return 1;
	}
	/// <summary>
	/// Called once per GUI event while capture is open; returns true to keep waiting and false once
	/// a key is bound or Escape cancels, clearing keytoset in both cases so SetKey(name) can start
	/// a new capture.
	/// </summary>
	public static bool AskKey()
	{
		// While keydown is set nothing is captured; it clears only on a call where no characters
		// were typed this frame.
		if(!keydown)
		{
			if(Event.current.type == EventType.MouseDown)
			{
				if(Event.current.button == 0)
				{
					// The enum name, such as Mouse0, becomes the text shown in the controls list.
					SetKey(keytoset, KeyCode.Mouse0, KeyCode.Mouse0 + string.Empty);
					keytoset = "";
					return false;
				}
				else if(Event.current.button == 1)
				{
					SetKey(keytoset, KeyCode.Mouse1, KeyCode.Mouse1 + string.Empty);
					keytoset = "";
					return false;
				}
				else if(Event.current.button == 2)
				{
					SetKey(keytoset, KeyCode.Mouse2, KeyCode.Mouse2 + string.Empty);
					keytoset = "";
					return false;
				}
			}
			if(Event.current.isKey)
			{
				if(Event.current.keyCode == KeyCode.Escape)
				{
					keytoset = "";
					return false;
				}
				SetKey(keytoset, Event.current.keyCode, Event.current.keyCode + string.Empty);
				keytoset = "";
				return false;
			}
			// A shift press is detected through the event modifier, and Input.GetKey decides which
			// side gets bound.
			if(Event.current.shift)
			{
				if(Input.GetKey(KeyCode.LeftShift))
					SetKey(keytoset, KeyCode.LeftShift, KeyCode.LeftShift + string.Empty);
				else
					SetKey(keytoset, KeyCode.RightShift, KeyCode.RightShift + string.Empty);
				keytoset = "";
				return false;
			}
		}
		else if(Input.inputString.Length == 0)
			keydown = false;
		return true;
	}
	/// <summary>
	/// Keeps a single instance: if any other Inputs exists, this object destroys itself before
	/// doing any setup.
	/// </summary>
	public void Start()
	{
		Inputs[] objs = GameObject.FindObjectsOfType(typeof(Inputs)) as Inputs[];
		foreach(Inputs obj in objs) // if there are more copies of the script there will be destroyed
			if(obj != this)
			{
				GameObject.DestroyImmediate(gameObject);
				return;
			}
		GameObject.DontDestroyOnLoad(gameObject); // to remain after changing levels
		enableIpod = ipodEnableOnStart;
		currentInput = new UnityScript.Lang.Array();
		control = GetComponent(typeof(Control)) as Control;
		if(control)
		{
			control.SetTarget(this);
			if(enableIpod)
				control.StartServer();
			else
				control.StopServer();
		}
		string temp = "";
		locks = new UnityScript.Lang.Array();
		// With loadFromPrefs off, temp stays empty, which Init treats as too short and so loads
		// the defaults.
		if(loadFromPrefs)
			temp = PlayerPrefs.GetString("Inputs"+Application.absoluteURL);
		defaultcontrols = "";
		// Defaults are serialized as inputs, then axes, then mouse axes; this fixes both the
		// record count Load checks and the lock slot layout.
		for(int a = 0; a < defaultInputs.Length; a++)
		{
			defaultcontrols += defaultInputs[a].Print() + "$";
			locks.Push("");
		}
		for(int a = 0; a < defaultAxis.Length; a++)
		{
			defaultcontrols += defaultAxis[a].Print() + "$";
			locks.Push("");
		}
		for(int a = 0; a < defaultMouseAxis.Length; a++)
		{
			defaultcontrols += defaultMouseAxis[a].Print() + "$";
			locks.Push("");
		}
		Init(temp);
	}
	/// <summary>
	/// Encodes the owner IP of the Control's network view as hex through ToHex; empty when the iPod
	/// control is off.
	/// </summary>
	public static string ConnectionCode()
	{
		if (enableIpod)
			return ToHex(control.networkView.owner.ipAddress);
		return "";
	}
	public void Init(string controls)
	{
		// Strings of five characters or fewer are treated as no saved data.
		if(controls.Length > 5)
			Load(controls);
		else
			Default();
	}
	public void Pressed(string name)
	{
		currentInput.Push(name);
	}
	public void ClearMe()
	{
		currentInput.Clear();
	}
	/// <summary>
	/// Removes the last matching entry, so if a name was pressed twice one copy remains; lastInput
	/// is set even when nothing matched.
	/// </summary>
	public void Released(string name)
	{
		int index = -1;
		for(int a = 0; a < currentInput.length; a++)
			if(object.Equals(currentInput[a], name))
				index = a;
		if(index != -1)
			currentInput.RemoveAt(index);
		lastInput = name;
	}
	/// <summary>
	/// Appends the player number to the name, so "Jump" with 2 looks up "Jump2".
	/// </summary>
	public static bool GetButton(string name, int player)
	{
		return GetButton(name + player);
	}
	/// <summary>
	/// A locked name never reads as pressed. Otherwise a remote press wins, then any of the three
	/// bound key codes counts; unknown names return false.
	/// </summary>
	public static bool GetButton(string name)
	{
		if(Locked(name) != -1)
			return false;
		if(currentInput.length > 0)
		{
			for(int a = 0; a < currentInput.length; a++)
			{
				if(object.Equals(currentInput[a], name))
					return true;
			}
		}
		int v = GetInputs(name);
		if(v != -1)
		{
			if(!GetKey(inputs[v].primarykeycode) && !GetKey(inputs[v].secondarykeycode) && !GetKey(inputs[v].tertiarykeycode))
				return false;
			else
				return true;
		}
		else
			return false;
	}
	/// <summary>
	/// Indexes inputs directly; Locked(nr) works here because the first lock slots share their
	/// input's index.
	/// </summary>
	public static bool GetButton(int nr)
	{
		if(Locked(nr) != -1)
			return false;
		if(currentInput.length > 0)
		{
			for(int a = 0; a < currentInput.length; a++)
			{
				if(object.Equals(currentInput[a], inputs[nr].name))
					return true;
			}
		}
		if(!GetKey(inputs[nr].primarykeycode) && !GetKey(inputs[nr].secondarykeycode) && !GetKey(inputs[nr].tertiarykeycode))
			return false;
		else
			return true;
	}
	/// <summary>
	/// Slots cleared by CheckKey hold 0, which is KeyCode.None, so they never read as pressed.
	/// </summary>
	public static bool GetKey(KeyCode code)
	{
		if(code != KeyCode.None)
			return Input.GetKey(code);
		return false;

	}
	public static bool GetKeyDown(KeyCode code)
	{
		if(code != KeyCode.None)
			return Input.GetKeyDown(code);
		return false;

	}
	public static bool GetKeyUp(KeyCode code)
	{
		if(code != KeyCode.None)
			return Input.GetKeyUp(code);
		return false;
	}
	public static bool GetButtonDown(string name, int player)
	{
		return GetButtonDown(name + player);
	}
	public static bool GetButtonDown(string name)
	{
		if(Locked(name) != -1)
			return false;
		if(currentInput.length > 0)
		{
			for(int a = 0; a < currentInput.length; a++)
			{
				if(object.Equals(currentInput[a], name))
					return true;
			}
		}
		int v = GetInputs(name);
		if(v != -1)
		{
			if(!GetKeyDown(inputs[v].primarykeycode) && !GetKeyDown(inputs[v].secondarykeycode) && !GetKeyDown(inputs[v].tertiarykeycode))
				return false;
			else
				return true;
		}
		else
			return false;
	}
	public static bool GetButtonUp(string name, int player)
	{
		return GetButtonUp(name + player);
	}
	/// <summary>
	/// A release comes either from the remote through lastInput, reported once and then cleared, or
	/// from a bound key code going up this frame.
	/// </summary>
	public static bool GetButtonUp(string name)
	{
		if(Locked(name) != -1)
			return false;
		if(lastInput == name)
		{
			Debug.Log("in");
			lastInput = "";
			return true;
		}
		else
		{
			int v = GetInputs(name);
			if(v != -1)
			{
				if(!GetKeyUp(inputs[v].primarykeycode) && !GetKeyUp(inputs[v].secondarykeycode) &&  !GetKeyUp(inputs[v].tertiarykeycode))
					return false;
				else
					return true;
			}
			else
				return false;
		}
	}
	/// <summary>
	/// The remote value is read first. A mouse axis divides it by 10, adds the mouse reading and
	/// multiplies by sensitivity: remote 5, Get 0.2, sensitivity 10 gives (0.5 + 0.2) * 10 = 7. A
	/// button axis replaces the value with 1 or -1 while its positive or negative input is held,
	/// positive winning, and otherwise keeps the remote value.
	/// </summary>
	public static float GetAxis(string name)
	{
		if(Locked(name) != -1)
			return 0;
		float temp = 0;
		if(control && control.activated) // check if control activated
			temp = control.GetAxis(name);
		int axe = FindAxis(name);
		if(axe != -1)
		{
			if(axis[axe].Class() == "MouseAxis")
			{
				temp = temp/10;
				MouseAxis ax = axis[axe] as MouseAxis;
				temp += ax.Get();
				temp = temp * ax.sensitivity;
			}
			else
			{
				// positive and negative are indices into inputs, checked through GetButton(int).
				if(GetButton(axis[axe].positive))
					temp = 1;
				else if(GetButton(axis[axe].negative))
					temp = -1;
			}
		}
		return temp;
	}
	/// <summary>
	/// Reads only one source: the remote player's value when player is 0 or more, or the local
	/// mouse or buttons when it is -1, so temp is still 0 before the mouse scaling here.
	/// </summary>
	public static float GetAxis(string name, int player)
	{
		if(Locked(name) != -1)
			return 0;
		float temp = 0;
		if(player > -1) // player corresponds to a remote control, so if -1 then axis are checked on this device
		{
			if(control && control.activated)
				temp = control.GetAxis(name, player);
		}
		else
		{
			int axe = FindAxis(name);
			if(axe != -1)
			{
				if(axis[axe].Class() == "MouseAxis")
				{
					temp = temp/10;
					MouseAxis ax = axis[axe] as MouseAxis;
					temp += ax.Get();
					temp = temp * ax.sensitivity;
				}
				else
				{
					if(GetButton(axis[axe].positive))
						temp = 1;
					else if(GetButton(axis[axe].negative))
						temp = -1;
				}
			}
		}
		return temp;
	}
	/// <summary>
	/// Linear search returning the first index with that name, or -1.
	/// </summary>
	public static int GetInputs(string name)
	{
		for(int a = 0; a < inputs.Length; a++)
			if(inputs[a].name == name)
				return a;
		return -1;
	}
	public static int FindAxis(string name)
	{
		for(int a = 0; a < axis.Length; a++)
			if(axis[a].name == name)
				return a;
		return -1;
	}
	/// <summary>
	/// Writes inputs then axes as '$'-terminated records, the same form that Load and Start use.
	/// </summary>
	public static string Save()
	{
		string returned = "";
		foreach(InputData d in inputs)
			returned += d.Print() + "$";
		foreach(Axis d in axis)
			returned += d.Print() + "$";
		return returned;
	}
	/// <summary>
	/// Falls back to the defaults when the record count differs from the default string, as after
	/// the inspector arrays change. Records are classified by field count after splitting on ';':
	/// five or more fields make an InputData, exactly four a MouseAxis, two or three a plain Axis;
	/// the empty trailing record has one field and is skipped. The tables are replaced only after
	/// every record is parsed.
	/// </summary>
	public static void Load(string data)
	{
		string[] all = data.Split("$"[0]);
		if(all.Length != defaultcontrols.Split("$"[0]).Length)
		{
			// Recursing with defaultcontrols passes this check, since the counts then match.
			Load(defaultcontrols);
			return;
		}
		UnityScript.Lang.Array temp = new UnityScript.Lang.Array();
		UnityScript.Lang.Array temp2 = new UnityScript.Lang.Array();
		string[] diffr;
		mouseAmount = 0;
		for(int a = 0; a < all.Length; a++)
		{
			diffr = all[a].Split(";"[0]);
			if(diffr.Length >= 5)
			{
				InputData input = new InputData();
				input.name = diffr[0];
				input.primary = diffr[1];
				input.primarykeycode = (KeyCode)int.Parse(diffr[2]);
				input.secondary = diffr[3];
				input.secondarykeycode = (KeyCode)int.Parse(diffr[4]);
				input.tertiarykeycode = (KeyCode)int.Parse(diffr[5]);
				temp.Push(input);
			}
			else if(diffr.Length >= 4)
			{
				mouseAmount++;
				MouseAxis ax = new MouseAxis();
				Debug.Log(ax.Class());
				ax.name = diffr[0];
				ax.direction = diffr[1];
				ax.sensitivity = UnityScript.Lang.UnityBuiltins.parseFloat(diffr[2]);
				ax.inverted = diffr[3] == "1";
				temp2.Push(ax);
			}
			else if(diffr.Length >= 2)
			{
				Axis axees = new Axis();
				axees.name = diffr[0];
				axees.positive = int.Parse(diffr[1]);
				axees.negative = int.Parse(diffr[2]);
				temp2.Push(axees);
			}
		}
		inputs = new InputData[temp.length];
		for(int b = 0; b < temp.length; b++)
			inputs[b] = temp[b] as InputData;
		axis = new Axis[temp2.length];
		for(int b = 0; b < temp2.length; b++)
			axis[b] = temp2[b] as Axis;
	}
	public static void Default()
	{
		Load(defaultcontrols);
	}
	/// <summary>
	/// Starts a capture for name unless one is already in progress; keydown makes AskKey first wait
	/// for typing to stop.
	/// </summary>
	public static void SetKey(object name)
	{
		if(keytoset == "")
		{
			keytoset = (string)name;
			keydown = true;
		}
	}
	/// <summary>
	/// Binds value as the new primary key. The key is first removed from every binding so it drives
	/// only one slot, then the old primary moves to secondary and the old secondary and tertiary
	/// are dropped. Example: primary W, secondary Up, bind S gives primary S, secondary W.
	/// Rebinding W on the same input clears its primary first, so secondary ends empty.
	/// </summary>
	public static void SetKey(object name, object value, object valuename)
	{
		int v = GetInputs((string)name);
		if(v != -1)
		{
			CheckKey((KeyCode)value);
			inputs[v].tertiarykeycode = 0;
			inputs[v].secondarykeycode = inputs[v].primarykeycode;
			inputs[v].secondary = inputs[v].primary;
			inputs[v].primary = string.Empty + valuename;
			inputs[v].primarykeycode = (KeyCode)value;
		}
	}
	/// <summary>
	/// Clears every slot holding value across all inputs, including the one being rebound.
	/// </summary>
	public static void CheckKey(KeyCode value)
	{
		foreach(InputData input in inputs)
		{
			if(input.primarykeycode == value)
			{
				input.primary = "";
				input.primarykeycode = 0;
			}
			if(input.secondarykeycode == value)
			{
				input.secondary = "";
				input.secondarykeycode = 0;
				
			}
			if(input.tertiarykeycode == value)
			{
				input.tertiarykeycode = 0;
			}
		}
	}
	public static string ToHex(string valued)
	{
		string[] values = valued.Split("."[0]);
		string[] characters = {"0","1","2","3","4","5","6","7","8","9","A","B","C","D","E","F"};
		string text = "";
		for(int a = 0; a < values.Length; a++)
			text += characters[(UnityScript.Lang.UnityBuiltins.parseInt(values[a]))/16] + characters[(UnityScript.Lang.UnityBuiltins.parseInt(values[a]))%16];
		return text;
	}
	/// <summary>
	/// Looks up an input name first, then an axis name at slot inputs.Length plus its index;
	/// unknown names are ignored, and each name found raises nrOfLocks.
	/// </summary>
	public static void Lock(string name)
	{
		int v = GetInputs(name);
		if(v == -1)
		{
			v = FindAxis(name);
			if(v != -1)
				v += inputs.Length;
		}
		if(v != -1)
		{
			locks[v] = name;
			nrOfLocks++;
		}
	}
	/// <summary>
	/// Clears the slot holding name and lowers the count; does nothing when no locks are set.
	/// </summary>
	public static void Unlock(string name)
	{
		if(nrOfLocks > 0)
		{
			int v = Locked(name);
			if(v != -1)
			{
				locks[v] = "";
				nrOfLocks--;
			}
		}
	}
	/// <summary>
	/// Returns the slot index of a locked name or -1; the length check skips empty, unlocked slots.
	/// </summary>
	public static int Locked(string name)
	{
		if(nrOfLocks > 0)
		{
			for(int a = 0; a < locks.length; a++)
				if(locks[a] is string && (locks[a] as string).Length > 0 && (string)locks[a] == name)
					return a;
		}
		return -1;
	}
	/// <summary>
	/// Checks slot nr directly, which matches input index nr because inputs occupy the first slots.
	/// </summary>
	public static int Locked(int nr)
	{
		if(nrOfLocks > 0)
		{
			if(!object.Equals(locks[nr], ""))
				return nr;
		}
		return -1;
	}
	public static bool ControlActive()
	{
		return control && control.activated;
	}
}
