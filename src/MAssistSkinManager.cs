/*
 * Holds the shared read-only colours, GUI styles and blank texture, each built once by the static
 * initializer and read directly by the views. The popup paints its box in AlretButtonColor, and
 * each log row takes its box style from logViewerSkin by the name "LogDataBox" and draws its
 * message in LogLabelStyle.
 */
using UnityEngine;

namespace MAssist
{
    /// <summary>
    /// The colours, styles and icons that the views draw with.
    /// </summary>
    public static class MAssistSkinManager
    {
        public static readonly Color DataBoxColor = new Color(0.85f, 0.85f, 0.85f);
        public static readonly Color AlretButtonColor = new Color(1f, 0.45f, 0.45f);
        public static readonly Color brightGrayColor = new Color(0.8f, 0.8f, 0.8f);
        public static readonly Color darkWhiteColor = new Color(0.92f, 0.92f, 0.92f);
        public static readonly Color grayColor = new Color(0.5f, 0.5f, 0.5f);
        public static readonly Color lightGrayColor = new Color(0.7f, 0.7f, 0.7f);
        public static readonly Color SelectedGreenBoxColor = new Color(0.55f, 0.9f, 0.55f);

        /// <summary>
        /// The skin's one custom style is found by its exact name "LogDataBox", so a rename must
        /// change the row's lookup too.
        /// </summary>
        public static readonly GUISkin logViewerSkin = new GUISkin { customStyles = new GUIStyle[] { new GUIStyle("box") { name = "LogDataBox" } } };
        public static readonly GUIStyle MiddleCenterAlignBoxStyle = new GUIStyle("box") { alignment = TextAnchor.MiddleCenter };
        public static readonly GUIStyle StackFrameBoxStyle = new GUIStyle("box");
        public static readonly GUIStyle LogLabelStyle = new GUIStyle("label");
        public static readonly GUIStyle LogLabelGrayStyle = new GUIStyle("label") { normal = new GUIStyleState { textColor = grayColor } };

        /// <summary>
        /// A blank placeholder: the arrow icon has no art here.
        /// </summary>
        public static readonly Texture2D extendArrowClose = new Texture2D(12, 12);
    }
}
