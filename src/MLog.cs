using System.Collections.Generic;
using System.Diagnostics;

namespace MAssist
{
    /// <summary>
    /// Makes log entries with the caller's stack and hands them to every writer.
    /// </summary>
    public static class MLog
    {
        private static readonly List<MLogWriter> _writerList = new List<MLogWriter> { new MLogGUIWriter(), new MLogPopupWriter() };

        public static void Init()
        {
            foreach (MLogWriter writer in _writerList)
            {
                writer.Init();
            }
        }

        public static void Log(string category, string message, MLogLevel level = MLogLevel.INFO)
        {
            MLogData data = new MLogData { category = category, message = message, level = level };

            // Skips this method, so the first frame is the caller.
            foreach (StackFrame frame in new StackTrace(1, true).GetFrames())
            {
                var method = frame.GetMethod();
                data.stackDataList.Add(new MLogStackData
                {
                    fullMethodName = method.DeclaringType + "." + method.Name,
                    filePath = frame.GetFileName() + ":" + frame.GetFileLineNumber()
                });
            }

            foreach (MLogWriter writer in _writerList)
            {
                writer.Write(data);
            }
        }
    }
}
