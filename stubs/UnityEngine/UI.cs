// Stand-in for Unity's UI (UnityEngine.UI Text and Image): no screen is drawn here; the host reads
// the words and pictures they hold.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public int fontSize;
    }

    public class Image : Component
    {
        public Sprite sprite;
    }
}
