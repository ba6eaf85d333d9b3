// Stand-in for Unity's UI components: the text of a field or a label.
namespace UnityEngine.UI
{
    public class InputField : Component
    {
        public string text = "";
    }

    public class Text : Component
    {
        public string text = "";
    }
}
