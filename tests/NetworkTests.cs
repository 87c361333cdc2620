/*
 * Runs a networked third-person scene as the server: the shared Scene script spawns the local
 * player prefab at the spawner's position, and each test then connects, spawns or disconnects a
 * peer named Remote. Assertions check the logged Network calls and which components are enabled on
 * the local and remote copies.
 */
using Xunit;

public class NetworkTests
{
    /// <summary>
    /// The script ends after one frame, so each test appends its own commands.
    /// </summary>
    const string Scene = @"
object Cam tag MainCamera at 0,5,-20
add Cam Camera
add Cam SpringFollowCamera
object Player prefab
add Player CharacterController
add Player ThirdPersonController
add Player ThirdPersonSimpleAnimation
add Player NetworkInterpolatedTransform
add Player NetworkView
add Player ThirdPersonNetworkInit
object Spawner at 3,0,0
add Spawner SpawnPrefab playerPrefab=Player
server
send Spawner OnNetworkLoadedLevel
frames 1
";

    [Fact]
    public void N1_SpawnerMakesOnePlayerAndClearsALeavingPlayersObjects()
    {
        string output = Run.Commands(Scene + @"
print Player(Clone)
connect Remote
spawn Remote Player 5,0,0
disconnect Remote
frames 1
objects");
        // Disconnecting Remote removes its RPCs and objects, leaving only the server's
        // Player(Clone).
        Assert.Equal(
            "Network.InitializeServer(32, 25000)\nNetwork.Instantiate Player(Clone) owner 0\n" +
            "Player(Clone) position (3.0, 0.0, 0.0) rotation (0.0, 0.0, 0.0) scale (1.0, 1.0, 1.0)\n" +
            "Network.Instantiate Player(Clone) owner 1\nLog: Server destroying player\nNetwork.RemoveRPCs(1, 0)\nNetwork.DestroyPlayerObjects(1)\n" +
            "objects: Cam, Spawner, Player(Clone)\n", output);
    }

    [Fact]
    public void N2_OwnerIsFollowedAndARemoteCopyIsInterpolated()
    {
        string output = Run.Commands(Scene + @"
print Player(Clone) NetworkInterpolatedTransform.enabled
print Cam SpringFollowCamera.target
connect Remote
spawn Remote Player 5,0,0
print Player(Clone)Remote NetworkInterpolatedTransform.enabled
print Player(Clone)Remote ThirdPersonController.enabled
print Player(Clone)Remote ThirdPersonSimpleAnimation.enabled");
        // The local copy is followed by the camera and not interpolated; the remote copy is
        // interpolated with its controller and animation off.
        Assert.EndsWith(
            "Player(Clone) NetworkInterpolatedTransform.enabled = False\nCam SpringFollowCamera.target = Player(Clone)\n" +
            "Network.Instantiate Player(Clone) owner 1\nPlayer(Clone)Remote NetworkInterpolatedTransform.enabled = True\n" +
            "Player(Clone)Remote ThirdPersonController.enabled = False\nPlayer(Clone)Remote ThirdPersonSimpleAnimation.enabled = False\n", output);
    }
}
