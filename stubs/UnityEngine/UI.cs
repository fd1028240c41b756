// A stand-in for Unity's UI, not Unity: a Text holds what it would show; nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
        /// <summary>
        /// This starts as all zeros here, unlike Unity's Text, whose colour starts white.
        /// </summary>
        public Color color;
    }
}
