/*
 * Renders a scrolling list of buttons that call methods by name through reflection, drawing only
 * the rows that fit the viewport. MCommandDataScrollView works from the scroll position and
 * viewport height it inherits. It puts an empty label of matching height in place of each run of
 * skipped rows above and below, so the scroll content keeps its full height. Each MCommandItem
 * looks up its method once, when it is built, and then draws either an Invoke button or a "Not
 * Found" box.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace MAssist
{
    public class MCommandDataScrollView : MDragableScrollView
    {
        public List<MCommandItem> itemList = new List<MCommandItem>();
        public MCommandDataScrollView(float itemHeight, GUIStyle style, Color color) : base(itemHeight, style, color)
        {

        }

        public override void GotoEndOfScroll()
        {
            // Sets y past the last row (count × height); SetScrollViewPosition clamps it to the
            // real maximum when it runs.
            _logScrollViewPosition.y = itemHeight * itemList.Count;
        }

        protected override void SetScrollViewPosition()
        {
            // Maximum offset is the content height minus the viewport, e.g. 20 × 30 − 400 = 200;
            // when the content fits, no clamp is applied.
            float maxScrollheight = itemList.Count * itemHeight - _scrollViewHeight;

            if (maxScrollheight > 0 && _logScrollViewPosition.y > maxScrollheight)
            {
                _logScrollViewPosition.y = maxScrollheight;
            }
        }

        protected override void OnGUIScrollViewInside()
        {

            // Index of the first visible row, e.g. y = 95 and height 30 give 3, so a 90-pixel
            // spacer stands in for rows 0–2.
            int beginIndex = Mathf.FloorToInt(_logScrollViewPosition.y / itemHeight);
            if (beginIndex > 0)
            {
                GUILayout.Label(string.Empty, GUILayout.Height(itemHeight * beginIndex));
            }

            // The +1 covers a partly shown row, e.g. 400 / 30 gives 14, then 15.
            int visibalCount = Mathf.CeilToInt(_scrollViewHeight / itemHeight) + 1;

            int remainIndex = 0;
            // Near the end, the count is cut to the rows left and no bottom spacer is needed;
            // otherwise remainIndex counts rows below the window, e.g. 20 − 3 − 15 = 2.
            if (visibalCount > itemList.Count - beginIndex)
            {
                visibalCount = itemList.Count - beginIndex;

            }
            else
            {
                remainIndex = itemList.Count - beginIndex - visibalCount;
            }
            // An ArgumentException stops the remaining rows in this pass but is swallowed, so the
            // bottom spacer is still laid out.
            try
            {
                for (int i = beginIndex; i < beginIndex + visibalCount; i++)
                {
                    itemList[i].OnGUI();
                }
            }
            catch (System.ArgumentException)
            {
                // nothing to do;
            }

            if (remainIndex > 0)
            {
                GUILayout.Label(string.Empty, GUILayout.Height(itemHeight * remainIndex));
            }
        }
    }

    public class MCommandItem
    {
        string _methodName;
        object _instance;
        Type _instanceType;


        MethodInfo _methodInfo;
        public MCommandItem(string methodName, object instance)
        {
            _methodName = methodName;
            _instance = instance;
            // The instance must be non-null, or GetType throws here.
            _instanceType = instance.GetType();
            try
            {
                // An overloaded name raises AmbiguousMatchException and an unknown name returns
                // null; either way _methodInfo stays null and the row shows "Not Found".
                _methodInfo = _instanceType.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            }
            catch (AmbiguousMatchException)
            {
                // nothing to do;
            }
        }

        public void OnGUI()
        {
            GUI.backgroundColor = MAssistSkinManager.DataBoxColor;
            // 감싸는 뷰
            GUILayout.BeginHorizontal(MAssistSkinManager.logViewerSkin.GetStyle("LogDataBox"));

            GUILayout.Label(_instanceType.ToString() + ".");
            GUILayout.Label(_methodName);
            GUILayout.FlexibleSpace();
            if (_methodInfo == null)
            {
                GUI.backgroundColor = MAssistSkinManager.AlretButtonColor;
                GUILayout.Box("Not Found", MAssistSkinManager.MiddleCenterAlignBoxStyle, GUILayout.Width(100), GUILayout.Height(25));
            }
            else
            {
                GUI.backgroundColor = MAssistSkinManager.brightGrayColor;
                if (GUILayout.Button("Invoke", GUILayout.Width(100), GUILayout.Height(25)))
                {
                    // Passes no arguments, so only parameterless methods can run; for a static
                    // method the instance is ignored.
                    _methodInfo.Invoke(_instance, null);
                }
            }

            GUILayout.EndHorizontal(); 
            // Resets the tint so later GUI drawing is not coloured by this row.
            GUI.backgroundColor = Color.white;

        }
    }
}
