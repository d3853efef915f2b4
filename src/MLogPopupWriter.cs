/*
 * Shows a popup for log entries of ERROR level, once Init has run while the application is
 * playing.
 */
using UnityEngine;

namespace MAssist
{
    public class MLogPopupWriter : MLogWriter
    {
        private bool _isEnable;

        public MLogPopupWriter()
        {
        }

        public override void Init()
        {
            if(Application.isPlaying)
            {
                _isEnable = true;
            }
        }

        public override void SetDefault()
        {
        }

        public override void Write(MLogData data)
        {
            // Other levels are ignored, as is any entry written before Init or outside play mode.
            if (_isEnable && data.level == MLogLevel.ERROR)
            {
                MLogPopup.Show(data);
            }
        }
    }
}
