/*
 * Draws the stack frames of a selected log entry as an indented, scrollable list that the user can
 * also scroll by dragging. OnGUI lays out the frames and then calls checkDrag, which works on the
 * rectangle of the scroll view just closed. The serialized fields keep the scroll position and
 * drag state between GUI events. isDrag becomes true once a drag inside the view has moved more
 * than 10 units in total, and false on mouse up.
 */
using System;
using UnityEngine;

namespace MAssist
{
    [Serializable]
    public class MLogStackFrameView
    {
        [SerializeField] protected bool _isDrag = false;
        [SerializeField] private Vector2 _stackFrameScrollViewPosition = Vector2.zero;
        [SerializeField] protected Vector2 _deltaDrag = Vector2.zero;

        public bool isDrag
        {
            get { return _isDrag; }
        }

        public void OnGUI(MLogData selectedLogData)
        {
            GUI.backgroundColor = MAssistSkinManager.grayColor;

            _stackFrameScrollViewPosition = GUILayout.BeginScrollView(_stackFrameScrollViewPosition, "Box", GUILayout.ExpandHeight(true));

            for (int i = 0; i < selectedLogData.stackDataList.Count; i ++)
            {
                MLogStackData log = selectedLogData.stackDataList[i];

                GUILayout.BeginHorizontal();
                // Each deeper frame is indented 15 more units; for example, the third frame (i =
                // 2) is indented by 30.
                GUILayout.Space(i * 15);

                // Only the first frame is highlighted, and it has no arrow label, which later
                // frames get.
                if (i == 0)
                {
                    GUI.backgroundColor = MAssistSkinManager.SelectedGreenBoxColor;
                }
                else
                {
                    GUI.backgroundColor = MAssistSkinManager.lightGrayColor;
                }

                GUILayout.BeginVertical(MAssistSkinManager.StackFrameBoxStyle, GUILayout.Height(38));
                GUILayout.BeginHorizontal();
                if (i > 0)
                {
                    GUILayout.Label(MAssistSkinManager.extendArrowClose, GUILayout.Width(12));
                }

                GUILayout.BeginVertical();
                GUILayout.Label(log.fullMethodName, MAssistSkinManager.LogLabelStyle);
                GUILayout.Label(log.filePath, MAssistSkinManager.LogLabelGrayStyle);
                GUILayout.EndVertical();
                GUILayout.EndHorizontal();
                GUILayout.EndVertical();
                GUILayout.EndHorizontal();
            }

            GUILayout.EndScrollView();

            // This must follow EndScrollView, because checkDrag hit-tests
            // GUILayoutUtility.GetLastRect, which is then the scroll view's rectangle.
            checkDrag();
        }

        private void checkDrag()
        {
            // The drag flag is cleared on mouse up anywhere, not only inside the view.
            if (Event.current.type == EventType.MouseUp)
            {
                _isDrag = false;
            }

            if (GUILayoutUtility.GetLastRect().Contains(Event.current.mousePosition))
            {
                if (Event.current.type == EventType.MouseDown)
                {
                    // A new press restarts the distance count used for the drag threshold.
                    _deltaDrag = Vector2.zero;
                }
                else if (Event.current.type == EventType.MouseDrag)
                {
                    // The view follows the pointer on both axes.
                    _stackFrameScrollViewPosition.x -= Event.current.delta.x;
                    _stackFrameScrollViewPosition.y -= Event.current.delta.y;

                    // The scroll position is kept non-negative on each axis.
                    if (_stackFrameScrollViewPosition.x < 0)
                    {
                        _stackFrameScrollViewPosition.x = 0;
                    }
                    if (_stackFrameScrollViewPosition.y < 0)
                    {
                        _stackFrameScrollViewPosition.y = 0;
                    }
                    _deltaDrag += Event.current.delta;

                    // Movement accumulates across events: deltas (6,0) then (6,5) sum to (12,5),
                    // whose magnitude of 13 marks a drag.
                    if (_deltaDrag.magnitude > 10f)
                    {
                        _isDrag = true;
                    }
                }
            }
        }
    }
}
