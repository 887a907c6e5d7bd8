// Stand-in for TextMesh Pro's UI text: holds text, color, alpha and font size; SetText fills {0}, {1:2} (2 decimals) placeholders like TMP does.
using System.Globalization;
using System.Text;
using UnityEngine.UI;

namespace TMPro
{
    /// <summary>
    /// This stub has only nine members, numbered 0 to 8, while TextMesh Pro's enum has more members
    /// and each value combines a horizontal and a vertical flag, so stored numbers differ.
    /// </summary>
    public enum TextAlignmentOptions
    {
        TopLeft,
        Top,
        TopRight,
        Left,
        Center,
        Right,
        BottomLeft,
        Bottom,
        BottomRight
    }

    public class TMP_Text : Graphic
    {
        public string text { get; set; } = string.Empty;

        public float fontSize { get; set; } = 36f;

        public float alpha
        {
            get { return color.a; }
            set { color = new UnityEngine.Color(color.r, color.g, color.b, value); }
        }

        public void SetText(string sourceText)
        {
            text = sourceText;
        }

        public void SetText(string sourceText, float arg0)
        {
            text = Format(sourceText, arg0, 0f, 0f);
        }

        public void SetText(string sourceText, float arg0, float arg1)
        {
            text = Format(sourceText, arg0, arg1, 0f);
        }

        public void SetText(string sourceText, float arg0, float arg1, float arg2)
        {
            text = Format(sourceText, arg0, arg1, arg2);
        }

        private static string Format(string source, float arg0, float arg1, float arg2)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < source.Length; i++)
            {
                int close = source[i] == '{' ? source.IndexOf('}', i) : -1;
                if (close < 0)
                {
                    sb.Append(source[i]);
                    continue;
                }
                string[] parts = source.Substring(i + 1, close - i - 1).Split(':');
                int decimals = parts.Length > 1 ? int.Parse(parts[1], CultureInfo.InvariantCulture) : 0;
                float value = parts[0] == "0" ? arg0 : parts[0] == "1" ? arg1 : arg2;
                sb.Append(value.ToString("F" + decimals, CultureInfo.InvariantCulture));
                i = close;
            }
            return sb.ToString();
        }
    }

    public class TextMeshProUGUI : TMP_Text
    {
    }
}
