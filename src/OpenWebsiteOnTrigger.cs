using UnityEngine;

/// <summary>
/// On trigger entry, opens a fixed web page. Web player builds open it through browser script, and
/// other platforms use the system URL handler.
/// </summary>
public class OpenWebsiteOnTrigger : MonoBehaviour {

void OnTriggerEnter(Collider other)
{
if (Application.platform==RuntimePlatform.WindowsWebPlayer ||
Application.platform==RuntimePlatform.OSXWebPlayer)
Application.ExternalEval("window.open('http://marshallmcluhanspeaks.com/');");
else Application.OpenURL("http://marshallmcluhanspeaks.com/");
}
}
