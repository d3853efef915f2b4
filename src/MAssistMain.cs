using UnityEngine;

namespace MAssist
{
    /// <summary>
    /// The component that a game puts on one object; Unity calls Awake, then OnGUI every frame.
    /// </summary>
    public class MAssistMain : MonoBehaviour
    {
        public static MAssistMain instance;
        public MViewer viewer = new MViewer();

        void Awake()
        {
            instance = this;
            MLog.Init();
        }

        void OnGUI()
        {
            viewer.OnGUI();
            MLogPopup.OnGUI();
        }
    }
}
