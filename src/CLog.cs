/*
 * Buffers log records in a 256-slot ring and writes them to a daily file from a low-priority
 * background thread. PutLine builds a comma-separated record, queues it with a level label through
 * FileWriteDataSet and, if a form was given, echoes it there. The writer thread polls the read and
 * write indices, appends one record per pass to the current day's file, then advances the read
 * index. Init starts the thread; UnInit signals it and waits for its acknowledgement.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace ThermoLeaf
{
    static class CLog
    {
        /// <summary>
        /// Receives each formatted line through DebugOut; when Init gets no form, this stays null
        /// and nothing is echoed.
        /// </summary>
        static private Form1 m_form1 = null;

        /// <summary>
        /// PutLine checks this first; while it is false, records are neither queued nor echoed.
        /// </summary>
        static private bool m_LogEnable = false;

        static private Thread m_FileWriteThread = null;
        /// <summary>
        /// Shutdown handshake: UnInit sets it to 1, and the writer thread leaves its loop and sets
        /// it back to 0 to acknowledge.
        /// </summary>
        static private int m_FileWriteThreadEndReq = 0;
        /// <summary>
        /// These two parallel arrays form the ring; the same index holds a record's message and its
        /// level label.
        /// </summary>
        static private string[] m_WriteBufferPoolMessage = new string[256];
        static private string[] m_WriteBufferPoolAction = new string[256];
        /// <summary>
        /// Only the writer thread advances RP and only FileWriteDataSet advances WP; equal indices
        /// mean the ring is empty.
        /// </summary>
        static private int m_WriteBufferPool_RP = 0;
        static private int m_WriteBufferPool_WP = 0;

        public const int _NORMAL_C = 0;
        public const int _WARNING_C = 1;
        public const int _ERROR_C = 2;

        public static void Init(Form1 _form1 = null)
        {
            // A repeat call while the thread exists does nothing, so the form from the first call
            // is kept.
            if (m_FileWriteThread == null)
            {
                m_form1 = _form1;
                m_LogEnable = false;
                m_WriteBufferPool_RP = 0;
                m_WriteBufferPool_WP = 0;
                m_FileWriteThreadEndReq = 0;
                m_FileWriteThread = new Thread(new ParameterizedThreadStart(FileWriteThread));
                m_FileWriteThread.Priority = System.Threading.ThreadPriority.Lowest;
                m_FileWriteThread.Start();
            }
        }

        public static void UnInit()
        {
            if (m_FileWriteThread != null)
            {
                m_FileWriteThreadEndReq = 1;
                // Waits up to 20 × 100 ms, about two seconds, for the thread to acknowledge.
                for (int i = 0; i < 20; i++)
                {
                    Thread.Sleep(100);
                    if (m_FileWriteThreadEndReq != 1)
                    {
                        break;
                    }
                }
                // Without an acknowledgement the thread reference is kept, so a later Init will
                // not start a second thread.
                if (m_FileWriteThreadEndReq == 1)
                {
                    return;
                }
                m_FileWriteThread.Join();
                m_FileWriteThread = null;
            }
        }

        public static void PutLine(int _level, string _fmt, [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            if( !m_LogEnable )
            {
                return;
            }

            // Joins timestamp, file name, line number, member and message with commas; the
            // timestamp format itself adds two more commas between date, time and milliseconds.
            string debugOut = string.Format("{0}{1}{2}{1}{3}{1}{4}{1}{5}",
                DateTime.Now.ToString("yyyy.MM.dd,HH:mm:ss,fff"),
                ",",Path.GetFileName(sourceFilePath),sourceLineNumber,memberName,
                _fmt);

            // Any level outside the three constants is labelled DEFAULT.
            switch (_level)
            {
                case _NORMAL_C:
                    FileWriteDataSet(debugOut, "NORMAL");
                    break;
                case _WARNING_C:
                    FileWriteDataSet(debugOut, "WARNING");
                    break;
                case _ERROR_C:
                    FileWriteDataSet(debugOut, "ERROR");
                    break;
                default:
                    FileWriteDataSet(debugOut, "DEFAULT");
                    break;
            }

            if (m_form1 != null)
            {
                m_form1.DebugOut(debugOut);
            }
        }

        private static void FileWriteThread(object args)
        {
            int RP, WP;
            StreamWriter sw = null;
            string cd = System.Environment.CurrentDirectory;

            while (m_FileWriteThreadEndReq == 0)
            {
                RP = m_WriteBufferPool_RP;
                WP = m_WriteBufferPool_WP;

                // Writes one record per pass, pausing 10 ms between records and 1 s while the ring
                // is empty.
                if (RP != WP)
                {
                    string Action = m_WriteBufferPoolAction[RP];
                    string FinalString = Action + "," + m_WriteBufferPoolMessage[RP];
                    try
                    {
                        // The name follows the local date at write time, so records move to a new
                        // file after midnight; the file goes in a Log subfolder of the startup
                        // directory when one exists.
                        string fname = DateTime.Now.ToString("yyyyMMdd") + "_.log";

                        if (System.IO.Directory.Exists(cd + "\\Log") == true)
                        {
                            sw = new StreamWriter(cd + "\\Log\\" + fname, true, Encoding.GetEncoding("shift_jis"));
                        }
                        else
                        {
                            sw = new StreamWriter(cd + "\\" + fname, true, Encoding.GetEncoding("shift_jis"));
                        }

                        sw.WriteLine(FinalString);
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        if (sw != null)
                        {
                            try
                            {
                                sw.Flush();
                                sw.Close();
                                sw.Dispose();
                            }
                            catch (Exception)
                            {
                            }
                            sw = null;
                        }
                    }

                    // The record is consumed even when writing failed, so one bad write cannot
                    // stall the ring.
                    RP++;
                    if (RP == m_WriteBufferPoolMessage.Length)
                    {
                        RP = 0;
                    }
                    // RP is published only after the slot has been written, so the producer cannot
                    // reuse it early.
                    m_WriteBufferPool_RP = RP;
                    Thread.Sleep(10);
                }
                else
                {
                    Thread.Sleep(1000);
                }
            }

            m_FileWriteThreadEndReq = 0;    // 終了完了通知を送信
        }

        /// <summary>
        /// Returns 1 once the record is queued; returns 0 and leaves WP unpublished when advancing
        /// would reach RP. With RP 0 and WP 255, WP wraps to 0 and matches RP, so at most 255
        /// records wait.
        /// </summary>
        private static int FileWriteDataSet(string _MessageStr, string _Action)
        {
            int RP = m_WriteBufferPool_RP;
            int WP = m_WriteBufferPool_WP;
            m_WriteBufferPoolMessage[WP] = _MessageStr;
            m_WriteBufferPoolAction[WP] = _Action;
            WP++;
            if (WP == m_WriteBufferPoolMessage.Length)
            {
                WP = 0;
            }
            if (WP != RP)
            {
                m_WriteBufferPool_WP = WP;
                return 1;
            }

            return 0;
        }

    }
}
