/*
 * Runs camera rigs through Run.Commands scripts and compares the printed lines with exact text.
 * Each script builds objects with object, add and set, feeds input with axis, press, release and
 * mouse, advances time with frames, then prints transforms or fields. Only the printed output is
 * asserted, so any change in how vectors are rounded or formatted breaks these tests as surely as
 * a change in camera behaviour. Rig builds the shared scene for the preset tests.
 */
using Xunit;

public class CameraTests
{
    // A rig set up by a preset, following a character whose mesh MCScroll hides up close.
    static string Rig(string preset, string playerAt) =>
        "object Player at " + playerAt + "\nadd Player CharacterController\nobject Body parent Player\nadd Body Renderer\nobject Rig\nadd Rig " + preset +
        "\nset Rig MasterCamera.player Player\nset Rig MCScroll.meshObject Body\n";

    [Fact]
    public void C1_ShooterPresetSetsUpTheRigWhichFollowsAndTurns()
    {
        // The preset leaves no MC3PShooter behind once it has configured the rig, after which
        // MCStrafe.Limit reads 1 and the rotation mode takes both mouse axes. The rig closes on
        // the player at x 10: x 3 after one frame, x 9.8 after eleven. Mouse X held at 1 for five
        // frames turns the rotation point to yaw 19.7.
        string output = Run.Commands(Rig("MC3PShooter", "10,0,0") + @"
frames 1
print Rig MC3PShooter
print Rig MCStrafe.Limit
print Rig MasterCamera.cameraRotationMode
print Rig
frames 10
print Rig
axis ""Mouse X"" 1
frames 5
print MC.RotationPoint Transform.localEulerAngles");
        Assert.Equal(
            "Rig has no MC3PShooter\nRig MCStrafe.Limit = 1\nRig MasterCamera.cameraRotationMode = MouseHorizontalAndVertical\n" +
            "Rig position (3.0, 0.0, 0.0) rotation (0.0, 0.0, 0.0) scale (1.0, 1.0, 1.0)\n" +
            "Rig position (9.8, 0.0, 0.0) rotation (0.0, 0.0, 0.0) scale (1.0, 1.0, 1.0)\n" +
            "MC.RotationPoint Transform.localEulerAngles = (0.0, 19.7, 0.0)\n", output);
    }

    [Fact]
    public void C2_WheelZoomsAndABlockingColliderPullsTheCameraIn()
    {
        // With the player at the origin the scroller settles at z −5 with Body still visible. One
        // frame of wheel −1 makes preferredDistance 5.5. The wheel goes back to 0 before the wall
        // is added, so only the collider at z −2, between player and camera, pulls the scroller in
        // to −2 while the preferred distance stays 5.5.
        string output = Run.Commands(Rig("MC3PShooter", "0,0,0") + @"
frames 20
print MC.Scroller
print Body Renderer.enabled
axis ""Mouse ScrollWheel"" -1
frames 1
print Rig MasterCamera.preferredDistance
axis ""Mouse ScrollWheel"" 0
object Wall at 0,0,-2 scale 4,4,0.5
add Wall BoxCollider
frames 20
print MC.Scroller");
        Assert.Equal(
            "MC.Scroller position (0.0, 0.0, -5.0) rotation (0.0, 0.0, 0.0) scale (1.0, 1.0, 1.0)\nBody Renderer.enabled = True\n" +
            "Rig MasterCamera.preferredDistance = 5.5\n" +
            "MC.Scroller position (0.0, 0.0, -2.0) rotation (0.0, 0.0, 0.0) scale (1.0, 1.0, 1.0)\n", output);
    }

    [Fact]
    public void C3_StrafeKeyShiftsTheStraferPoint()
    {
        // Built from MasterCamera and MCStrafe directly rather than through a preset; holding e
        // for ten frames moves the strafer point to x 0.6.
        string output = Run.Commands(@"
object Player
add Player CharacterController
object Rig
add Rig MasterCamera player=Player
add Rig MCStrafe
frames 1
press e
frames 10
print MC.StraferPoint");
        Assert.Equal("MC.StraferPoint position (0.6, 0.0, 0.0) rotation (0.0, 0.0, 0.0) scale (1.0, 1.0, 1.0)\n", output);
    }

    [Fact]
    public void C4_IsoRigLooksDownAndFadesWhatBlocksTheView()
    {
        // fadeLayer 256 is the mask bit for layer 8 (1 << 8), the layer of Box and Shelf. Both sit
        // at exactly half the camera's position (−4.3 / 2 = −2.15 and so on), midway between it
        // and the player at the origin, so they block the view. Box fades to alpha 0.2. Once both
        // colliders are disabled Box is back at alpha 1 within a frame, and Frame, a child of
        // Shelf, reads alpha 1.
        string output = Run.Commands(@"
object Player
object Rig
add Rig MCIsoCamera
set Rig MasterCamera.player Player
set Rig MCLOSFade.fadeLayer 256
object Box at -2.15,4.35,-1.25 layer 8
add Box BoxCollider
add Box Renderer
object Shelf at -2.15,4.35,-1.25 layer 8
add Shelf BoxCollider
object Glass parent Shelf
add Glass Renderer
set Glass Renderer.material.color 1,1,1,0.5
object Frame parent Shelf
add Frame Renderer
frames 2
print MC.Camera
print Box Renderer.material.color
set Box BoxCollider.enabled false
set Shelf BoxCollider.enabled false
frames 1
print Box Renderer.material.color
print Frame Renderer.material.color");
        Assert.Equal(
            "MC.Camera position (-4.3, 8.7, -2.5) rotation (60.0, 60.0, 0.0) scale (1.0, 1.0, 1.0)\n" +
            "Box Renderer.material.color = RGBA(1.000, 1.000, 1.000, 0.200)\n" +
            "Box Renderer.material.color = RGBA(1.000, 1.000, 1.000, 1.000)\n" +
            "Frame Renderer.material.color = RGBA(1.000, 1.000, 1.000, 1.000)\n", output);
    }

    [Fact]
    public void C5_ButtonLookTurnsWhileHeldAndReturnsOnRelease()
    {
        // cameraRotationMode None means the mouse turns the rig only through MCButtonLook. Fire1
        // held with Mouse X 2 reaches yaw 90 in three frames, and release brings it back to 0 in
        // one. With returnToOnClick false, Mouse X is still 2, and three more frames reach 90
        // again.
        string output = Run.Commands(@"
object Player
object Rig
add Rig MasterCamera player=Player cameraRotationMode=None
add Rig MCButtonLook
frames 1
press Fire1
axis ""Mouse X"" 2
frames 3
print MC.RotationPoint Transform.localEulerAngles
release Fire1
frames 1
print MC.RotationPoint Transform.localEulerAngles
set Rig MCButtonLook.returnToOnClick false
press Fire1
frames 3
print MC.RotationPoint Transform.localEulerAngles");
        Assert.Equal("MC.RotationPoint Transform.localEulerAngles = (0.0, 90.0, 0.0)\nMC.RotationPoint Transform.localEulerAngles = (0.0, 0.0, 0.0)\n" +
            "MC.RotationPoint Transform.localEulerAngles = (0.0, 90.0, 0.0)\n", output);
    }

    [Fact]
    public void C6_TrackerFramesAllPlayers()
    {
        // A sits at the origin and B at x 4. After one frame the tracker has set preferredDistance
        // to 7 and turned the rotation point to yaw 90.
        string output = Run.Commands(@"
object A
object B at 4,0,0
object MasterCameraRig
add MasterCameraRig MasterCamera player=A cameraRotationMode=None
object Tracker
add Tracker MultiplayerTracker targets=A|B
frames 1
print MasterCameraRig MasterCamera.preferredDistance
print MC.RotationPoint Transform.localEulerAngles");
        Assert.Equal("MasterCameraRig MasterCamera.preferredDistance = 7\nMC.RotationPoint Transform.localEulerAngles = (0.0, 90.0, 0.0)\n", output);
    }

    [Fact]
    public void C7_EdgeScrollingMovesOverTheTerrain()
    {
        // With the mouse at x 5, against the left edge, ten frames move the controller to x −4.
        // Its y of −3.5 is one unit above the ground box's top face at −5 + 0.5 = −4.5.
        string output = Run.Commands(@"
object Cam tag MainCamera
add Cam Camera
object Ground at 0,-5,0 scale 100,1,100
add Ground BoxCollider
object Controller
add Controller RTSController terrainLayer=1 viewBorder=false
mouse 5 400
frames 10
print Controller");
        Assert.Equal("Controller position (-4.0, -3.5, 0.0) rotation (0.0, 0.0, 0.0) scale (1.0, 1.0, 1.0)\n", output);
    }

    [Fact]
    public void C8_OrbitCameraTurnsWithTheMouseAndZooms()
    {
        // One frame of Mouse X 9 swings the orbit to yaw 90, so the camera sits at distance 5
        // along −x. Five frames of wheel 1 then shorten the distance from 5 to 4, well inside
        // zoomMin 2 and zoomMax 20.
        string output = Run.Commands(@"
object Target
object Cam
add Cam CameraBehaviour target=Target distance=5 rotSpeed=10,10 rotSensivity=1 zoomSpeed=10 zoomMin=2 zoomMax=20 yMinLimit=-20 yMaxLimit=80
axis ""Mouse X"" 9
frames 1
print Cam
axis ""Mouse X"" 0
axis ""Mouse ScrollWheel"" 1
frames 5
print Cam CameraBehaviour.distance");
        Assert.Equal("Cam position (-5.0, 0.0, 0.0) rotation (0.0, 90.0, 0.0) scale (1.0, 1.0, 1.0)\nCam CameraBehaviour.distance = 4\n", output);
    }

    [Fact]
    public void C9_SpringCameraSettlesBehindItsTarget()
    {
        // From (0, 5, −20) the spring camera settles within 100 frames at (0, 1, −4.1), pitched 14
        // degrees, behind the hero at the origin.
        string output = Run.Commands(@"
object Hero
add Hero CharacterController
add Hero ThirdPersonController
object Cam at 0,5,-20 tag MainCamera
add Cam Camera
add Cam SpringFollowCamera
send Cam SetTarget Hero
frames 100
print Cam");
        Assert.Equal("Cam position (0.0, 1.0, -4.1) rotation (14.0, 0.0, 0.0) scale (1.0, 1.0, 1.0)\n", output);
        // Starts near the settled spot but at yaw 346 and clicks Fire2 for a single frame before
        // settling.
        output = Run.Commands(@"
object Hero
add Hero CharacterController
add Hero ThirdPersonController
object Cam at 1,1,-4 rot 0,346,0 tag MainCamera
add Cam Camera
add Cam SpringFollowCamera
send Cam SetTarget Hero
press Fire2
frames 1
release Fire2
frames 100
print Cam");
        // Swinging up to the target's yaw 0 from below, snapping ends within 3 degrees, as from above.
        Assert.Equal("Cam position (0.2, 1.0, -4.0) rotation (14.0, 357.1, 0.0) scale (1.0, 1.0, 1.0)\n", output);
    }

    [Fact]
    public void C10_SwitcherEnablesOneCamCameraAndMovesOnWithTheButton()
    {
        // The Inputs manager binds one input named camera to key C, and both cameras carry the tag
        // cam. After the first frame Cam2 is off. After 110 more frames, a press of C switches to
        // Cam2 and turns Cam1 off.
        string output = Run.Commands(@"
object InputManager
add InputManager Inputs ""defaultInputs=new 1"" ""defaultAxis=new 0"" ""defaultMouseAxis=new 0""
set InputManager Inputs.defaultInputs.0.name camera
set InputManager Inputs.defaultInputs.0.primarykeycode C
object Cam1 tag cam
add Cam1 Camera
object Cam2 tag cam
add Cam2 Camera
object Switcher
add Switcher CameraSwitcher
frames 1
print Cam2 Camera.enabled
frames 110
press C
frames 1
print Cam1 Camera.enabled
print Cam2 Camera.enabled");
        Assert.Equal("Cam2 Camera.enabled = False\nCam1 Camera.enabled = False\nCam2 Camera.enabled = True\n", output);
    }

    [Fact]
    public void C1_FollowModeIgnoresTheMouseButTakesASetView()
    {
        // The platformer preset keeps the rotation point at pitch 45 and yaw 0 through fifty
        // frames of Mouse X 1. Pressing r with MCSetView turns it to yaw 30 within 100 frames.
        string output = Run.Commands(Rig("MC3PPlatformer", "0,0,0") + @"
add Rig MCSetView
axis ""Mouse X"" 1
frames 50
print MC.RotationPoint Transform.localEulerAngles
press r
frames 100
print MC.RotationPoint Transform.localEulerAngles");
        Assert.Equal("MC.RotationPoint Transform.localEulerAngles = (45.0, 0.0, 0.0)\nMC.RotationPoint Transform.localEulerAngles = (45.0, 30.0, 0.0)\n", output);
    }
}
