/*
 * Keeps 401 independent countdown timers, each a Stopwatch paired with a duration in milliseconds.
 * TimerSet stores the duration and restarts that timer's Stopwatch. TimerRead returns the
 * milliseconds left, or 0 once the duration has passed, stopping the Stopwatch at that point.
 * Timer numbers run 0 to 400, and numbers outside that range return -1.
 */
#region Using

using System.Diagnostics;

#endregion


/// @file
/// @brief Timer
namespace ThermoLeaf
{
    /// <summary>
    ///     時間取得関係ユーティリティクラス
    /// </summary>
    class CTimer
    {
        #region Constantsの定義

        /// <summary>
        ///		時間取得 Timerの数
        /// </summary>
        public const int TIMER_00_C = 0;
        private const int TIMER_MAX_C = 401;

        #endregion

        #region Datasの定義
        /// <summary>
        /// SetTimer用
        /// </summary>
        private long[] SetupTimerValue = new long[TIMER_MAX_C];

        /// <summary>
        /// StopWatch
        /// </summary>
        private Stopwatch[] m_StopWatch = new Stopwatch[TIMER_MAX_C];

        #endregion

        #region Methodsの定義
        /// <summary>
        /// 	関数:コンストラクター<br />
        /// 	機能:<br />
        /// 	説明:CTIMERのコンストラクター<br />
        /// 	引数:なし<br />
        /// 	戻値:なし<br />
        /// </summary>
        public CTimer()
        {
            // Every Stopwatch is created stopped. A timer never set reads 0 at once, because
            // elapsed 0 already reaches the default duration of 0.
            for (var iCnt = 0; iCnt < TIMER_MAX_C; iCnt++)
            {
                m_StopWatch[iCnt] = new Stopwatch();
            }
        }

        /// <summary>　
        /// 	関数:TimerSet<br />
        /// 	機能:<br />
        /// 	説明:指定のタイマに値を設定する<br />
        /// 	引数:long _i64_msec  設定する値<br />
        /// 	戻値:成功=0  失敗=-1<br />
        /// 	特記:ミリ秒単位<br />
        /// </summary>
        public int TimerSet(int _iTNo, long _i64_msec)
        {
            if (_iTNo >= TIMER_MAX_C || _iTNo < 0)
            {
                return (-1);
            }
            SetupTimerValue[_iTNo] = _i64_msec;
            // Reset before Start makes the countdown begin at zero even if the timer was running,
            // so calling TimerSet again restarts it.
            m_StopWatch[_iTNo].Reset();
            m_StopWatch[_iTNo].Start();
            return (0);
        }

        /// <summary>
        /// 	関数:TimerRead<br />
        /// 	機能:<br />
        /// 	説明:指定のタイマーの値を読み込む<br />
        /// 	引数:int _iTNo  タイマ番号<br />
        /// 	戻値:指定タイマの残り値　エラー値(-1)<br />
        /// 	特記:ミリ秒単位<br />
        /// </summary>
        public long TimerRead(int _iTNo)
        {
            if (_iTNo >= TIMER_MAX_C || _iTNo < 0)
            {
                return -1;
            }

            var stopWatchCount = m_StopWatch[_iTNo].ElapsedMilliseconds;

            // Once elapsed time reaches the duration the result is 0, never negative. For example,
            // with a duration of 500, an elapsed 620 returns 0 and an elapsed 120 returns 380.
            if (stopWatchCount >= SetupTimerValue[_iTNo])
            {
                if (m_StopWatch[_iTNo].IsRunning) m_StopWatch[_iTNo].Stop();
                return 0;
            }

            return (SetupTimerValue[_iTNo] - stopWatchCount);
        }

        #endregion
    }
}
