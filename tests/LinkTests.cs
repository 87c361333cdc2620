/*
 * Checks scripts that open web pages, load levels, draw GUI panels and react to triggers, by
 * running command scripts and matching the Application, GUI and Log lines they print. platform
 * switches the runtime platform between sends, so one script shows how a link behaves both in the
 * editor and in the web players. Two tests also check effects outside the output: the shot files
 * written by CaptureScreenShot and the static AudioListener volume.
 */
using System;
using System.IO;
using Xunit;

public class LinkTests
{
    [Fact]
    public void L1_BaliseOpensItsPageOnMouseDownOnBothPlatforms()
    {
        // OnMouseUp prints nothing, and only OnMouseDown opens the page: through
        // Application.OpenURL on the default platform, and through ExternalEval with window.open
        // under WindowsWebPlayer.
        string output = Run.Commands(@"
object Balise
add Balise OpenBalise000Page
send Balise OnMouseUp
send Balise OnMouseDown
platform WindowsWebPlayer
send Balise OnMouseDown");
        Assert.Equal(
            "Application.OpenURL(\"http://exhibit.example/perso/html/balise-000.html\")\n" +
            "Application.ExternalEval(\"window.open('http://exhibit.example/perso/html/balise-000.html');\")\n",
            output);
    }

    [Fact]
    public void L2_SiteWebOpensOnClickAndOnMouseDownOnEitherPlatform()
    {
        // On the default platform the first OnClick logs the click and a line for the editor, then
        // calls OpenURL. After the switch to the web players the link goes through ExternalCall
        // window.open, and the script ends that way after Page's OnMouseDown. The javascript: form
        // of OpenURL is only asserted to appear somewhere.
        string output = Run.Commands(@"
object Book
add Book OpenSiteWebOnClick siteweb=http://exhibit.example/livre.html
add Book OpenSiteWebLinkOnMouseDown siteweb=http://exhibit.example/livre.html
send Book OnClick
platform OSXWebPlayer
send Book OnClick
send Book OnMouseDown
object Page
add Page OpenSiteWebEvalOnMouseDown siteweb=http://exhibit.example/livre.html
platform WindowsWebPlayer
send Page OnMouseDown");
        Assert.EndsWith("Log: livre cliquehttp://exhibit.example/livre.html\nApplication.ExternalCall(\"window.open\", \"http://exhibit.example/livre.html\")\n", output);
        Assert.Contains("Log: livre cliquehttp://exhibit.example/livre.html\nLog: livre en mode editeur\nApplication.OpenURL(\"http://exhibit.example/livre.html\")", output);
        Assert.Contains("Application.ExternalCall(\"window.open\", \"http://exhibit.example/livre.html\")", output);
        Assert.Contains("Application.OpenURL(\"javascript:void(window.open('http://exhibit.example/livre.html'))\")", output);
    }

    [Fact]
    public void L3_ZonesOpenAWebsiteOrLoadTheFrame()
    {
        // One OnTriggerEnter reaches both components: one opens a site with OpenURL, the other
        // targets the framecc frame with ExternalEval.
        string output = Run.Commands(@"
object Player
add Player BoxCollider
object Zone
add Zone OpenWebsiteOnTrigger
add Zone IndexFrameTrigger
send Zone OnTriggerEnter Player");
        Assert.Contains("Application.OpenURL(\"http://marshallmcluhanspeaks.com/\")", output);
        Assert.Contains("Application.ExternalEval(\"window.open('balise-ind.html','framecc')\")", output);
    }

    [Fact]
    public void L4_LevelsLoadOnTriggerCollisionAndClick()
    {
        string output = Run.Commands(@"
object Player
add Player BoxCollider
object Door
add Door LoadEgregore02OnTrigger
add Door LoadNiveau1OnCollision
add Door OnMouseLevel
send Door OnTriggerEnter Player
send Door OnCollisionEnter Player
send Door OnMouseDown");
        Assert.Contains("Application.LoadLevel(\"02-Cybersex-Egregore\")", output);
        Assert.Contains("Application.LoadLevel(\"SomeLevel\")", output);
        // Split leaves one more piece than there are matches, hence the −1: three events, three
        // level loads.
        Assert.Equal(3, output.Split("LoadLevel").Length - 1);
    }

    [Fact]
    public void L5_HotspotPanelOpensTheSecondVideoWindowFromItsCaption()
    {
        string output = Run.Commands(@"
object Painting
add Painting BoxCollider
add Painting ArachneHotspot picture1=pic1 picture2=pic2 videoTexture1=video1 videoTexture2=video2
frames 1
send Painting OnMouseOver
click 510 170
frames 1
send Painting OnMouseExit
frames 1");
        // Two pieces means the pic1 button was drawn exactly once, and passes[1] holds everything
        // printed after it.
        string[] passes = output.Split("GUI.Button (500, 10, 300, 150) [pic1]");
        Assert.Equal(2, passes.Length);
        Assert.Contains("GUI.Window (500, 250, 595, 415) [video2]", passes[1]);
        // 8 is the length of "[video2]". No GUI call follows the video2 window, so after
        // OnMouseExit the panel draws nothing more.
        Assert.DoesNotContain("GUI.", passes[1].Substring(passes[1].IndexOf("[video2]") + 8));
    }

    [Fact]
    public void L5_ZonePanelKeepsTheFirstVideoWindowOpen()
    {
        string output = Run.Commands(@"
object Visitor
add Visitor BoxCollider
object Zone
add Zone MargueriteTriggerPanel picture1=pic1 picture2=pic2 videoTexture1=video1 videoTexture2=video2
send Zone OnTriggerEnter Visitor
click 510 220
frames 2");
        // The video1 window is drawn once in each of the two frames after the click, so it stays
        // open.
        Assert.Equal(2, output.Split("GUI.Window (500, 190, 595, 415) [video1]").Length - 1);
    }

    [Fact]
    public void L6_EpochWindowOpensOnlyNearAfterItsButton()
    {
        // Visitor starts at x 10. After two frames the target is switched to Panel itself, at
        // distance 0. The click at (510, 30) falls inside the button at y 25 to 55. The window is
        // drawn in only one frame, and the output ends with the label "Physique Chimie".
        string output = Run.Commands(@"
object Visitor at 10,0,0
object Panel
add Panel FirstEpochWindow targetObj=Visitor
frames 2
set Panel FirstEpochWindow.targetObj Panel
frames 1
click 510 30
frames 1
click 510 60
frames 1");
        Assert.StartsWith("GUI.Button (500, 25, 500, 30) \"1re Epoque\"", output);
        Assert.Single(output.Split('\n'), l => l.StartsWith("GUI.Window (1000, 150, 500, 500)"));
        Assert.EndsWith("\"Physique Chimie\"\n", output);
    }

    [Fact]
    public void L7_PictureShowsAfterItsButtonAndHidesWithOff()
    {
        string output = Run.Commands(@"
object Visitor
object Sign
add Sign FourBillionYearsTrigger targetObj=Visitor aTexture=earth
frames 1
click 30 30
frames 1
click 30 60
frames 1");
        // The click at (30, 30) shows the picture and the one at (30, 60) hides it, so it is drawn
        // in exactly one frame.
        Assert.Single(output.Split('\n'), l => l == "GUI.DrawTexture (900, 10, 650, 450) [earth]");
    }

    [Fact]
    public void L8_ObjectsShowOnlyWhileThePlayerIsInTheZone()
    {
        // The Statue is hidden from the first frame, shown while Player is inside the zone, and
        // hidden again after OnTriggerExit.
        string output = Run.Commands(@"
object Player
add Player BoxCollider
object Statue
add Statue Renderer
object Zone
add Zone SingleObjectVisibilityToggle gameobject1=Statue
frames 1
print Statue Renderer.enabled
send Zone OnTriggerEnter Player
frames 1
print Statue Renderer.enabled
send Zone OnTriggerExit Player
frames 1
print Statue Renderer.enabled");
        Assert.Equal("Statue Renderer.enabled = False\nStatue Renderer.enabled = True\nStatue Renderer.enabled = False\n", output);
    }

    [Fact]
    public void L9_FeedbackRecoloursAndResizesThenRestores()
    {
        // The events carry no collider, and each print follows its send with no frame between, so
        // the red colour and 1.5 scale apply at once and are undone at once on exit.
        string output = Run.Commands(@"
object Pad
add Pad Renderer
add Pad OnTriggerColorMeshsize
send Pad OnTriggerEnter
print Pad Renderer.material.color
print Pad
send Pad OnTriggerExit
print Pad Renderer.material.color
print Pad");
        Assert.Contains("RGBA(1.000, 0.000, 0.000, 1.000)\nPad position (0.0, 0.0, 0.0) rotation (0.0, 0.0, 0.0) scale (1.5, 1.5, 1.5)", output);
        Assert.EndsWith("RGBA(1.000, 1.000, 1.000, 1.000)\nPad position (0.0, 0.0, 0.0) rotation (0.0, 0.0, 0.0) scale (1.0, 1.0, 1.0)\n", output);
    }

    [Fact]
    public void L10_CaptureWritesANumberedShotEachFrameInANewFolder()
    {
        // The folder name is unique per run. Shots go into folder + "1", next to the given folder,
        // so both are deleted at the end.
        string folder = Path.Combine(Path.GetTempPath(), "shots" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        string output = Run.Commands("object Cam\nadd Cam CaptureScreenShot folder=" + folder + "\nframes 2\nprint UnityEngine.Time.time");
        // Two frames advance Time.time to 0.08 and write shots numbered 0000 and 0001.
        Assert.EndsWith("UnityEngine.Time.time = 0.08\n", output);
        Assert.True(File.Exists(Path.Combine(folder + "1", "0000 shot.png")));
        Assert.True(File.Exists(Path.Combine(folder + "1", "0001 shot.png")));
        Directory.Delete(folder, true);
        Directory.Delete(folder + "1", true);
    }

    [Fact]
    public void L11_TableauShowsOnlyForTheNooBot()
    {
        string output = Run.Commands(@"
object Visitor
add Visitor BoxCollider
object 0-3rd-PC-NooBot-V8
add 0-3rd-PC-NooBot-V8 BoxCollider
object Frame
add Frame GUITexture
add Frame TableauSwapOnEnter tableau=painting
send Frame OnTriggerEnter Visitor
print Frame GUITexture.texture
send Frame OnTriggerEnter 0-3rd-PC-NooBot-V8
print Frame GUITexture.texture");
        // Entering Visitor leaves the texture null; only the object named 0-3rd-PC-NooBot-V8 swaps
        // in the painting.
        Assert.Equal("Frame GUITexture.texture = null\nFrame GUITexture.texture = painting\n", output);
    }

    [Fact]
    public void L12_SliderSetsTheVolumeAndAMissingTextureIsAnError()
    {
        // ImageButtonDemo with no texture assigned logs an error instead of drawing. The slider
        // command moves the volume slider so that the listener volume reads 0.5.
        string output = Run.Commands(@"
object Ui
add Ui AudioSliderVolume
add Ui ImageButtonDemo
slider 50 30 5
frames 1");
        Assert.Contains("Error: Please assign a texture on the inspector", output);
        Assert.Equal(0.5f, UnityEngine.AudioListener.volume);
    }

    [Fact]
    public void L7_ProximityPictureDrawsOnlyInTheGuiPass()
    {
        string output = Run.Commands(@"
object Visitor
object Sign
add Sign OnOffProximityTextureTrigger targetObj=Visitor aTexture=earth
frames 1
click 30 30
frames 2");
        Assert.DoesNotContain("Exception", output);
        // After the click, the picture is drawn once in each of the two frames, and no exception
        // is logged.
        Assert.Equal(2, output.Split("GUI.DrawTexture (900, 10, 650, 450) [earth]").Length - 1);
    }
}
