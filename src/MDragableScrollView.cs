using System;
using UnityEngine;

namespace MAssist
{
    /// <summary>
    /// A scroll view of rows of one height that measures itself on Repaint and scrolls by dragging.
    /// </summary>
    [Serializable]
    public abstract class MDragableScrollView
    {
        public float itemHeight;

        protected Vector2 _logScrollViewPosition;
        protected float _scrollViewHeight;
        private GUIStyle _style;
        private Color _color;

        public MDragableScrollView(float itemHeight, GUIStyle style, Color color)
        {
            this.itemHeight = itemHeight;
            _style = style;
            _color = color;
        }

        public abstract void GotoEndOfScroll();
        protected abstract void SetScrollViewPosition();
        protected abstract void OnGUIScrollViewInside();

        public void OnGUI()
        {
            SetScrollViewPosition();

            GUI.backgroundColor = _color;
            _logScrollViewPosition = GUILayout.BeginScrollView(_logScrollViewPosition, _style);
            OnGUIScrollViewInside();
            GUILayout.EndScrollView();
            GUI.backgroundColor = Color.white;

            // Only Repaint has the real rect of the view.
            Rect viewRect = GUILayoutUtility.GetLastRect();
            if (Event.current.type == EventType.Repaint)
            {
                _scrollViewHeight = viewRect.height;
            }
            else if (Event.current.type == EventType.MouseDrag && viewRect.Contains(Event.current.mousePosition))
            {
                // The view follows the pointer and stops at 0.
                _logScrollViewPosition.x = Mathf.Max(0, _logScrollViewPosition.x - Event.current.delta.x);
                _logScrollViewPosition.y = Mathf.Max(0, _logScrollViewPosition.y - Event.current.delta.y);
            }
        }
    }
}
