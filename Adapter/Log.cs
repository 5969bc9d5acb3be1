using System;
using System.IO;

namespace Adapter
{
    /// <summary>
    /// Writes to Adapter.log in the current working directory unless SetLogPath is called first.
    /// </summary>
    public class Log
    {
        ~Log() 
        {
        }
        public Log()
        {
        }
        /// <summary>
        /// This only takes effect before the first write, because the writer is opened once and
        /// then reused.
        /// </summary>
        public void SetLogPath(string LogPath)
        {
            m_LogPath = LogPath;
        }
        public void WriteInfo(string message)
        {
            if (m_logWriter == null)
            {
                m_logWriter = new StreamWriter(new FileStream(m_LogPath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite));
            }

            // The message is passed as an argument, so braces inside it are not read as format
            // items.
            WriteInfo("{0}", message);
        }
        public void WriteInfo(string format, params object[] obj)
        {
            if (m_logWriter == null)
            {
                m_logWriter = new StreamWriter(new FileStream(m_LogPath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite));
            }
            // Write errors are swallowed, but an error from opening the file above is not. Other
            // writers may share the file, so each line goes to its current end.
            try
            {
                m_logWriter.BaseStream.Seek(0, SeekOrigin.End);
                m_logWriter.WriteLine(string.Format("[{0}] {1}", DateTime.Now, string.Format(format, obj)));
                m_logWriter.Flush();
            }
            catch
            {

            }
        }
        private string m_LogPath = ".\\Adapter.log";
        private StreamWriter m_logWriter;
    }
}
