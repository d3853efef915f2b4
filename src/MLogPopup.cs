/*
 * Keeps at most one entry; Show replaces it, and while one is held each GUI pass draws it with a
 * Close button that clears it.
 */
using UnityEngine;

namespace MAssist
{
    /// <summary>
    /// Shows the last error entry over the viewer until it is closed.
    /// </summary>
    public static class MLogPopup
    {
        private static MLogData _logData;

        public static void Show(MLogData data)
        {
            _logData = data;
        }

        public static void OnGUI()
        {
            if (_logData == null)
            {
                return;
            }

            GUI.backgroundColor = MAssistSkinManager.AlretButtonColor;
            // On an 800 by 600 screen the area starts at 200, 200 and is 400 wide by 200 high.
            GUILayout.BeginArea(new Rect(Screen.width / 4, Screen.height / 3, Screen.width / 2, Screen.height / 3), "Box");
            GUILayout.Label(_logData.category);
            GUILayout.Label(_logData.message);
            if (GUILayout.Button("Close"))
            {
                _logData = null;
            }
            GUILayout.EndArea();
            GUI.backgroundColor = Color.white;
        }
    }
}
