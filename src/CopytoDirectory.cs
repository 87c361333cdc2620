/// <summary>
/// Turns clicks and trigger contacts in a Unity scene into browser navigation, with one
/// MonoBehaviour per destination and no fields or shared state. The click components handle
/// OnMouseDown or OnMouseUp and check whether the player is the OS X or Windows web player. In the
/// web player they run a window.open script in the hosting page through Application.ExternalEval;
/// anywhere else they pass the same address to Application.OpenURL. The trigger components handle
/// OnTriggerEnter and send window.open through ExternalEval alone, naming the target 'framecc' so
/// that each entry loads its relative page into the browser window or frame of that name. Which
/// page opens depends only on which class is attached to the object.
/// </summary>
[System.Serializable]
public class Balise130Link : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Unity calls OnMouseDown on the frame the button is pressed while the pointer is over this
    /// object's Collider, so this page opens on press rather than on release, unlike the OnMouseUp
    /// handlers further down.
    /// </summary>
    public void OnMouseDown() {
        // The web player branch runs window.open inside the page that embeds the player, so the
        // browser opens the address; on any other platform OpenURL hands it to the system. The
        // address is written twice and both copies must change together. Inside the script it sits
        // between single quotes, so a quote or backslash in a new address would alter the
        // JavaScript string.
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('file:///miledex/perso/html/balise-130.html');"); else UnityEngine.Application.OpenURL("file:///miledex/perso/html/balise-130.html");
    }
}
/// <summary>
/// Same pattern as Balise130Link with the page number raised by ten; the balise classes run from
/// 130 to 250 in steps of ten, one class per page.
/// </summary>
[System.Serializable]
public class Balise140Link : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Unity finds this method by its name and empty parameter list, so renaming it or adding
    /// parameters means the click no longer triggers anything.
    /// </summary>
    public void OnMouseDown() {
        // Three slashes after file: mean an empty host, so /miledex/perso/html/... is read from
        // the root of the local file system of the machine running the browser or player.
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('file:///miledex/perso/html/balise-140.html');"); else UnityEngine.Application.OpenURL("file:///miledex/perso/html/balise-140.html");
    }
}
/// <summary>
/// The component has no serialized field, so the target address can only be changed by editing this
/// string in code, not in the Inspector.
/// </summary>
[System.Serializable]
public class Balise150Link : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Objects on the Ignore Raycast layer do not receive this message, so moving the object there
    /// would silently disable the link.
    /// </summary>
    public void OnMouseDown() {
        // Only OSXWebPlayer and WindowsWebPlayer take the ExternalEval branch; every other
        // runtime, including the editor platforms, falls through to OpenURL.
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('file:///miledex/perso/html/balise-150.html');"); else UnityEngine.Application.OpenURL("file:///miledex/perso/html/balise-150.html");
    }
}
/// <summary>
/// Holds no state, so any number of objects may carry this component and each click is handled on
/// its own.
/// </summary>
[System.Serializable]
public class Balise160Link : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Each new press raises the message again, so three clicks open the page three times; nothing
    /// here suppresses repeats.
    /// </summary>
    public void OnMouseDown() {
        // ExternalEval returns nothing, so a popup blocked by the browser cannot be detected here.
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('file:///miledex/perso/html/balise-160.html');"); else UnityEngine.Application.OpenURL("file:///miledex/perso/html/balise-160.html");
    }
}
[System.Serializable]
public class Balise170Link : UnityEngine.MonoBehaviour {
    public void OnMouseDown() {
        // The window.open call passes no window name, so the browser uses its default target of a
        // new window or tab on each click, unlike the 'framecc' triggers below.
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('file:///miledex/perso/html/balise-170.html');"); else UnityEngine.Application.OpenURL("file:///miledex/perso/html/balise-170.html");
    }
}
[System.Serializable]
public class Balise180Link : UnityEngine.MonoBehaviour {
    public void OnMouseDown() {
        // Shares its directory with the other balise pages; only the number before .html differs,
        // here 180.
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('file:///miledex/perso/html/balise-180.html');"); else UnityEngine.Application.OpenURL("file:///miledex/perso/html/balise-180.html");
    }
}
[System.Serializable]
public class Balise190Link : UnityEngine.MonoBehaviour {
    public void OnMouseDown() {
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('file:///miledex/perso/html/balise-190.html');"); else UnityEngine.Application.OpenURL("file:///miledex/perso/html/balise-190.html");
    }
}
[System.Serializable]
public class Balise200Link : UnityEngine.MonoBehaviour {
    public void OnMouseDown() {
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('file:///miledex/perso/html/balise-200.html');"); else UnityEngine.Application.OpenURL("file:///miledex/perso/html/balise-200.html");
    }
}
[System.Serializable]
public class Balise210Link : UnityEngine.MonoBehaviour {
    public void OnMouseDown() {
        // Both branches receive the same absolute address, so the page reached does not depend on
        // where the player itself was loaded from.
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('file:///miledex/perso/html/balise-210.html');"); else UnityEngine.Application.OpenURL("file:///miledex/perso/html/balise-210.html");
    }
}
[System.Serializable]
public class Balise220Link : UnityEngine.MonoBehaviour {
    public void OnMouseDown() {
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('file:///miledex/perso/html/balise-220.html');"); else UnityEngine.Application.OpenURL("file:///miledex/perso/html/balise-220.html");
    }
}
[System.Serializable]
public class Balise230Link : UnityEngine.MonoBehaviour {
    public void OnMouseDown() {
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('file:///miledex/perso/html/balise-230.html');"); else UnityEngine.Application.OpenURL("file:///miledex/perso/html/balise-230.html");
    }
}
[System.Serializable]
public class Balise240Link : UnityEngine.MonoBehaviour {
    public void OnMouseDown() {
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('file:///miledex/perso/html/balise-240.html');"); else UnityEngine.Application.OpenURL("file:///miledex/perso/html/balise-240.html");
    }
}
[System.Serializable]
public class Balise250Link : UnityEngine.MonoBehaviour {
    public void OnMouseDown() {
        // Last page of the balise series; the next class switches from OnMouseDown to OnMouseUp.
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('file:///miledex/perso/html/balise-250.html');"); else UnityEngine.Application.OpenURL("file:///miledex/perso/html/balise-250.html");
    }
}
/// <summary>
/// From here the link classes handle OnMouseUp and point at http addresses instead of local files;
/// the branching is otherwise identical.
/// </summary>
[System.Serializable]
public class CyberesthesiaHomeLink : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Unity calls OnMouseUp when the button is released after a press that began on this Collider,
    /// even if the pointer has since moved off it; only OnMouseUpAsButton requires the release to
    /// happen over the object.
    /// </summary>
    public void OnMouseUp() {
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('http://www.sense-project.example/');"); else UnityEngine.Application.OpenURL("http://www.sense-project.example/");
    }
}
/// <summary>
/// CyborgTextOneLink and CyborgTextTwoLink differ only in the page number, 010 here and 020 there.
/// </summary>
[System.Serializable]
public class CyborgTextOneLink : UnityEngine.MonoBehaviour {
    public void OnMouseUp() {
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('http://www.artist-home.example/french/TxtCyborg-010.html');"); else UnityEngine.Application.OpenURL("http://www.artist-home.example/french/TxtCyborg-010.html");
    }
}
[System.Serializable]
public class ThanatosFeedbooksLink : UnityEngine.MonoBehaviour {
    public void OnMouseUp() {
        // The code only starts the navigation and learns nothing about whether the page loads.
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('http://fr.feedbooks.com/userbook/15643/thanatos-les-recifs');"); else UnityEngine.Application.OpenURL("http://fr.feedbooks.com/userbook/15643/thanatos-les-recifs");
    }
}
[System.Serializable]
public class GynooideImageLink : UnityEngine.MonoBehaviour {
    public void OnMouseUp() {
        // The target is an image file rather than an HTML page; neither branch depends on the kind
        // of resource.
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('http://www.artist-home.example/img/GynooideImage400.jpg');"); else UnityEngine.Application.OpenURL("http://www.artist-home.example/img/GynooideImage400.jpg");
    }
}
/// <summary>
/// This address has no www prefix, while ArgumentsTextTwoLink uses www on the same domain; the
/// browser treats them as two distinct host names.
/// </summary>
[System.Serializable]
public class ArgumentsTextOneLink : UnityEngine.MonoBehaviour {
    public void OnMouseUp() {
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('http://artist-home.example/french/TxtArguments100.html');"); else UnityEngine.Application.OpenURL("http://artist-home.example/french/TxtArguments100.html");
    }
}
[System.Serializable]
public class CyborgTextTwoLink : UnityEngine.MonoBehaviour {
    public void OnMouseUp() {
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('http://www.artist-home.example/french/TxtCyborg-020.html');"); else UnityEngine.Application.OpenURL("http://www.artist-home.example/french/TxtCyborg-020.html");
    }
}
[System.Serializable]
public class NoozoneForumLink : UnityEngine.MonoBehaviour {
    public void OnMouseUp() {
        // The ? and = of the query string need no escaping inside the single-quoted script; only a
        // quote or backslash would.
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('http://forum-host.example/board/viewtopic.php?t=629');"); else UnityEngine.Application.OpenURL("http://forum-host.example/board/viewtopic.php?t=629");
    }
}
[System.Serializable]
public class LaluhneSiteLink : UnityEngine.MonoBehaviour {
    public void OnMouseUp() {
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('http://www.painter-site.example/');"); else UnityEngine.Application.OpenURL("http://www.painter-site.example/");
    }
}
[System.Serializable]
public class MatriceIndexLink : UnityEngine.MonoBehaviour {
    public void OnMouseUp() {
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('http://www.artist-home.example/french/IndMatrice02.html');"); else UnityEngine.Application.OpenURL("http://www.artist-home.example/french/IndMatrice02.html");
    }
}
/// <summary>
/// Points into the english directory, while most of the other artist-home links use french.
/// </summary>
[System.Serializable]
public class EnglishMediaLink : UnityEngine.MonoBehaviour {
    public void OnMouseUp() {
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('http://www.artist-home.example/english/Ct-Media000.html');"); else UnityEngine.Application.OpenURL("http://www.artist-home.example/english/Ct-Media000.html");
    }
}
/// <summary>
/// The four Metrophanies classes share one directory and page prefix and differ only in the word
/// after the hyphen: Signal, Metrophanie, Connexion and Incident.
/// </summary>
[System.Serializable]
public class MetrophaniesSignalLink : UnityEngine.MonoBehaviour {
    public void OnMouseUp() {
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('http://www.artist-home.example/french/CtMetrophanies-Signal.html');"); else UnityEngine.Application.OpenURL("http://www.artist-home.example/french/CtMetrophanies-Signal.html");
    }
}
[System.Serializable]
public class MetrophaniesMetrophanieLink : UnityEngine.MonoBehaviour {
    public void OnMouseUp() {
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('http://www.artist-home.example/french/CtMetrophanies-Metrophanie.html');"); else UnityEngine.Application.OpenURL("http://www.artist-home.example/french/CtMetrophanies-Metrophanie.html");
    }
}
[System.Serializable]
public class MetrophaniesConnexionLink : UnityEngine.MonoBehaviour {
    public void OnMouseUp() {
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('http://www.artist-home.example/french/CtMetrophanies-Connexion.html');"); else UnityEngine.Application.OpenURL("http://www.artist-home.example/french/CtMetrophanies-Connexion.html");
    }
}
[System.Serializable]
public class MetrophaniesIncidentLink : UnityEngine.MonoBehaviour {
    public void OnMouseUp() {
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('http://www.artist-home.example/french/CtMetrophanies-Incident.html');"); else UnityEngine.Application.OpenURL("http://www.artist-home.example/french/CtMetrophanies-Incident.html");
    }
}
/// <summary>
/// Second page of the arguments text, on the www host, numbered 120 against 100 for
/// ArgumentsTextOneLink.
/// </summary>
[System.Serializable]
public class ArgumentsTextTwoLink : UnityEngine.MonoBehaviour {
    public void OnMouseUp() {
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('http://www.artist-home.example/french/TxtArguments120.html');"); else UnityEngine.Application.OpenURL("http://www.artist-home.example/french/TxtArguments120.html");
    }
}
/// <summary>
/// NooGalSlIndexLink and NooGalUtIndexLink open sibling index pages whose names differ only in SL
/// versus UT.
/// </summary>
[System.Serializable]
public class NooGalSlIndexLink : UnityEngine.MonoBehaviour {
    public void OnMouseUp() {
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('http://www.gallery-site.example/gallery/indNooGalSL-010.html');"); else UnityEngine.Application.OpenURL("http://www.gallery-site.example/gallery/indNooGalSL-010.html");
    }
}
[System.Serializable]
public class NooGalUtIndexLink : UnityEngine.MonoBehaviour {
    public void OnMouseUp() {
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('http://www.gallery-site.example/gallery/indNooGalUT-010.html');"); else UnityEngine.Application.OpenURL("http://www.gallery-site.example/gallery/indNooGalUT-010.html");
    }
}
[System.Serializable]
public class MiledexHomeLink : UnityEngine.MonoBehaviour {
    public void OnMouseUp() {
        // Ends in a slash, so the request goes to the directory itself and the server chooses
        // which document to return.
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('http://www.gallery-site.example/gallery/');"); else UnityEngine.Application.OpenURL("http://www.gallery-site.example/gallery/");
    }
}
[System.Serializable]
public class VelasquezPageLink : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Release-triggered like the other http links, so a drag that starts on this object opens the
    /// page when the button comes up.
    /// </summary>
    public void OnMouseUp() {
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('http://www.gallery-site.example/gallery/Velasquez-0100.html');"); else UnityEngine.Application.OpenURL("http://www.gallery-site.example/gallery/Velasquez-0100.html");
    }
}
/// <summary>
/// Same pattern, for the artist home without a trailing slash. VelritraRootLink opens the same host
/// with the slash.
/// </summary>
[System.Serializable]
public class VelritraHomeLink : UnityEngine.MonoBehaviour {
    public void OnMouseUp() {
        // For an http address an empty path is requested as /, so the address here and the one in
        // VelritraRootLink reach the same resource.
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('http://www.artist-home.example');"); else UnityEngine.Application.OpenURL("http://www.artist-home.example");
    }
}
[System.Serializable]
public class CornellCourseLink : UnityEngine.MonoBehaviour {
    public void OnMouseUp() {
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('http://courses.university.example/course/');"); else UnityEngine.Application.OpenURL("http://courses.university.example/course/");
    }
}
[System.Serializable]
public class SecondLifeMapLink : UnityEngine.MonoBehaviour {
    public void OnMouseUp() {
        // Each segment after the host is copied exactly as written; nothing in the path is
        // computed here.
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('http://maps.secondlife.com/secondlife/Cimarac/242/83/23');"); else UnityEngine.Application.OpenURL("http://maps.secondlife.com/secondlife/Cimarac/242/83/23");
    }
}
[System.Serializable]
public class HaimeScannerLink : UnityEngine.MonoBehaviour {
    public void OnMouseUp() {
        // Another english-directory page on the artist host, opened through the same two branches.
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('http://www.artist-home.example/english/CtHaimeScanner.html');"); else UnityEngine.Application.OpenURL("http://www.artist-home.example/english/CtHaimeScanner.html");
    }
}
[System.Serializable]
public class TraversesLivreLink : UnityEngine.MonoBehaviour {
    public void OnMouseUp() {
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('http://book-site.example/');"); else UnityEngine.Application.OpenURL("http://book-site.example/");
    }
}
[System.Serializable]
public class TeilhardWikiLink : UnityEngine.MonoBehaviour {
    public void OnMouseUp() {
        // The underscores in the article title are plain ASCII, so the path needs no
        // percent-encoding in either branch.
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('http://fr.wikipedia.org/wiki/Pierre_Teilhard_de_Chardin');"); else UnityEngine.Application.OpenURL("http://fr.wikipedia.org/wiki/Pierre_Teilhard_de_Chardin");
    }
}
[System.Serializable]
public class WienerWikiLink : UnityEngine.MonoBehaviour {
    public void OnMouseUp() {
        // Same host and path pattern as TeilhardWikiLink, with only the article title changed.
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('http://fr.wikipedia.org/wiki/Norbert_Wiener');"); else UnityEngine.Application.OpenURL("http://fr.wikipedia.org/wiki/Norbert_Wiener");
    }
}
[System.Serializable]
public class NelsonWikiLink : UnityEngine.MonoBehaviour {
    public void OnMouseUp() {
        // Third page in that pattern; a new article link only needs a new class with the title
        // swapped in both copies.
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('http://fr.wikipedia.org/wiki/Ted_Nelson');"); else UnityEngine.Application.OpenURL("http://fr.wikipedia.org/wiki/Ted_Nelson");
    }
}
[System.Serializable]
public class SiliconManiacsLink : UnityEngine.MonoBehaviour {
    public void OnMouseUp() {
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('http://www.siliconmaniacs.org/');"); else UnityEngine.Application.OpenURL("http://www.siliconmaniacs.org/");
    }
}
[System.Serializable]
public class TargetPageLink : UnityEngine.MonoBehaviour {
    public void OnMouseUp() {
        // An absolute address, unlike the relative page names used by the triggers that follow.
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('http://www.artist-home.example/french/target1.html');"); else UnityEngine.Application.OpenURL("http://www.artist-home.example/french/target1.html");
    }
}
[System.Serializable]
public class VelritraRootLink : UnityEngine.MonoBehaviour {
    public void OnMouseUp() {
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer) UnityEngine.Application.ExternalEval("window.open('http://www.artist-home.example/');"); else UnityEngine.Application.OpenURL("http://www.artist-home.example/");
    }
}
/// <summary>
/// The trigger classes below have no mouse handler; they respond only to physics contact.
/// </summary>
[System.Serializable]
public class IndexFrameTrigger : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Unity calls OnTriggerEnter once for each collider that starts overlapping this one, provided
    /// at least one of the two colliders is a trigger and at least one object has a Rigidbody. The
    /// other argument is not read, so any entering object, not just the player, loads the page.
    /// </summary>
    public void OnTriggerEnter(UnityEngine.Collider other) {
        // The page name is relative and resolves against the address of the page hosting the
        // player. The second argument names the target window: if a window or frame called framecc
        // exists, the page loads there, otherwise the browser opens a new window with that name
        // and later entries reuse it.
        string script = "window.open('balise-ind.html','framecc')";
        // There is no platform check and no OpenURL fallback, so the page is opened only through
        // the script in the hosting page.
        UnityEngine.Application.ExternalEval(script);
    }
}
/// <summary>
/// The three Cyberesthesie triggers load pages 010, 020 and 030; each replaces whatever the framecc
/// window showed before.
/// </summary>
[System.Serializable]
public class CyberesthesieTrigger010 : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Leaving the volume and entering it again raises the message again and reloads the page.
    /// </summary>
    public void OnTriggerEnter(UnityEngine.Collider other) {
        string script = "window.open('Txt-Cyberesthesie-010.html','framecc')";
        UnityEngine.Application.ExternalEval(script);
    }
}
[System.Serializable]
public class CyberesthesieTrigger020 : UnityEngine.MonoBehaviour {
    public void OnTriggerEnter(UnityEngine.Collider other) {
        string script = "window.open('Txt-Cyberesthesie-020.html','framecc')";
        UnityEngine.Application.ExternalEval(script);
    }
}
[System.Serializable]
public class CyberesthesieTrigger030 : UnityEngine.MonoBehaviour {
    public void OnTriggerEnter(UnityEngine.Collider other) {
        string script = "window.open('Txt-Cyberesthesie-030.html','framecc')";
        UnityEngine.Application.ExternalEval(script);
    }
}
/// <summary>
/// The EMigration triggers each load one numbered page into framecc, so the page shown is the one
/// belonging to the last volume entered.
/// </summary>
[System.Serializable]
public class EMigrationTrigger010 : UnityEngine.MonoBehaviour {
    public void OnTriggerEnter(UnityEngine.Collider other) {
        string script = "window.open('EMigration-010.html','framecc')";
        UnityEngine.Application.ExternalEval(script);
    }
}
/// <summary>
/// Same as EMigrationTrigger010, loading page 020.
/// </summary>
[System.Serializable]
public class EMigrationTrigger020 : UnityEngine.MonoBehaviour {
    public void OnTriggerEnter(UnityEngine.Collider other) {
        string script = "window.open('EMigration-020.html','framecc')";
        UnityEngine.Application.ExternalEval(script);
    }
}
/// <summary>
/// Loads page 030 into the same framecc target.
/// </summary>
[System.Serializable]
public class EMigrationTrigger030 : UnityEngine.MonoBehaviour {
    public void OnTriggerEnter(UnityEngine.Collider other) {
        string script = "window.open('EMigration-030.html','framecc')";
        UnityEngine.Application.ExternalEval(script);
    }
}
/// <summary>
/// Loads page 040; the order in which pages appear follows the order the volumes are entered, not
/// their numbers.
/// </summary>
[System.Serializable]
public class EMigrationTrigger040 : UnityEngine.MonoBehaviour {
    public void OnTriggerEnter(UnityEngine.Collider other) {
        string script = "window.open('EMigration-040.html','framecc')";
        UnityEngine.Application.ExternalEval(script);
    }
}
/// <summary>
/// Loads page 050 into framecc.
/// </summary>
[System.Serializable]
public class EMigrationTrigger050 : UnityEngine.MonoBehaviour {
    public void OnTriggerEnter(UnityEngine.Collider other) {
        string script = "window.open('EMigration-050.html','framecc')";
        UnityEngine.Application.ExternalEval(script);
    }
}
/// <summary>
/// Loads page 060 into framecc.
/// </summary>
[System.Serializable]
public class EMigrationTrigger060 : UnityEngine.MonoBehaviour {
    public void OnTriggerEnter(UnityEngine.Collider other) {
        string script = "window.open('EMigration-060.html','framecc')";
        UnityEngine.Application.ExternalEval(script);
    }
}
/// <summary>
/// Loads page 070 into framecc.
/// </summary>
[System.Serializable]
public class EMigrationTrigger070 : UnityEngine.MonoBehaviour {
    public void OnTriggerEnter(UnityEngine.Collider other) {
        string script = "window.open('EMigration-070.html','framecc')";
        UnityEngine.Application.ExternalEval(script);
    }
}
/// <summary>
/// Declared before EMigrationTrigger090, but Unity finds components by type on their GameObjects,
/// so declaration order in the file has no effect.
/// </summary>
[System.Serializable]
public class EMigrationTrigger100 : UnityEngine.MonoBehaviour {
    public void OnTriggerEnter(UnityEngine.Collider other) {
        string script = "window.open('EMigration-100.html','framecc')";
        UnityEngine.Application.ExternalEval(script);
    }
}
/// <summary>
/// Loads page 090 into framecc.
/// </summary>
[System.Serializable]
public class EMigrationTrigger090 : UnityEngine.MonoBehaviour {
    public void OnTriggerEnter(UnityEngine.Collider other) {
        string script = "window.open('EMigration-090.html','framecc')";
        UnityEngine.Application.ExternalEval(script);
    }
}
/// <summary>
/// Opens the same page as EMigrationTrigger010, so two separate volumes can show that page; if both
/// overlap an object, entering them back to back loads it twice.
/// </summary>
[System.Serializable]
public class EMigrationDuplicateTrigger010 : UnityEngine.MonoBehaviour {
    public void OnTriggerEnter(UnityEngine.Collider other) {
        string script = "window.open('EMigration-010.html','framecc')";
        UnityEngine.Application.ExternalEval(script);
    }
}
/// <summary>
/// Loads page 110 into framecc.
/// </summary>
[System.Serializable]
public class EMigrationTrigger110 : UnityEngine.MonoBehaviour {
    public void OnTriggerEnter(UnityEngine.Collider other) {
        string script = "window.open('EMigration-110.html','framecc')";
        UnityEngine.Application.ExternalEval(script);
    }
}
/// <summary>
/// Loads page 120 into framecc.
/// </summary>
[System.Serializable]
public class EMigrationTrigger120 : UnityEngine.MonoBehaviour {
    public void OnTriggerEnter(UnityEngine.Collider other) {
        string script = "window.open('EMigration-120.html','framecc')";
        UnityEngine.Application.ExternalEval(script);
    }
}
/// <summary>
/// Loads page 130 into framecc.
/// </summary>
[System.Serializable]
public class EMigrationTrigger130 : UnityEngine.MonoBehaviour {
    public void OnTriggerEnter(UnityEngine.Collider other) {
        string script = "window.open('EMigration-130.html','framecc')";
        UnityEngine.Application.ExternalEval(script);
    }
}
/// <summary>
/// A different page family inside the EMigration series; it targets the same framecc window, so it
/// replaces the EMigration page currently shown.
/// </summary>
[System.Serializable]
public class NooradioTrigger010 : UnityEngine.MonoBehaviour {
    public void OnTriggerEnter(UnityEngine.Collider other) {
        string script = "window.open('nooradio-010.html','framecc')";
        UnityEngine.Application.ExternalEval(script);
    }
}
/// <summary>
/// Loads page 150 into framecc.
/// </summary>
[System.Serializable]
public class EMigrationTrigger150 : UnityEngine.MonoBehaviour {
    public void OnTriggerEnter(UnityEngine.Collider other) {
        string script = "window.open('EMigration-150.html','framecc')";
        UnityEngine.Application.ExternalEval(script);
    }
}
/// <summary>
/// Loads page 160 into framecc.
/// </summary>
[System.Serializable]
public class EMigrationTrigger160 : UnityEngine.MonoBehaviour {
    public void OnTriggerEnter(UnityEngine.Collider other) {
        string script = "window.open('EMigration-160.html','framecc')";
        UnityEngine.Application.ExternalEval(script);
    }
}
/// <summary>
/// Loads page 170 into framecc.
/// </summary>
[System.Serializable]
public class EMigrationTrigger170 : UnityEngine.MonoBehaviour {
    public void OnTriggerEnter(UnityEngine.Collider other) {
        string script = "window.open('EMigration-170.html','framecc')";
        UnityEngine.Application.ExternalEval(script);
    }
}
/// <summary>
/// Loads page 180 into framecc.
/// </summary>
[System.Serializable]
public class EMigrationTrigger180 : UnityEngine.MonoBehaviour {
    public void OnTriggerEnter(UnityEngine.Collider other) {
        string script = "window.open('EMigration-180.html','framecc')";
        UnityEngine.Application.ExternalEval(script);
    }
}
/// <summary>
/// Loads page 190 into framecc.
/// </summary>
[System.Serializable]
public class EMigrationTrigger190 : UnityEngine.MonoBehaviour {
    public void OnTriggerEnter(UnityEngine.Collider other) {
        string script = "window.open('EMigration-190.html','framecc')";
        UnityEngine.Application.ExternalEval(script);
    }
}
/// <summary>
/// Loads page 200 into framecc.
/// </summary>
[System.Serializable]
public class EMigrationTrigger200 : UnityEngine.MonoBehaviour {
    public void OnTriggerEnter(UnityEngine.Collider other) {
        string script = "window.open('EMigration-200.html','framecc')";
        UnityEngine.Application.ExternalEval(script);
    }
}
/// <summary>
/// Loads page 210 into framecc.
/// </summary>
[System.Serializable]
public class EMigrationTrigger210 : UnityEngine.MonoBehaviour {
    public void OnTriggerEnter(UnityEngine.Collider other) {
        string script = "window.open('EMigration-210.html','framecc')";
        UnityEngine.Application.ExternalEval(script);
    }
}
/// <summary>
/// Loads page 220 into framecc.
/// </summary>
[System.Serializable]
public class EMigrationTrigger220 : UnityEngine.MonoBehaviour {
    public void OnTriggerEnter(UnityEngine.Collider other) {
        string script = "window.open('EMigration-220.html','framecc')";
        UnityEngine.Application.ExternalEval(script);
    }
}
/// <summary>
/// Highest-numbered EMigration page; like the rest, it reads nothing from the entering collider.
/// </summary>
[System.Serializable]
public class EMigrationTrigger230 : UnityEngine.MonoBehaviour {
    public void OnTriggerEnter(UnityEngine.Collider other) {
        string script = "window.open('EMigration-230.html','framecc')";
        // The script string is passed to the hosting page unchanged, so a syntax error in it would
        // only show up in the browser, not in Unity.
        UnityEngine.Application.ExternalEval(script);
    }
}
