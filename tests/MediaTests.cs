/*
 * Exercises movie and sound controllers: each test builds a screen or speaker, presses buttons by
 * sending mouse or trigger messages, gives downloads a few frames, and checks the logged WWW
 * requests, MovieTexture and AudioSource calls and isplaying values. In these assertions isplaying
 * reads 1 once a load is requested, 2 while playing, 3 while paused and 0 after a stop or when the
 * movie ends. Expected lines name clips as movie and sound, for the two shared addresses.
 */
using Xunit;

public class MediaTests
{
    const string Movie = "http://www.exhibit.example/collection/media/movie.ogv";
    const string Sound = "http://www.exhibit.example/collection/media/sound.ogg";

    /// <summary>
    /// Screen makes the shared 4 by 4 by 1 screen with a Renderer and the given controller and its
    /// arguments, then appends the rest of the script after a line break.
    /// </summary>
    static string Screen(string controller, string buttons) =>
        "object Screen scale 4,4,1\nadd Screen Renderer\nadd Screen " + controller + "\n" + buttons;

    [Fact]
    public void V1_ScreenWakesLoadsPlaysPausesResumesStopsAndEndsByItself()
    {
        // Play, Pause and Stop are separate objects pointed at the screen, and each is pressed by
        // sending OnMouseDown.
        string output = Run.Commands(Screen("videocontroller url=" + Movie, @"
object Play
add Play Renderer
add Play videobutton_play Target=Screen
object Pause
add Pause Renderer
add Pause videobutton_pause Target=Screen
object Stop
add Stop Renderer
add Stop videobutton_stop Target=Screen
frames 1
send Play OnMouseDown
frames 1
print Screen videocontroller.isplaying
frames 2
print Screen videocontroller.isplaying
print Screen
send Pause OnMouseDown
frames 1
print Screen videocontroller.isplaying
send Play OnMouseDown
frames 1
print Screen videocontroller.isplaying
send Stop OnMouseDown
frames 1
print Screen videocontroller.isplaying
print Screen
send Play OnMouseDown
frames 60
print Screen videocontroller.isplaying"));
        // The first press requests the movie and puts the controller in the loading state before
        // any frame has played it.
        Assert.Contains("WWW " + Movie + "\nScreen videocontroller.isplaying = 1\n", output);
        // While playing, the screen's height scale changes from 4 to 3, and the movie and its
        // sound start together.
        Assert.Contains("MovieTexture movie Play\nAudioSource Screen [movie] Play\nScreen videocontroller.isplaying = 2\nScreen position (0.0, 0.0, 0.0) rotation (0.0, 0.0, 0.0) scale (4.0, 3.0, 1.0)", output);
        Assert.Contains("MovieTexture movie Pause\nAudioSource Screen [movie] Pause\nScreen videocontroller.isplaying = 3", output);
        // Stop halts both movie and sound, resets isplaying to 0 and restores the 4 by 4 scale.
        Assert.Contains("MovieTexture movie Stop\nAudioSource Screen [movie] Stop\nScreen videocontroller.isplaying = 0\nScreen position (0.0, 0.0, 0.0) rotation (0.0, 0.0, 0.0) scale (4.0, 4.0, 1.0)", output);
        // The last press plus 60 frames lets the movie finish on its own, which leaves isplaying
        // at 0.
        Assert.Contains("MovieTexture movie ended", output);
        Assert.EndsWith("Screen videocontroller.isplaying = 0\n", output);
    }

    [Fact]
    public void V1_TextDynUrlAddressComesFromTheShippedResource()
    {
        // Only a folder and a file name are passed; the full address in the expected WWW line has
        // to be built at run time.
        string output = Run.Commands("object Clone\nadd Clone Renderer\n" + Screen("videocontrollerNoRsz_TextDynUrl clone=Clone chemin=media/ nomDuFichierVideo=movie.ogv", @"
object Play
add Play Renderer
add Play videocontrollerNoRsz_TextDynUrl_play Target=Screen
frames 1
send Play OnMouseDown
frames 4
print Screen videocontrollerNoRsz_TextDynUrl.isplaying"));
        Assert.Contains("WWW http://www.exhibit.example/collection/media/movie.ogv\n", output);
        Assert.EndsWith("Screen videocontrollerNoRsz_TextDynUrl.isplaying = 2\n", output);
    }

    [Fact]
    public void V1_AMissingMovieStopsAndAPlayLoadsItAgain()
    {
        // The screen is woken directly, given three frames to fail on an address that has no
        // movie, then sent a play request.
        string output = Run.Commands(Screen("videocontroller4_3 url=http://www.exhibit.example/none.ogv", @"
send Screen reveilleVideo
frames 3
print Screen videocontroller4_3.isplaying
send Screen MovieController 1
print Screen videocontroller4_3.isplaying"));
        // After the failed load isplaying is 0, and the play request issues the download again and
        // sets the loading state.
        Assert.EndsWith("isplaying = 0\nWWW http://www.exhibit.example/none.ogv\nScreen videocontroller4_3.isplaying = 1\n", output);
    }

    [Fact]
    public void V2_SoundtrackPlaysWithTheMovieAfterPauseAndResumeAndStopStops()
    {
        // The play button reacts to a trigger from Spark, its objet; clicking the screen pauses, a
        // second trigger resumes and AudioVideoController 0 stops.
        string output = Run.Commands(@"
object Clone
add Clone Renderer" + "\n" + Screen("audiovideocontroller clone=Clone urlVideo=" + Movie + " urlAudio=" + Sound, @"
object Spark
object Play
add Play Renderer
add Play AudioVideoPlayButton Target=Screen objet=Spark
frames 1
send Play OnTriggerEnter Spark
frames 4
send Screen OnMouseDown
frames 1
send Play OnTriggerEnter Spark
frames 1
print Screen audiovideocontroller.isplaying
print Clone Renderer.material.mainTexture
send Screen AudioVideoController 0
print Screen audiovideocontroller.isplaying"));
        // The sound is requested before the movie.
        Assert.Contains("WWW " + Sound + "\nWWW " + Movie, output);
        Assert.Contains("MovieTexture movie Pause\nAudioSource Screen [sound] Pause\n", output);
        // While playing, the movie texture is also shown on the Clone object's renderer.
        Assert.Contains("MovieTexture movie Play\nAudioSource Screen [sound] Play\nScreen audiovideocontroller.isplaying = 2\nClone Renderer.material.mainTexture = movie\n", output);
        Assert.EndsWith("Screen audiovideocontroller.isplaying = 0\n", output);
    }

    [Fact]
    public void V3_ButtonsPreviewTheirPictureAndPlayTheirMovie()
    {
        // The controller gets a resting picture, a picture for button 1 and one address per
        // button, with lists separated by bars.
        string output = Run.Commands(Screen("xcontroller textures=rest|first urls=" + Movie + "|" + Movie, @"
add Screen AudioSource
object First
add First Renderer
add First xbuttonA Target=Screen num=1
frames 1
send First OnMouseEnter
print Screen Renderer.material.mainTexture
send First OnMouseExit
print Screen Renderer.material.mainTexture
send First OnMouseDown
frames 3
print Screen xcontroller.isplaying"));
        // Hovering button 1 shows its picture on the screen, and leaving puts the resting picture
        // back.
        Assert.Contains("Screen Renderer.material.mainTexture = first\nScreen Renderer.material.mainTexture = rest\n", output);
        Assert.Contains("MovieTexture movie Play", output);
        Assert.EndsWith("Screen xcontroller.isplaying = 2\n", output);
    }

    [Fact]
    public void V4_StreamedPlayerDownloadsItsUrlAndAClickToggles()
    {
        // Three frames let the download finish before two clicks.
        string output = Run.Commands(@"
object Player
add Player Audiocontroller url=" + Sound + @"
frames 3
send Player OnMouseDown
send Player OnMouseDown");
        Assert.Contains("WWW " + Sound + "\n", output);
        // The first click plays and the second pauses, both logged after the assignment message.
        Assert.EndsWith("Log: Assign done\nAudioSource Player [sound] Play\nAudioSource Player [sound] Pause\n", output);
    }

    [Fact]
    public void V5_TwoClipsInSequenceAndButtonsPlayPauseStop()
    {
        // The jukebox has a clip and a second clip; 110 frames give the first time to give way to
        // the second before the buttons are pressed.
        string output = Run.Commands(@"
object Jukebox
add Jukebox AudioSource clip=" + Sound + @"
add Jukebox audiointernecontrol otherClip=" + Movie + @"
object Play
add Play Renderer
add Play audiointernecontrol_play Target=Jukebox
object Pause
add Pause Renderer
add Pause audiointernecontrol_pause Target=Jukebox
frames 110
send Play OnMouseDown
send Pause OnMouseDown
send Jukebox OnMouseDown");
        Assert.Contains("AudioSource Jukebox [sound] Play\n", output);
        // The last four lines are the second clip starting on its own, the Play button, the Pause
        // button and a click on the jukebox itself resuming it.
        Assert.EndsWith("AudioSource Jukebox [movie] Play\nAudioSource Jukebox [movie] Play\nAudioSource Jukebox [movie] Pause\nAudioSource Jukebox [movie] Play\n", output);
    }

    [Fact]
    public void V6_ClickLoadsTheMovieOntoTheOtherObject()
    {
        // Only OnMouseUp is sent to the loader; no address is given, and the clip is named
        // sc1-va-01 in the log.
        string output = Run.Commands(@"
object Wall
add Wall Renderer
object Loader
add Loader AudioVideoClipOneLoader object=Wall
send Loader OnMouseUp
frames 3
print Wall Renderer.material.mainTexture");
        // Sound plays on the loader while the movie texture lands on the Wall's renderer.
        Assert.EndsWith("MovieTexture sc1-va-01 Play\nAudioSource Loader [sc1-va-01] Play\nWall Renderer.material.mainTexture = sc1-va-01\n", output);
    }

    [Fact]
    public void V7_MoviePlaysWhenTheSceneStarts()
    {
        string output = Run.Commands(@"
object Wall
add Wall Renderer
add Wall MovieStarter movTexture=" + Movie + @"
frames 1");
        // The wall has no clip on its audio source, yet a Play is still logged for it.
        Assert.EndsWith("MovieTexture movie Play\nAudioSource Wall [no clip] Play\n", output);
    }

    [Fact]
    public void V8_NearingTargetTogglesOnceEachWay()
    {
        // Visitor stands 10 units from the wall and Visitor2 at the wall's own position; the
        // target is switched between them.
        string output = Run.Commands(@"
object Visitor at 10,0,0
object Wall
add Wall Renderer
set Wall Renderer.material.mainTexture " + Movie + @"
add Wall ProximityMoviePlayer targetObj=Visitor
frames 2
object Visitor2
set Wall ProximityMoviePlayer.targetObj Visitor2
frames 3
set Wall ProximityMoviePlayer.targetObj Visitor
frames 3");
        // Across the switches the movie is played once when the near target is set and paused once
        // when the far one returns, with no repeats over the extra frames.
        Assert.EndsWith("MovieTexture movie Play\nMovieTexture movie Pause\n", output);
    }

    [Fact]
    public void V8_AMovingScreenTogglesOnHittingAStillWallButNotWhenBothAreStill()
    {
        // The wall has no Rigidbody; the screen collides first while still, then again after its
        // velocity is set to 3 along z.
        string output = Run.Commands(@"
object Wall
add Wall BoxCollider
object Screen
add Screen Rigidbody useGravity=false
add Screen Renderer
set Screen Renderer.material.mainTexture " + Movie + @"
add Screen CollisionMoviePause
send Screen OnCollisionEnter Wall
set Screen Rigidbody.velocity 0,0,3
send Screen OnCollisionEnter Wall");
        // Only the moving collision starts the movie; the still one adds no line.
        Assert.EndsWith("WWW " + Movie + "\nMovieTexture movie Play\n", output);
    }

    [Fact]
    public void V9_ASpeakerWithoutAClipPlaysNothingSoItsClipPlaysOnceGiven()
    {
        // The zone is triggered once with an empty speaker, then twice after a clip is set.
        string output = Run.Commands(@"
object Speaker
add Speaker AudioSource
object Zone
add Zone PlaySoundOntrigger speaker=Speaker
send Zone OnTriggerEnter
frames 1
print Speaker AudioSource.isPlaying
set Speaker AudioSource.clip " + Sound + @"
send Zone OnTriggerEnter
send Zone OnTriggerEnter");
        // The clipless Play is logged but isPlaying stays False; after the clip loads, the two
        // triggers together add only one Play line.
        Assert.EndsWith("AudioSource Speaker [no clip] Play\nSpeaker AudioSource.isPlaying = False\nWWW " + Sound + "\nAudioSource Speaker [sound] Play\n", output);
    }

    [Fact]
    public void V9_DoorRisesOnEntryAndComesDownAfterLeaving()
    {
        // The zone carries the audio source and lifts Door up to 3 units while a visitor is
        // inside.
        string output = Run.Commands(@"
object Door
object Zone
add Zone AudioSource
add Zone DoorLift targeti=Door upMaxDistance=3
frames 1
send Zone OnTriggerEnter
frames 50
print Door
send Zone OnTriggerExit
frames 50
print Door
frames 150
print Door");
        Assert.Contains("Door position (0.0, 3.0, 0.0)", output);
        // The one-shot sound follows a print at height 3, so it is played on leaving, before the
        // door starts down.
        Assert.Contains("Door position (0.0, 3.0, 0.0) rotation (0.0, 0.0, 0.0) scale (1.0, 1.0, 1.0)\nAudioSource Zone PlayOneShot", output);
        // 200 frames after leaving, the door is back at its start.
        Assert.EndsWith("Door position (0.0, 0.0, 0.0) rotation (0.0, 0.0, 0.0) scale (1.0, 1.0, 1.0)\n", output);
    }

    [Fact]
    public void V2_TextDynUrlScreenWakesPausesResumesFromZonesAndItsStopButtonStops()
    {
        // Enter plays or resumes on a trigger from Visitor, Leave pauses when Visitor exits and
        // Stop is pressed with the mouse; addresses are built from a folder and two file names.
        string output = Run.Commands(@"
object Clone
add Clone Renderer" + "\n" + Screen("audiovideocontroller_TextDynUrl clone=Clone chemin=media/ nomDuFichierVideo=movie.ogv nomDuFichierAudio=sound.ogg", @"
object Spark
object Visitor
object Enter
add Enter Renderer
add Enter audiovideocontroller_TextDynUrl_playNRsz_OnTrigger Target=Screen objet=Spark
object Leave
add Leave Renderer
add Leave audiovideocontroller_TextDynUrl_pauseNrz_OnTrigger Target=Screen
object Stop
add Stop Renderer
add Stop audiovideocontroller_TextDynUrl_stop Target=Screen
frames 1
send Enter OnTriggerEnter Visitor
frames 4
send Leave OnTriggerExit Visitor
send Enter OnTriggerEnter Visitor
print Screen audiovideocontroller_TextDynUrl.isplaying
send Stop OnMouseDown
print Screen audiovideocontroller_TextDynUrl.isplaying"));
        Assert.Contains("WWW http://www.exhibit.example/collection/media/sound.ogg\nWWW http://www.exhibit.example/collection/media/movie.ogv\n", output);
        Assert.Contains("MovieTexture movie Pause\nAudioSource Screen [sound] Pause\n", output);
        // Re-entering after the pause resumes movie and sound, and Stop then halts both and sets
        // isplaying to 0.
        Assert.EndsWith("MovieTexture movie Play\nAudioSource Screen [sound] Play\nScreen audiovideocontroller_TextDynUrl.isplaying = 2\nMovieTexture movie Stop\nAudioSource Screen [sound] Stop\nScreen audiovideocontroller_TextDynUrl.isplaying = 0\n", output);
    }

    [Fact]
    public void V5_StopButtonStopsTheJukebox()
    {
        // The jukebox is clicked once to play, then the stop button is pressed.
        string output = Run.Commands(@"
object Jukebox
add Jukebox AudioSource clip=" + Sound + @"
add Jukebox audiointernecontrol
object Stop
add Stop Renderer
add Stop audiointernecontrol_stop Target=Jukebox
frames 1
send Jukebox OnMouseDown
send Stop OnMouseDown
print Jukebox audiointernecontrol.isplaying");
        // Two Stop lines are logged, then an error that a broadcast found no receiver; isplaying
        // ends False.
        Assert.EndsWith("AudioSource Jukebox [sound] Play\nAudioSource Jukebox [sound] Stop\nAudioSource Jukebox [sound] Stop\n" +
            "Error: BroadcastMessage EcouteBroadcast has no receiver!\nJukebox audiointernecontrol.isplaying = False\n", output);
    }
}
