// Stands in for Candlelight's HyperText: a UI Text whose links raise a click event with the link's
// attributes. Nothing is drawn or clicked here; it holds its text like any Text.
namespace Candlelight.UI
{
    public class HyperText : UnityEngine.UI.Text
    {
        /// <summary>
        /// The attributes of one link in the text.
        /// </summary>
        public class LinkInfo
        {
            public string ClassName { get; private set; }
            public string Type { get; private set; }
            public string Name { get; private set; }
            public string Text { get; private set; }
            public string Data { get; private set; }

            public LinkInfo(string className, string type, string name, string text, string data)
            {
                ClassName = className;
                Type = type;
                Name = name;
                Text = text;
                Data = data;
            }
        }
    }
}
