/*
 * Checks the input manager, remote devices and the scripts that read inputs, by matching the
 * printed lines, GUI calls and network messages of Run.Commands scripts. Manager builds the shared
 * setup, and each test appends its own objects and steps. Tests that pass a prefs path to
 * Run.Commands keep saved bindings in that file between runs and delete it afterwards. The last
 * test calls Inputs.GetAxis directly, so it reads the state the script left behind.
 */
using System.IO;
using System.Linq;
using Xunit;

public class InputTests
{
    // An input manager with seven keys, three key axes and one mouse axis.
    static string Manager(string options = "")
    {
        // Each entry is a name, a primary key string and a primary key code, split on single
        // spaces, so no part may contain a space. Entry i becomes defaultInputs.i.
        string[] inputs = { "Left a A", "Right d D", "Jump space Space", "Forward w W", "Back s S", "Fire f F", "Hold h H" };
        // Each axis is a name followed by its positive and negative values. The mouse axis set on
        // the last line comes after these three, which is why later tests reach it as axis 3.
        string[] axes = { "Horizontal 1 0", "Vertical 3 4", "Lateral 1 0" };
        // options is spliced onto the add line, so it has to be space-separated name=value pairs
        // such as loadFromPrefs=true. The sizes 7, 3 and 1 match the loops and the single mouse
        // axis below.
        string s = "object InputManager\nadd InputManager Control\nadd InputManager Inputs \"defaultInputs=new 7\" \"defaultAxis=new 3\" \"defaultMouseAxis=new 1\" " + options + "\n";
        for (int i = 0; i < inputs.Length; i++)
        {
            string[] w = inputs[i].Split(' ');
            s += $"set InputManager Inputs.defaultInputs.{i}.name {w[0]}\nset InputManager Inputs.defaultInputs.{i}.primary {w[1]}\nset InputManager Inputs.defaultInputs.{i}.primarykeycode {w[2]}\n";
        }
        for (int i = 0; i < axes.Length; i++)
        {
            string[] w = axes[i].Split(' ');
            s += $"set InputManager Inputs.defaultAxis.{i}.name {w[0]}\nset InputManager Inputs.defaultAxis.{i}.positive {w[1]}\nset InputManager Inputs.defaultAxis.{i}.negative {w[2]}\n";
        }
        // Sensitivity 10 on the Look mouse axis is what I1 reads back from prefs and what I2's
        // GetAxis values depend on.
        return s + "set InputManager Inputs.defaultMouseAxis.0.name Look\nset InputManager Inputs.defaultMouseAxis.0.direction \"Mouse X\"\nset InputManager Inputs.defaultMouseAxis.0.sensitivity 10\n";
    }

    [Fact]
    public void I1_KeysDriveAxesRebindingPutsTheNewKeyFirstAndSavedBindingsLoadBack()
    {
        string prefs = Path.GetTempFileName();
        // The prefs file is a fresh temp file, so this run starts from the defaults and writes its
        // bindings there. d moves the StrafeMover one unit in one frame at Speed 1. The clicks at
        // (20, 65) and (240, 300) are screen positions in the ControlsMenu; key J is the new key
        // pressed between them.
        string output = Run.Commands(Manager() + @"
object Mover
add Mover StrafeMover Speed=1
add Mover ControlsMenu
frames 1
press d
frames 1
print Mover
click 20 65
frames 1
key J
frames 1
click 240 300
frames 1
print Inputs.inputs.2.primary
print Inputs.inputs.2.secondary", prefs);
        Assert.Contains("Mover position (1.0, 0.0, 0.0)", output);
        Assert.Contains("GUI.Label (160, 60, 150, 20) \"space\"", output);
        // After rebinding, J is the primary and the old primary, space, has moved to secondary.
        Assert.EndsWith("Inputs.inputs.2.primary = \"J\"\nInputs.inputs.2.secondary = \"space\"\n", output);

        // A second run with loadFromPrefs reads the same file: the key codes come back as J and
        // Space, and the mouse axis keeps sensitivity 10.
        output = Run.Commands(Manager("loadFromPrefs=true") + "frames 1\nprint Inputs.inputs.2.primarykeycode\nprint Inputs.inputs.2.secondarykeycode\nprint Inputs.axis.3.sensitivity", prefs);
        File.Delete(prefs);
        Assert.EndsWith("Inputs.inputs.2.primarykeycode = J\nInputs.inputs.2.secondarykeycode = Space\nInputs.axis.3.sensitivity = 10\n", output);
    }

    [Fact]
    public void I2_RemoteDevicePressesReleasesAndSendsAxes()
    {
        // With ipodEnableOnStart the first output line is the server start. Lateral −0.5 lasts
        // through all three frames, and Release Jump does not reset it, so the Mover ends at x
        // −1.5 (3 × −0.5), lifted to y 1 by the jump.
        string output = Run.Commands(Manager("ipodEnableOnStart=true") + @"
object Jump
object Mover
add Mover Jumper
add Mover StrafeMover Speed=1
frames 1
connect Phone 10.0.0.7
rpc Phone InputManager Press Jump
rpc Phone InputManager SetAxis Lateral -0.5
frames 2
rpc Phone InputManager Release Jump
frames 1
print Mover");
        Assert.StartsWith("Network.InitializeServer(8, 25000)\n", output);
        Assert.EndsWith("Mover position (-1.5, 1.0, 0.0) rotation (0.0, 0.0, 0.0) scale (1.0, 1.0, 1.0)\n", output);
    }

    [Fact]
    public void I3_PitGivesAConnectingPlayerABallAndScoresTheHole()
    {
        // The first player to connect gets the first colour, 1,0,0, sent as (255, 0, 0), and a
        // score of 0000. Sending OnTriggerEnter from the ball clone to the tilter clone scores 500
        // and drops the tilter to y −15.
        string output = Run.Commands(Manager("ipodEnableOnStart=true") + @"
object Cube prefab
object Pit prefab
object Tilter prefab
add Tilter BoxCollider isTrigger=true
add Tilter Tilt
object Ball prefab
add Ball Renderer
add Ball SphereCollider
add Ball Ball
object Main tag MainCamera
add Main Camera
add Main MultiPit cube=Cube pit=Pit tilter=Tilter ball=Ball colors=1,0,0|0,1,0
frames 1
connect Phone
frames 1
print Ball(Clone) Renderer.material.color
send Tilter(Clone) OnTriggerEnter Ball(Clone)
frames 1
print Tilter(Clone)
print Ball(Clone) Ball.score");
        Assert.Contains("GUI.Label (874, 74, 256, 128) \"7F000001\"", output);
        Assert.Contains("Log: 0\nNetworkView InputManager RPC SetColor to player 1(255, 0, 0)\nNetworkView InputManager RPC SendInfo to player 1(400, 400, 200, 200, Score \n 0000, -1)", output);
        Assert.Contains("RPC SendInfo to player 1(400, 400, 200, 200, Score \n 0500, -1)", output);
        Assert.EndsWith("Tilter(Clone) position (0.0, -15.0, 0.0) rotation (0.0, 0.0, 0.0) scale (1.0, 1.0, 1.0)\nBall(Clone) Ball.score = 500\n", output);
    }

    [Fact]
    public void I4_MoversFollowTheirInputs()
    {
        // After two frames with space and w held: Jumper is at y 1, Walker at z −2 (one unit a
        // frame at Speed 1), Planar at z 0.2 and Pusher at z −0.04.
        string output = Run.Commands(Manager() + @"
object Jumper
add Jumper Jumper
object Walker
add Walker ForwardMover Speed=1
object Planar
add Planar PlanarMover
object Pusher
add Pusher PlayerMover Speed=1
frames 1
press space
press w
frames 2
print Jumper
print Walker
print Planar
print Pusher Transform.position.z");
        Assert.EndsWith(
            "Jumper position (0.0, 1.0, 0.0) rotation (0.0, 0.0, 0.0) scale (1.0, 1.0, 1.0)\n" +
            "Walker position (0.0, 0.0, -2.0) rotation (0.0, 0.0, 0.0) scale (1.0, 1.0, 1.0)\n" +
            "Planar position (0.0, 0.0, 0.2) rotation (0.0, 0.0, 0.0) scale (1.0, 1.0, 1.0)\nPusher Transform.position.z = -0.04\n", output);
    }

    [Fact]
    public void I5_LookScriptsTurnWithTheAxes()
    {
        // Holding d for two frames turns Head to yaw 30, which is 15 a frame at sensitivityX 15,
        // and Orbit follows Head to the same yaw. Holding w instead pitches Nod to 330, or −30,
        // and Turn to x 359.88, which is −0.12.
        string output = Run.Commands(Manager() + @"
object Head
add Head MouseLook axes=MouseX sensitivityX=15
object Nod
add Nod MouseLook axes=MouseY sensitivityY=15
object Turn
add Turn MouseLookRotator axes=MouseY
object Orbit
add Orbit OrbitCamera target=Head
frames 1
press d
frames 2
print Head
print Orbit
release d
press w
frames 2
print Nod
print Turn Transform.localEulerAngles.x");
        Assert.Contains("Head position (0.0, 0.0, 0.0) rotation (0.0, 30.0, 0.0) scale (1.0, 1.0, 1.0)\n" +
            "Orbit position (-1.9, 2.6, -3.2) rotation (0.0, 30.0, 0.0) scale (1.0, 1.0, 1.0)\n", output);
        Assert.EndsWith("Nod position (0.0, 0.0, 0.0) rotation (330.0, 0.0, 0.0) scale (1.0, 1.0, 1.0)\nTurn Transform.localEulerAngles.x = 359.88\n", output);
    }

    [Fact]
    public void I6_ThrusterLightsAndSoundsWhileGoingForward()
    {
        // Emission stays off until w is pressed. The one-shot clip prints as [sound] because WWW
        // names clips after the URL's file name without its extension.
        string output = Run.Commands(Manager() + @"
object Jet
add Jet ParticleEmitter
add Jet Light
add Jet AudioSource
add Jet JetThruster jetsound=http://www.exhibit.example/collection/media/sound.ogg
frames 1
print Jet ParticleEmitter.emit
press w
frames 1
print Jet ParticleEmitter.emit
print Jet Light.intensity");
        Assert.EndsWith("Jet ParticleEmitter.emit = False\nAudioSource Jet PlayOneShot [sound]\nJet ParticleEmitter.emit = True\nJet Light.intensity = 2.988\n", output);
    }

    [Fact]
    public void I7_LaunchersFireProjectilesForward()
    {
        // The Cannon faces yaw 90, so its forward is +x and the shell flies at (10, 0, 0); its one
        // round of ammo drops to 0. The rocket clone is at z 1 after five frames.
        string output = Run.Commands(Manager() + @"
object Shell prefab
add Shell Rigidbody useGravity=false
object Cannon rot 0,90,0
add Cannon AudioSource
add Cannon Shooter shellPrefab=Shell proyectilevelocity=10 ammo=1
object Rocket prefab
add Rocket Rigidbody useGravity=false
object Launcher
add Launcher RocketLauncher rocket=Rocket
press f
press Fire1
frames 1
release Fire1
frames 5
print Shell(Clone) Rigidbody.velocity
print Cannon Shooter.ammo
print Rocket(Clone)");
        Assert.EndsWith("Shell(Clone) Rigidbody.velocity = (10.0, 0.0, 0.0)\nCannon Shooter.ammo = 0\nRocket(Clone) position (0.0, 0.0, 1.0) rotation (0.0, 0.0, 0.0) scale (1.0, 1.0, 1.0)\n", output);
    }

    [Fact]
    public void I1_ASecondManagerRemovesItselfAndLeavesTheBindings()
    {
        // Added after the first frame, the second manager removes itself within two frames, and
        // the first keeps its bindings, so input 2 is still Jump.
        string output = Run.Commands(Manager() + @"
frames 1
object Second
add Second Inputs ""defaultInputs=new 1"" ""defaultAxis=new 0"" ""defaultMouseAxis=new 0""
frames 2
print Second
print Inputs.inputs.2.name");
        Assert.EndsWith("Second is gone\nInputs.inputs.2.name = \"Jump\"\n", output);
        // When both managers are added before any frame, exactly one of them reports being gone;
        // which one is left unasserted.
        output = Run.Commands(Manager() + @"
object Second
add Second Inputs ""defaultInputs=new 1"" ""defaultAxis=new 0"" ""defaultMouseAxis=new 0""
frames 2
print InputManager
print Second");
        Assert.Single(output.Split('\n'), l => l.EndsWith(" is gone"));
    }

    [Fact]
    public void I1_LockedInputsReadNothingAndStaleSavedDataFallsBackToDefaults()
    {
        string prefs = Path.GetTempFileName();
        // The test name calls this record stale. The manager still ends with the seven default
        // inputs rather than the single saved one.
        File.WriteAllText(prefs, "Inputs\tJump%3Bspace%3B32%3B%3B0%3B0%24\n");
        // Lock on Lateral holds the Mover still while d is pressed. Unlock lets the next frame
        // move it one unit.
        string output = Run.Commands(Manager("loadFromPrefs=true") + @"
object Mover
add Mover StrafeMover Speed=1
frames 1
print Inputs.inputs.Length
press d
call Inputs.Lock Lateral
frames 1
print Mover
call Inputs.Unlock Lateral
frames 1
print Mover", prefs);
        File.Delete(prefs);
        Assert.EndsWith("Inputs.inputs.Length = 7\nMover position (0.0, 0.0, 0.0) rotation (0.0, 0.0, 0.0) scale (1.0, 1.0, 1.0)\n" +
            "Mover position (1.0, 0.0, 0.0) rotation (0.0, 0.0, 0.0) scale (1.0, 1.0, 1.0)\n", output);
    }

    [Fact]
    public void I2_NothingALeavingDeviceSentStaysHeldNorAfterTheServerStopsAndNoDeviceConnectsWithoutIt()
    {
        // Phone sends Lateral −1 and disconnects before any frame runs, so the Mover stays at the
        // origin. The click at (165, 170) stops the server (Network.Disconnect), yet Tablet's
        // earlier jump still leaves the Mover at y 0.5. After that Watch cannot connect, so its
        // Press changes nothing.
        string output = Run.Commands(Manager("ipodEnableOnStart=true") + @"
object Mover
add Mover StrafeMover Speed=1
add Mover Jumper
add Mover ControlsMenu controls=false
frames 1
connect Phone
connect Tablet
rpc Phone InputManager SetAxis Lateral -1
disconnect Phone
frames 1
print Mover
rpc Tablet InputManager Press Jump
click 165 170
frames 3
print Mover
connect Watch
rpc Watch InputManager Press Jump
frames 1
print Mover");
        string rest = " rotation (0.0, 0.0, 0.0) scale (1.0, 1.0, 1.0)";
        // Only the Mover and Network lines are compared, in order, so the GUI and log lines
        // between them are ignored.
        Assert.Equal(new[] { "Network.InitializeServer(8, 25000)", "Mover position (0.0, 0.0, 0.0)" + rest, "Network.Disconnect()",
            "Mover position (0.0, 0.5, 0.0)" + rest, "Network: 127.0.0.1 can't connect, no server", "Mover position (0.0, 0.5, 0.0)" + rest },
            output.Split('\n').Where(l => l.StartsWith("Mover") || l.StartsWith("Network")));
    }

    [Fact]
    public void I2_TheOptionsToggleNeedsNoControl()
    {
        // A manager with no inputs or axes and a ControlsMenu without controls; the click on the
        // options toggle must not log an exception.
        string output = Run.Commands(@"
object InputManager
add InputManager Inputs ""defaultInputs=new 0"" ""defaultAxis=new 0"" ""defaultMouseAxis=new 0""
add InputManager ControlsMenu controls=false
frames 1
click 165 170
frames 1");
        Assert.DoesNotContain("Exception", output);
    }

    [Fact]
    public void I2_MouseAxisAddsTheScaledRemoteValueAndInverts()
    {
        Run.Commands(Manager("ipodEnableOnStart=true") + @"
frames 1
connect Phone
rpc Phone InputManager SetAxis Look 5
axis ""Mouse X"" 0.2");
        // Inverting the mouse axis flips a contribution of 2 from +2 to −2, taking Look from 7 to
        // 3. Both sides use three decimal places of precision.
        Assert.Equal(7f, Inputs.GetAxis("Look"), 3);
        ((MouseAxis)Inputs.axis[3]).inverted = true;
        Assert.Equal(3f, Inputs.GetAxis("Look"), 3);
    }
}
