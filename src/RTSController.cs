/*
 * Moves this controller by edge scrolling: when the pointer sits in a strip along a screen edge,
 * the controller moves sideways or forward and back in its own frame. Wide strips move it slowly
 * and narrow strips move it fast. Its yaw copies the main camera's, a short raycast against the
 * boundary layer can block each move, and an optional downward raycast holds it a set height above
 * the terrain layer. Awake builds the strips and finds the camera, and Update and OnGUI use them.
 */
using System;
using UnityEngine;
[Serializable]
public class RTSController : MonoBehaviour
{
	public LayerMask movementBoundaryLayer;
	public bool followTerrain;
	public LayerMask terrainLayer;
	public float controllerHeight;
	public bool viewBorder;
	public int slowControllerBorder;
	public int fastControllerBorder;
	public float slowMoveSpeed;
	public float fastMoveSpeed;
	private Rect slowrectLeft;
	private Rect slowrectRight;
	private Rect slowrectTop;
	private Rect slowrectBottom;
	private Rect fastrectLeft;
	private Rect fastrectRight;
	private Rect fastrectTop;
	private Rect fastrectBottom;
	private Transform camObject;
	public RTSController() : base()
	{
		this.followTerrain = true;
		this.controllerHeight = 1f;
		this.viewBorder = true;
		this.slowControllerBorder = 30;
		this.fastControllerBorder = 10;
		this.slowMoveSpeed = 5f;
		this.fastMoveSpeed = 15f;
	}
	public virtual void Awake()
	{
		// The strips are built once from the screen size at Awake. On a 1920 by 1080 screen, the
		// slow right strip spans x 1890 to 1920, and resizing the screen later does not move it.
		this.slowrectLeft = new Rect(0f, 0f, (float)this.slowControllerBorder, (float)Screen.height);
		this.slowrectRight = new Rect((float)(Screen.width - this.slowControllerBorder), 0f, (float)this.slowControllerBorder, (float)Screen.height);
		this.slowrectTop = new Rect(0f, 0f, (float)Screen.width, (float)this.slowControllerBorder);
		this.slowrectBottom = new Rect(0f, (float)(Screen.height - this.slowControllerBorder), (float)Screen.width, (float)this.slowControllerBorder);
		// The 10-pixel fast strips lie inside the 30-pixel slow strips. A pointer within 10 pixels
		// of an edge therefore triggers both blocks and moves at 5 + 15 = 20 units per second by
		// default.
		this.fastrectLeft = new Rect(0f, 0f, (float)this.fastControllerBorder, (float)Screen.height);
		this.fastrectRight = new Rect((float)(Screen.width - this.fastControllerBorder), 0f, (float)this.fastControllerBorder, (float)Screen.height);
		this.fastrectTop = new Rect(0f, 0f, (float)Screen.width, (float)this.fastControllerBorder);
		this.fastrectBottom = new Rect(0f, (float)(Screen.height - this.fastControllerBorder), (float)Screen.width, (float)this.fastControllerBorder);
		this.camObject = Camera.main.transform;
	}
	public virtual void Update()
	{
		// Only the camera's yaw is copied, so the local right and forward axes that Translate uses
		// turn with the camera while pitch and roll stay as they are.
		float cameraYaw = this.camObject.transform.eulerAngles.y;
		Vector3 controllerAngles = this.transform.eulerAngles;
		controllerAngles.y = cameraYaw;
		this.transform.eulerAngles = controllerAngles;
		// Each move first casts a 1-unit ray in its own direction against movementBoundaryLayer
		// and is skipped if the ray hits. The else-if gives left priority over right whenever both
		// strips hold the pointer.
		if (this.slowrectLeft.Contains(Input.mousePosition) && !Physics.Raycast(this.transform.position, - this.transform.right, 1f, this.movementBoundaryLayer))
		{
			this.transform.Translate(- Time.deltaTime * this.slowMoveSpeed, 0f, 0f);
		}
		else if (this.slowrectRight.Contains(Input.mousePosition) && !Physics.Raycast(this.transform.position, this.transform.right, 1f, this.movementBoundaryLayer))
		{
			this.transform.Translate(Time.deltaTime * this.slowMoveSpeed, 0f, 0f);
		}
		// Input.mousePosition counts y upward from the bottom of the screen, so this strip, with y
		// from 0 to 30, matches the pointer along the bottom edge, and the move goes backward.
		if (this.slowrectTop.Contains(Input.mousePosition) && !Physics.Raycast(this.transform.position, - this.transform.forward, 1f, this.movementBoundaryLayer))
		{
			this.transform.Translate(0f, 0f, - Time.deltaTime * this.slowMoveSpeed);
		}
		else if (this.slowrectBottom.Contains(Input.mousePosition) && !Physics.Raycast(this.transform.position, this.transform.forward, 1f, this.movementBoundaryLayer))
		{
			this.transform.Translate(0f, 0f, Time.deltaTime * this.slowMoveSpeed);
		}
		if (this.fastrectLeft.Contains(Input.mousePosition) && !Physics.Raycast(this.transform.position, - this.transform.right, 1f, this.movementBoundaryLayer))
		{
			this.transform.Translate(- Time.deltaTime * this.fastMoveSpeed, 0f, 0f);
		}
		else if (this.fastrectRight.Contains(Input.mousePosition) && !Physics.Raycast(this.transform.position, this.transform.right, 1f, this.movementBoundaryLayer))
		{
			this.transform.Translate(Time.deltaTime * this.fastMoveSpeed, 0f, 0f);
		}
		if (this.fastrectTop.Contains(Input.mousePosition) && !Physics.Raycast(this.transform.position, - this.transform.forward, 1f, this.movementBoundaryLayer))
		{
			this.transform.Translate(0f, 0f, - Time.deltaTime * this.fastMoveSpeed);
		}
		else if (this.fastrectBottom.Contains(Input.mousePosition) && !Physics.Raycast(this.transform.position, this.transform.forward, 1f, this.movementBoundaryLayer))
		{
			this.transform.Translate(0f, 0f, Time.deltaTime * this.fastMoveSpeed);
		}
		// The ray reaches 10 units down. A hit at y 3 with the default height of 1 places the
		// controller at y 4.
		if (this.followTerrain)
		{
			RaycastHit hitinfo = new RaycastHit();
			if (Physics.Raycast(this.transform.position, Vector3.down, out hitinfo, 10f, this.terrainLayer))
			{
				float groundHeight = hitinfo.point.y + this.controllerHeight;
				Vector3 groundPosition = this.transform.position;
				groundPosition.y = groundHeight;
				this.transform.position = groundPosition;
			}
			else
			{
				// This runs on every frame without a hit, so the lift adds up; three such frames
				// raise the controller 15 units.
				float raisedHeight = this.transform.position.y + 5f;
				Vector3 raisedPosition = this.transform.position;
				raisedPosition.y = raisedHeight;
				this.transform.position = raisedPosition;
			}
		}
	}
	public virtual void OnGUI()
	{
		// viewBorder is on by default, so the strip outlines and their labels are drawn unless it
		// is switched off.
		if (this.viewBorder)
		{
			GUI.Box(this.slowrectLeft, "slow move left");
			GUI.Box(this.slowrectRight, "slow move right");
			GUI.Box(this.slowrectTop, "slow move forward");
			GUI.Box(this.slowrectBottom, "slow move backward");
			GUI.Box(this.fastrectLeft, "fast move left");
			GUI.Box(this.fastrectRight, "fast move right");
			GUI.Box(this.fastrectTop, "fast move forward");
			GUI.Box(this.fastrectBottom, "fast move backward");
		}
	}
	public virtual void Main()
	{
	}
}
