// Stand-in for the TextMesh Pro plug-in (TMPro): a text label's text and colour.
namespace TMPro
{
	public class TextMeshProUGUI : UnityEngine.UI.Graphic
	{
		public string text { get; set; }
	}
}
