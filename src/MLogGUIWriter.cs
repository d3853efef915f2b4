/*
 * Passes log entries to the viewer of MAssistMain.instance, which Init fetches only while the
 * application is playing.
 */
using UnityEngine;

namespace MAssist
{
    public class MLogGUIWriter : MLogWriter
    {
        private MViewer _logViewer;
        public MLogGUIWriter()
        {

        }

        public override void Init()
        {
            if(Application.isPlaying)
            {
                _logViewer = MAssistMain.instance.viewer;
            }
        }

        public override void SetDefault()
        {
        }

        public override void Write(MLogData data)
        {
            // Before Init, or outside play mode, entries are silently dropped.
            if (_logViewer != null)
            {
                _logViewer.addLogData(data);
            }
        }
    }
}
