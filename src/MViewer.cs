/*
 * Draws, on each GUI pass, a scroll view of log rows, then the selected entry's stack, then the
 * command list. Rows are appended by addLogData and never removed here. Each row draws itself on
 * its category's colour and reports a click, and the clicked row's entry becomes the selection,
 * which lasts across passes until another row is clicked.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MAssist
{
    /// <summary>
    /// The log rows, the selected entry's stack and the command list.
    /// </summary>
    [Serializable]
    public class MViewer
    {
        public MLogCategoryData categoryData = new MLogCategoryData();
        public MCommandDataScrollView commandScrollView = new MCommandDataScrollView(30, "Box", Color.white);

        private MLogDataScrollViewItemData _logItemData = new MLogDataScrollViewItemData { itemList = new List<MLogDataScrollViewItem>() };
        private MLogStackFrameView _stackFrameView = new MLogStackFrameView();
        private Vector2 _logScrollViewPosition;
        /// <summary>
        /// Null until a row is clicked, and the stack view is skipped while it is null.
        /// </summary>
        private MLogData _selectedLogData;

        public void addLogData(MLogData data)
        {
            _logItemData.itemList.Add(new MLogDataScrollViewItem(data));
        }

        public void OnGUI()
        {
            _logScrollViewPosition = GUILayout.BeginScrollView(_logScrollViewPosition, "Box");
            foreach (MLogDataScrollViewItem item in _logItemData.itemList)
            {
                // Every row is still drawn after one reports a click; if several report one in a
                // pass, the later row wins.
                if (item.OnGUI(categoryData))
                {
                    _selectedLogData = item.logData;
                }
            }
            GUILayout.EndScrollView();

            if (_selectedLogData != null)
            {
                _stackFrameView.OnGUI(_selectedLogData);
            }

            commandScrollView.OnGUI();
        }
    }

    [Serializable]
    public class MLogDataScrollViewItem
    {
        public MLogData logData;

        public MLogDataScrollViewItem(MLogData data)
        {
            logData = data;
        }

        /// <summary>
        /// Draws the row on its category's colour; true when its message is clicked.
        /// </summary>
        public bool OnGUI(MLogCategoryData categoryData)
        {
            // The colour is set before the row and reset to white after it, so it tints only this
            // row.
            GUI.backgroundColor = categoryData.GetCategoryColor(logData.category);
            GUILayout.BeginHorizontal(MAssistSkinManager.logViewerSkin.GetStyle("LogDataBox"));
            // The category label has a fixed width of 100, which keeps the messages of all rows in
            // one column.
            GUILayout.Label(logData.category, GUILayout.Width(100));
            bool isClicked = GUILayout.Button(logData.message, MAssistSkinManager.LogLabelStyle);
            GUILayout.EndHorizontal();
            GUI.backgroundColor = Color.white;
            return isClicked;
        }
    }
}
