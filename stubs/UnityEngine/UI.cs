// Stand-in for Unity UI (UnityEngine.UI, the uGUI package): Graphic, Text, Image, Selectable and Button as
// the game's screens use them. Nothing is drawn or laid out; the components hold their values, a Text
// estimates its width from its characters, and a Button's onClick is run by whoever taps it (the host).
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : MonoBehaviour
    {
        private Color _color = Color.white;

        public virtual Color color
        {
            get { return _color; }
            set { _color = value; }
        }

        public RectTransform rectTransform
        {
            get { return transform as RectTransform; }
        }

        internal override void CopyFrom(Component source, Cloner map)
        {
            base.CopyFrom(source, map);
            _color = ((Graphic)source)._color;
        }
    }

    public class Text : Graphic
    {
        private string _text = "";
        private Font _font;
        private int _fontSize = 14;

        public virtual string text
        {
            get { return _text; }
            set { _text = value ?? ""; }
        }

        public Font font
        {
            get { return _font; }
            set { _font = value; }
        }

        public int fontSize
        {
            get { return _fontSize; }
            set { _fontSize = value; }
        }

        // the width the text would need: with no font to measure, half the font size per character of its
        // longest line
        public virtual float preferredWidth
        {
            get
            {
                int longest = 0;
                foreach (string line in _text.Split('\n')) {
                    longest = Math.Max(longest, line.Length);
                }
                return longest * _fontSize * 0.5f;
            }
        }

        internal override void CopyFrom(Component source, Cloner map)
        {
            base.CopyFrom(source, map);
            var t = (Text)source;
            _text = t._text;
            _font = t._font;
            _fontSize = t._fontSize;
        }
    }

    public class Image : Graphic
    {
        private Sprite _sprite;

        public Sprite sprite
        {
            get { return _sprite; }
            set { _sprite = value; }
        }

        // the size of the sprite's rect, in pixels
        public virtual void SetNativeSize()
        {
            RectTransform rt = rectTransform;
            if (!(_sprite is null) && !(rt is null)) {
                rt.sizeDelta = new Vector2(_sprite.rect.width, _sprite.rect.height);
            }
        }

        internal override void CopyFrom(Component source, Cloner map)
        {
            base.CopyFrom(source, map);
            _sprite = ((Image)source)._sprite;
        }
    }

    [RequireComponent(typeof(RectTransform))]
    public class Selectable : MonoBehaviour
    {
        private bool _interactable = true;

        public bool interactable
        {
            get { return _interactable; }
            set { _interactable = value; }
        }

        internal override void CopyFrom(Component source, Cloner map)
        {
            base.CopyFrom(source, map);
            _interactable = ((Selectable)source)._interactable;
        }
    }

    public class Button : Selectable
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent
        {
        }

        private ButtonClickedEvent _onClick = new ButtonClickedEvent();

        // the listeners added at run time are the button's own: a copy made by Instantiate starts without them
        public ButtonClickedEvent onClick
        {
            get { return _onClick; }
            set { _onClick = value; }
        }
    }
}
