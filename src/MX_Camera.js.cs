/// <summary>
/// Enables one camera at a time among objects tagged "cam". Start shows the first, and the camera
/// button moves to the next once more than intervalDeChangement seconds have passed since the last
/// switch, whose time is stored truncated to whole seconds.
/// </summary>
public class CameraSwitcher : UnityEngine.MonoBehaviour {
    public int cameraEnService;

    public int dernierChangement = 1;

    public int intervalDeChangement = 1;

    public virtual void Start()
    {
        this.cameraSuivante();
    }

    public virtual void Update()
    {
        if (Inputs.GetButton("camera") && !(UnityEngine.Time.time <= (this.dernierChangement + this.intervalDeChangement)))
        {
            this.cameraSuivante();
            this.dernierChangement = (int)UnityEngine.Time.time;
        }
    }

    public virtual void cameraSuivante()
    {
        UnityEngine.GameObject[] cameras = UnityEngine.GameObject.FindGameObjectsWithTag("cam");
        // cameraEnService is a 1-based position: with 3 cameras it runs 1, 2, 3, 1. When no object
        // carries the tag, the modulo divides by zero and throws.
        this.cameraEnService = 1 + (this.cameraEnService % cameras.Length);
        int index = 0;
        int count = cameras.Length;
        while (index < count)
        {
            ((UnityEngine.Camera)cameras[index].GetComponent(typeof(UnityEngine.Camera))).enabled = false;
            index++;
        }
        int position = 1;
        int current = 0;
        while (current < count)
        {
            int number;
            position = (number = position) + 1;
            if (number == this.cameraEnService)
            {
                ((UnityEngine.Camera)cameras[current].GetComponent(typeof(UnityEngine.Camera))).enabled = true;
            }
            current++;
        }
    }
}
