// Stand-in for TextMeshPro's TMPro (TMP_Text, TextMeshProUGUI, TMP_FontAsset, link info, FindIntersectingLink); not the real library.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace TMPro
{
    public class TMP_FontAsset : ScriptableObject
    {
    }

    public struct TMP_LinkInfo
    {
        public int linkTextfirstCharacterIndex;
        public int linkTextLength;
        internal string id;
        internal string linkText;

        public string GetLinkID() => id;
        public string GetLinkText() => linkText;
    }

    public class TMP_TextInfo
    {
        public int linkCount;
        public TMP_LinkInfo[] linkInfo = new TMP_LinkInfo[0];
    }

    /// <summary>Text with rich-text tags. textInfo holds the `&lt;link="id"&gt;text&lt;/link&gt;` links,
    /// placed in the visible text (tags removed), parsed again whenever text changes.</summary>
    public abstract class TMP_Text : UnityEngine.UI.Graphic
    {
        [SerializeField] private string _text = "";
        [SerializeField] private TMP_FontAsset _font;
        [SerializeField] private float _fontSizeMax = 72f;
        private TMP_TextInfo _textInfo;
        private string _parsedText;

        public string text
        {
            get => _text;
            set => _text = value ?? "";
        }

        public TMP_FontAsset font { get => _font; set => _font = value; }
        public float fontSizeMax { get => _fontSizeMax; set => _fontSizeMax = value; }

        public TMP_TextInfo textInfo
        {
            get
            {
                if (_textInfo == null || _parsedText != _text) { _textInfo = Parse(_text ?? ""); _parsedText = _text; }
                return _textInfo;
            }
        }

        /// <summary>Any "&lt;...&gt;" is a tag and takes no character; link tags open and close links.</summary>
        private static TMP_TextInfo Parse(string source)
        {
            var visible = new StringBuilder();
            var links = new List<TMP_LinkInfo>();
            var openLink = -1;

            void CloseLink()
            {
                var link = links[openLink];
                link.linkTextLength = visible.Length - link.linkTextfirstCharacterIndex;
                link.linkText = visible.ToString(link.linkTextfirstCharacterIndex, link.linkTextLength);
                links[openLink] = link;
                openLink = -1;
            }

            for (var i = 0; i < source.Length; i++)
            {
                var close = source[i] == '<' ? source.IndexOf('>', i + 1) : -1;
                if (close < 0) { visible.Append(source[i]); continue; }
                var tag = source.Substring(i + 1, close - i - 1).Trim();
                i = close;
                if (tag.StartsWith("link=") || tag.StartsWith("link ="))
                {
                    var id = tag.Substring(tag.IndexOf('=') + 1).Trim().Trim('"', '\'');
                    links.Add(new TMP_LinkInfo { id = id, linkTextfirstCharacterIndex = visible.Length });
                    openLink = links.Count - 1;
                }
                else if (tag == "/link" && openLink >= 0) CloseLink();
            }

            if (openLink >= 0) CloseLink();

            return new TMP_TextInfo { linkCount = links.Count, linkInfo = links.ToArray() };
        }
    }

    public class TextMeshProUGUI : TMP_Text
    {
    }

    public static class TMP_TextUtilities
    {
        /// <summary>
        /// Plain one-line layout (the stand-in's rule): the visible characters (tags removed) stand in one
        /// row starting at the text's transform.position; character i covers x in [p.x + i, p.x + i + 1) and
        /// y in [p.y - 0.5, p.y + 0.5]. The camera is ignored (screen-space overlay: screen = world).
        /// Returns the index in textInfo.linkInfo of the link holding the character under position, or -1.
        /// </summary>
        public static int FindIntersectingLink(TMP_Text text, Vector3 position, Camera camera)
        {
            if (text == null) return -1;
            var origin = text.transform.position;
            var dx = position.x - origin.x;
            if (dx < 0 || System.Math.Abs(position.y - origin.y) > 0.5f) return -1;
            var index = (int)dx;
            var info = text.textInfo;
            for (var i = 0; i < info.linkCount; i++)
            {
                var link = info.linkInfo[i];
                if (index >= link.linkTextfirstCharacterIndex && index < link.linkTextfirstCharacterIndex + link.linkTextLength) return i;
            }

            return -1;
        }
    }
}
