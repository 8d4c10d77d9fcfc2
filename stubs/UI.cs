// A stand-in for Unity's UI and TextMesh Pro: only what src/ calls.
namespace UnityEngine.UI
{
    public class Toggle { public bool isOn; }
}

namespace TMPro
{
    public class TextMeshProUGUI { public string text; }
}
