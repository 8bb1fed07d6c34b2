// Stand-in for TextMesh Pro's UI text.
namespace TMPro;

public class TextMeshProUGUI : UnityEngine.Component
{
    public string text;
}
