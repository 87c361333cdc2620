/*
 * Drives gameplay scripts through Run.Commands, which feeds a text script of host commands to a
 * Host and returns everything the engine printed. Each test builds a scene one line at a time,
 * advances frames or injects axes, keys, mouse and messages, then compares printed transforms and
 * field values with exact strings. Run.Commands strips carriage returns, so the expected text uses
 * bare \n endings. The static Engine.Out is pointed at a fresh writer on every run, which is why
 * Run turns off parallel test execution.
 */
using Xunit;

public class MechanicsTests
{
    [Fact]
    public void M1_BallIsPushedByTheAxesAndRespawnsAtTheSpawnPoint()
    {
        // The player has gravity off and a constant Horizontal axis of 1 for ten frames, then the
        // limit's trigger is fired with Player as the other collider.
        string output = Run.Commands(@"
object Cam tag MainCamera
add Cam Camera
object SpawnPoint at 0,5,0
add SpawnPoint SpawnPoint
object Player tag Player
add Player SphereCollider
add Player Rigidbody useGravity=false
add Player PlayerControls speed=0.1
object Limit at 0,-50,0
add Limit RespawnLimit
axis Horizontal 1
frames 10
print Player Rigidbody.velocity
send Limit OnTriggerEnter Player
print Player
print Player Rigidbody.velocity");
        // The first velocity of 1.0 matches ten frames times speed 0.1; after the trigger the
        // player sits on SpawnPoint at (0,5,0) and its velocity is back to zero.
        Assert.Equal(
            "Player Rigidbody.velocity = (1.0, 0.0, 0.0)\nPlayer position (0.0, 5.0, 0.0) rotation (0.0, 0.0, 0.0) scale (1.0, 1.0, 1.0)\n" +
            "Player Rigidbody.velocity = (0.0, 0.0, 0.0)\n", output);
    }

    [Fact]
    public void M2_PadPickupChaserAndPlatform()
    {
        // The player starts at z 10 while the enemy and the lift start at the origin; the coin is
        // picked up by sending its trigger directly.
        string output = Run.Commands(@"
object Player tag Player at 0,0,10
add Player SphereCollider
add Player Rigidbody useGravity=false
object Pad
add Pad PadControls addVelocity=0,12,0
send Pad OnTriggerEnter Player
print Player Rigidbody.velocity
object Spark prefab
object Coin
add Coin PickupItem pickupParticle=Spark
send Coin OnTriggerEnter Player
object Enemy
add Enemy Rigidbody useGravity=false
add Enemy FollowPlayer
object Lift
add Lift Moving direction=0,1,0 distance=2 maxSpeed=2 acceleration=10 amortization=1 waitingTime=1 endRadius=0.05
frames 100
objects
print Enemy Rigidbody.velocity
print Lift");
        // Coin is missing from the object list and one Spark(Clone) is present, so the pickup
        // removes the coin and spawns its particle. The enemy's velocity points along +z toward
        // the player, and after 100 frames the lift is at y 1.9, within its 2-unit travel.
        Assert.Equal(
            "Player Rigidbody.velocity = (0.0, 12.0, 0.0)\nobjects: Player, Pad, Spark(Clone), Enemy, Lift\n" +
            "Enemy Rigidbody.velocity = (0.0, -1.0, 5.0)\nLift position (0.0, 1.9, 0.0) rotation (0.0, 0.0, 0.0) scale (1.0, 1.0, 1.0)\n", output);
    }

    [Fact]
    public void M3_SpinnersTurn()
    {
        // Each spinner runs for 50 frames; only Top is given a turn vector, and the other two use
        // their defaults.
        string output = Run.Commands(@"
object Top
add Top TurnObject turn=0,90,0
object Wheel
add Wheel RotationScript
object Fan
add Fan ContinuousRotator
frames 50
print Top
print Wheel
print Fan");
        // Wheel's 5 degrees over 50 frames works out to 0.1 per frame, and Fan's 10 degrees to 0.2
        // per frame.
        Assert.Equal(
            "Top position (0.0, 0.0, 0.0) rotation (0.0, 90.0, 0.0) scale (1.0, 1.0, 1.0)\n" +
            "Wheel position (0.0, 0.0, 0.0) rotation (0.0, 5.0, 0.0) scale (1.0, 1.0, 1.0)\n" +
            "Fan position (0.0, 0.0, 0.0) rotation (0.0, 10.0, 0.0) scale (1.0, 1.0, 1.0)\n", output);
    }

    [Fact]
    public void M4_WalkerStandingOnTheGroundWalksAndJumps()
    {
        // The ground box is centred at y -1 with height 1, so its top is at y -0.5, below the
        // walker placed at y 0.5.
        string output = Run.Commands(@"
object Ground at 0,-1,0 scale 20,1,20
add Ground BoxCollider
object Walker at 0,0.5,0
add Walker FPSWalkerMileDex
frames 5
print Walker
axis Vertical 1
frames 10
print Walker Transform.position.z
press Jump
frames 5
print Walker");
        // Five idle frames leave the walker unmoved; ten frames of Vertical 1 bring z to 1,
        // printed as a bare number. Five more frames with Jump pressed and Vertical still held
        // raise y to 1.2 and carry z on to 1.5.
        Assert.Equal(
            "Walker position (0.0, 0.5, 0.0) rotation (0.0, 0.0, 0.0) scale (1.0, 1.0, 1.0)\n" +
            "Walker Transform.position.z = 1\n" +
            "Walker position (0.0, 1.2, 1.5) rotation (0.0, 0.0, 0.0) scale (1.0, 1.0, 1.0)\n", output);
    }

    [Fact]
    public void M5_TiltMovesAndHoldingThrusts()
    {
        // Tilted reads the injected acceleration and Rocket is driven while Jump is held, both for
        // ten frames.
        string output = Run.Commands(@"
object Tilted
add Tilted Accelerometre
accel 0.5,0,0
object Rocket
add Rocket Rigidbody useGravity=false
add Rocket AddForce power=50
press Jump
frames 10
print Tilted
print Rocket Rigidbody.velocity");
        Assert.Equal("Tilted position (0.0, 0.0, 1.0) rotation (0.0, 0.0, 0.0) scale (1.0, 1.0, 1.0)\nRocket Rigidbody.velocity = (0.0, 10.0, 0.0)\n", output);
    }

    [Fact]
    public void M6_ClickTurnsTowardThePointAndMovesThere()
    {
        // The camera hangs 10 units up with a 90-degree pitch, so it looks straight down onto the
        // plane the mover stands on.
        string output = Run.Commands(@"
object Cam at 0,10,0 rot 90,0,0 tag MainCamera
add Cam Camera
object Mover at 2,0,2
add Mover MouseClickMoveToward smooth=5
frames 3
print Mover
mouse 768 384
press Mouse0
frames 1
release Mouse0
frames 100
print Mover");
        // The three frames before the click leave the mover in place. After one pressed frame and
        // 100 more, it has moved to (3.8,0,0) and turned to a yaw of 137.2.
        Assert.Equal(
            "Mover position (2.0, 0.0, 2.0) rotation (0.0, 0.0, 0.0) scale (1.0, 1.0, 1.0)\n" +
            "Mover position (3.8, 0.0, 0.0) rotation (0.0, 137.2, 0.0) scale (1.0, 1.0, 1.0)\n", output);
    }

    [Fact]
    public void M7_WallOfCubesAndReplaceOnCollision()
    {
        // The first frame lets BuildWall run; the collision is then sent to the crate with the
        // ball as the other object.
        string output = Run.Commands(@"
object Builder
add Builder BuildWall
object Block prefab
object Crate at 3,0,0
add Crate OnCollideInstantiate objet=Block
object Ball
add Ball SphereCollider
frames 1
send Crate OnCollisionEnter Ball
frames 1
print Crate
print Block(Clone)");
        // The count is taken after Run.Commands returns, across the whole scene. None of the
        // scripted objects carries a Rigidbody, so all 25 come from the builder.
        Assert.Equal(25, UnityEngine.GameObject.FindObjectsOfType(typeof(UnityEngine.Rigidbody)).Length);
        Assert.Equal("Crate is gone\nBlock(Clone) position (3.0, 0.0, 0.0) rotation (0.0, 0.0, 0.0) scale (1.0, 1.0, 1.0)\n", output);
    }

    [Fact]
    public void M8_ReflectionRendersItsOwnOrTheAssignedCubemapEachFrame()
    {
        // Probe has no cubemap and Ball is given a 128 by 128 cubemap named Sky; both have
        // cameras.
        string output = Run.Commands(@"
object Probe
add Probe Renderer
add Probe Camera
add Probe Reflection
object Ball
add Ball Camera
add Ball Reflection cubemap=Sky:128x128
frames 2");
        // Each of the two frames logs one render per probe in the same order, with the same
        // trailing value for both.
        Assert.Equal("Camera Probe RenderToCubemap [] 63\nCamera Ball RenderToCubemap [Sky] 63\nCamera Probe RenderToCubemap [] 63\nCamera Ball RenderToCubemap [Sky] 63\n", output);
    }

    [Fact]
    public void M9_DirtSliderSetsFogEffectsAndSubstances()
    {
        // A 1000 by 700 screen is set, and the slider at (500,655) is moved to 1 before the frame
        // in which the controller reads it.
        string output = Run.Commands(@"
object PlayerCam
add PlayerCam Camera
add PlayerCam SSAOEffect
add PlayerCam BloomAndLensFlares
object Lamp
add Lamp Light
add Lamp Animation
object Scene
add Scene Renderer sharedMaterial=ProceduralMaterial:Dirt
add Scene SubstanceController playerCamera=PlayerCam lum=Lamp
screen 1000 700
slider 500 655 1
frames 1
print PlayerCam SSAOEffect.m_OcclusionIntensity
print PlayerCam BloomAndLensFlares.bloomThreshhold
print UnityEngine.RenderSettings.fogEndDistance
send Scene Animate
frames 5
print Scene SubstanceController.dirtyAmount");
        // Contains is used because the run prints other lines besides the ones checked here.
        Assert.Contains("ProceduralMaterial.RebuildTextures Dirt\n", output);
        Assert.Contains("PlayerCam SSAOEffect.m_OcclusionIntensity = 2\nPlayerCam BloomAndLensFlares.bloomThreshhold = 1.2\nUnityEngine.RenderSettings.fogEndDistance = 15\n", output);
        Assert.Contains("Animation Lamp Play Light_Animation_01", output);
        Assert.EndsWith("Scene SubstanceController.dirtyAmount = 0.99\n", output);
    }

    [Fact]
    public void M9_APressHandsTheViewToTheListedScriptsAndTheReleaseTakesItBack()
    {
        // Look's rotator is listed in ignoreDuringGUI; the press comes from a click and the
        // release from releasing Mouse0.
        string output = Run.Commands(@"
object Look
add Look ContinuousRotator
object Lamp
add Lamp Light
add Lamp Animation
object Scene
add Scene SubstanceController lum=Lamp ignoreDuringGUI=Look
click 10 10
frames 1
print Look ContinuousRotator.enabled
release Mouse0
frames 1
print Look ContinuousRotator.enabled");
        // Contains fixes neither the order of these two lines nor their position in the output.
        Assert.Contains("Look ContinuousRotator.enabled = True\n", output);
        Assert.Contains("Look ContinuousRotator.enabled = False\n", output);
    }
}
