/*
 * Builds a descending stack of tilting boards, each with a randomly placed pit framed by four
 * walls, and tracks up to eight ball players. Start builds the first board at height 0. Each Next
 * call scores the given player and builds a new board 15 units lower. Update eases this object
 * toward 8 above the newest board and, once there, respawns players who fell too far.
 * PlayerConnected fills a slot and sends color, text and image through Inputs.control.
 */
using System;
public class MultiPit : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject cube;

    public UnityEngine.GameObject pit;

    public UnityEngine.GameObject tilter;

    public UnityEngine.GameObject ball;

    public float max = 10;

    public UnityEngine.Color[] colors;

    private int pos;

    private UnityEngine.Transform[] players;

    public UnityEngine.GUIStyle scoreStyle;

    public UnityEngine.Texture2D codeImage;

    public virtual void Start()
    {
        UnityEngine.Physics.gravity = new UnityEngine.Vector3(0, -19.62f, 0);
        // Eight slots indexed by player number; PlayerConnected and Spawn index it directly, so nr
        // must be 0 to 7 and also valid for colors.
        this.players = new UnityEngine.Transform[8];
        this.Make(0);
    }

    /// <summary>
    /// Builds one board at height y, which arrives boxed. scaleX is the pit's size, and the board's
    /// box collider is set to (max - scaleX) * 2 on x and z, e.g. 17 for max 10 and scaleX 1.5.
    /// </summary>
    public virtual void Make(object y)
    {
        float scaleX = UnityEngine.Random.Range(1.25f, 2f);
        UnityEngine.GameObject board = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.tilter);
        UnityEngine.Vector3 pitPosition;
        UnityEngine.GameObject pitObject;
        UnityEngine.GameObject wall1;
        UnityEngine.GameObject wall2;
        UnityEngine.GameObject wall3;
        UnityEngine.GameObject wall4;
        UnityEngine.Vector3 boardPosition = board.transform.position;
        float height = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(y);
        boardPosition.y = height;
        board.transform.position = boardPosition;
        float colliderWidth = (this.max - scaleX) * 2;
        UnityEngine.Vector3 colliderSize = ((UnityEngine.BoxCollider)board.collider).size;
        colliderSize.x = colliderWidth;
        ((UnityEngine.BoxCollider)board.collider).size = colliderSize;
        float colliderDepth = (this.max - scaleX) * 2;
        UnityEngine.Vector3 colliderSizeDepth = ((UnityEngine.BoxCollider)board.collider).size;
        colliderSizeDepth.z = colliderDepth;
        ((UnityEngine.BoxCollider)board.collider).size = colliderSizeDepth;
        // The pit centre is random within max - scaleX of the origin on x and z, e.g. -8.5 to 8.5,
        // inside the ±max edges.
        pitPosition = new UnityEngine.Vector3(UnityEngine.Random.Range(-this.max + scaleX, this.max - scaleX), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(y), UnityEngine.Random.Range(-this.max + scaleX, this.max - scaleX));
        pitObject = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.pit);
        pitObject.transform.position = pitPosition;
        pitObject.transform.localScale = new UnityEngine.Vector3(scaleX, scaleX, 1);
        UnityEngine.Debug.Log(pitPosition);
        wall1 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.cube);
        // Walls are placed at ±max and scaled from the pit's position. For max 10, scaleX 2 and a
        // pit at (3, y, -4), wall1 sits at (-10, y, -3) with scale (13, 1, 14).
        wall1.transform.position = new UnityEngine.Vector3(-this.max, Boo.Lang.Runtime.RuntimeServices.UnboxSingle(y), pitPosition.z + (scaleX / 2));
        wall1.transform.localScale = new UnityEngine.Vector3(this.max - wall1.transform.position.z, 1, UnityEngine.Mathf.Abs((-this.max - pitPosition.x) - (scaleX / 2)));
        wall2 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.cube);
        wall2.transform.position = new UnityEngine.Vector3(this.max, Boo.Lang.Runtime.RuntimeServices.UnboxSingle(y), this.max);
        // For the same example, wall2's scale is (-15, 1, -6); both signs stay negative for any
        // pit position Make can choose.
        wall2.transform.localScale = new UnityEngine.Vector3(-(this.max - pitPosition.z + (scaleX / 2)), 1, -(this.max - (pitPosition.x + (scaleX / 2))));
        wall3 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.cube);
        wall3.transform.position = new UnityEngine.Vector3(pitPosition.x - (scaleX / 2), Boo.Lang.Runtime.RuntimeServices.UnboxSingle(y), -this.max);
        wall3.transform.localScale = new UnityEngine.Vector3(UnityEngine.Mathf.Abs((-this.max) - (pitPosition.z - (scaleX / 2))), 1, this.max - (pitPosition.x - (scaleX / 2)));
        wall4 = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.cube);
        wall4.transform.position = new UnityEngine.Vector3(-this.max, Boo.Lang.Runtime.RuntimeServices.UnboxSingle(y), -this.max);
        wall4.transform.localScale = new UnityEngine.Vector3(UnityEngine.Mathf.Abs((-this.max) - (pitPosition.z + (scaleX / 2))), 1, UnityEngine.Mathf.Abs((-this.max) - (pitPosition.x - (scaleX / 2))));
        pitObject.transform.parent = board.transform;
        wall1.transform.parent = board.transform;
        wall2.transform.parent = board.transform;
        wall3.transform.parent = board.transform;
        wall4.transform.parent = board.transform;
    }

    /// <summary>
    /// The entering object's Ball component scores 500, and pos drops by 15 so the next board is
    /// built lower, e.g. 0, then -15, then -30.
    /// </summary>
    public virtual void Next(UnityEngine.Transform player)
    {
        ((Ball)((UnityEngine.Component)player).GetComponent("Ball")).Score(500);
        this.pos -= 15;
        this.Make(this.pos);
    }

    public virtual void DestroyMe(object me)
    {
        object target = me;
        if (!(me is UnityEngine.Object))
        {
            target = (UnityEngine.Object)Boo.Lang.Runtime.RuntimeServices.Coerce(target, typeof(UnityEngine.Object));
        }
        UnityEngine.Object.Destroy((UnityEngine.Object)target);
    }

    public virtual void Update()
    {
        if (this.transform.position.y != (this.pos + 8))
        {
            // Each frame the height moves deltaTime * 2 of the way to pos + 8, about 3% of the gap
            // at 60 fps. Within 0.05 it snaps exactly, e.g. -6.97 becomes -7 when pos is -15,
            // which lets the equality test above pass.
            float height = UnityEngine.Mathf.Lerp(this.transform.position.y, (float)(this.pos + 8), UnityEngine.Time.deltaTime * 2);
            UnityEngine.Vector3 position = this.transform.position;
            position.y = height;
            this.transform.position = position;
            if (this.transform.position.y < (this.pos + 8.05f))
            {
                if (this.transform.position.y > (this.pos + 7.95f))
                {
                    int target = this.pos + 8;
                    UnityEngine.Vector3 snapped = this.transform.position;
                    snapped.y = target;
                    this.transform.position = snapped;
                }
            }
        }
        else
        {
            // Only while settled are players checked: any ball more than 30 below the newest
            // board, e.g. under -45 when pos is -15, is respawned.
            for (int i = 0; i < this.players.Length; i++)
            {
                if (this.players[i] != null)
                {
                    if (this.players[i].position.y < (this.pos - 30))
                    {
                        this.Spawn(i);
                    }
                }
            }
        }
    }

    /// <summary>
    /// An empty slot gets a ball 10 above the newest board with its own copy of the shared
    /// material, so setting _ReflectColor tints only that ball. Whether or not the slot was empty,
    /// the controller for nr receives color, info text and codeImage, and the Ball's player and
    /// score are reset.
    /// </summary>
    public virtual void PlayerConnected(int nr)
    {
        UnityEngine.Debug.Log(nr);
        if (this.players[nr] == null)
        {
            this.players[nr] = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.ball, new UnityEngine.Vector3(0, this.pos + 10, 0), UnityEngine.Quaternion.identity)).transform;
            ((UnityEngine.Renderer)this.players[nr].renderer).material = (UnityEngine.Material)UnityEngine.Object.Instantiate(this.ball.renderer.sharedMaterial);
            ((UnityEngine.Renderer)this.players[nr].renderer).material.SetColor("_ReflectColor", this.colors[nr]);
        }
        Inputs.control.SetDestination(nr);
        Inputs.control.SetColor((int)(this.colors[nr].r * 255), (int)(this.colors[nr].g * 255), (int)(this.colors[nr].b * 255));
        Inputs.control.SendInfo(400, 400, 200, 200, "Score \n 0000", -1);
        Inputs.control.SendImage(this.codeImage);
        ((Ball)((UnityEngine.Component)this.players[nr]).GetComponent("Ball")).player = nr;
        ((Ball)((UnityEngine.Component)this.players[nr]).GetComponent("Ball")).score = 0;
    }

    /// <summary>
    /// Replaces the slot's ball with a copy of it placed 10 above the newest board, then destroys
    /// the original.
    /// </summary>
    public virtual void Spawn(object nr)
    {
        UnityEngine.Transform beetle = this.players[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(nr)];
        this.players[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(nr)] = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(beetle, new UnityEngine.Vector3(0, this.pos + 10, 0), UnityEngine.Quaternion.identity)).transform;
        UnityEngine.Object.Destroy(beetle.gameObject);
    }

    public virtual void OnGUI()
    {
        // The code image fills a 256 by 128 box 260 pixels from the right edge, and the connection
        // code is drawn over it.
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width - 260, 0, 256, 128), this.codeImage);
        UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width - 150, 74, 256, 128), Inputs.ConnectionCode(), this.scoreStyle);
    }
}
