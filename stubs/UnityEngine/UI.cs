// Stand-in for Unity's UnityEngine.UI, not Unity itself: only the Text that the scripts in src/ call.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }
}
