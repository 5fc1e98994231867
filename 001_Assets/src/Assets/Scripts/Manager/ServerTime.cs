/*
 * Keeps a client-side server timestamp in milliseconds and compares how far it advances with the
 * local tick count to detect a sped-up client. Setting Timestamp restarts a one-second vp_Timer
 * that adds 1000 ms at each tick. CheckSpeedHack compares elapsed client seconds with elapsed
 * server seconds since a shared baseline. The gap it allows widens the longer ago a heartbeat was
 * sent. A detected mismatch sets Time.timeScale to 0 one second later.
 */
using System;
using Assets.Scripts.Utils;

namespace Assets.Scripts.Manager
{
    public class ServerTime : Singleton<ServerTime>
    {
        /// <summary>
        /// Set from outside; speed checks are skipped while this is true or for 5000 ms after
        /// lastRecoverTick.
        /// </summary>
        public bool isPaused;

        public int lastRecoverTick;

        /// <summary>
        /// Environment.TickCount in ms at the last heartbeat send; it decides whether checks run
        /// and how wide the allowed gap is.
        /// </summary>
        public int lastSendHeartMsgTick;

        /// <summary>
        /// Counts consecutive checks in which the server time moved less than 7 ms past the last
        /// assigned value; a count above 4 triggers HandleCheat.
        /// </summary>
        private int m_CalServerReceiveIntervalAbnormalTime;

        /// <summary>
        /// Client time in whole seconds, taken as Environment.TickCount / 1000; 0 means no baseline
        /// has been set.
        /// </summary>
        private int m_ClientTimeStamp;

        private const int TicksPerSecond = 1000;

        private long m_LastServerTimeStamp;

        private long m_ServerTimestamp;

        private long m_StartclientTimeStamp;

        private long m_StartServerTimeStamp;

        public long Timestamp
        {
            get
            {
                return this.m_ServerTimestamp;
            }
            set
            {
                this.m_ServerTimestamp = value;
                this.m_LastServerTimeStamp = value;
                // Cancels pending UpdateServerTime timers before starting a new one that first
                // fires after 1 s with a 1 s interval, so the +1000 ms ticks restart from the new
                // value.
                vp_Timer.CancelAll("UpdateServerTime");
                vp_Timer.In(1f, new vp_Timer.Callback(this.UpdateServerTime), -1, 1f, null);
            }
        }

        public int serverTime
        {
            get
            {
                // Whole seconds, e.g. a Timestamp of 1500 ms gives 1.
                return (int)(this.Timestamp / 1000L);
            }
        }

        private void CheckSpeedHack()
        {
            if (this.IsJustRecoverFromBackground())
            {
                this.m_ClientTimeStamp = 0;
            }
            else
            {
                this.CheckIsReceiveServerTimeToFast();
                // Checks run only when a baseline exists or a heartbeat was sent within the last
                // 2000 ms.
                if (this.m_ClientTimeStamp != 0 || Environment.TickCount - this.lastSendHeartMsgTick < 2000)
                {
                    // Rebuilds the baseline when none exists, when the client is more than 1000 s
                    // past it, when the server is more than 1000 ms past it, or when server time
                    // went below it.
                    if ((((this.m_ClientTimeStamp == 0) || ((this.m_ClientTimeStamp - this.m_StartclientTimeStamp) > 1000L)) || ((this.m_ServerTimestamp - this.m_StartServerTimeStamp) > 1000L)) || (this.m_ServerTimestamp < this.m_StartServerTimeStamp))
                    {
                        this.ResetClientTimeStamp();
                    }
                    else
                    {
                        this.m_ClientTimeStamp = Environment.TickCount / 1000;
                    }
                    int checkGap = this.GetCheckGap();
                    // Compares elapsed client seconds with elapsed server ms / 1000 (integer
                    // division); e.g. client 6 s and server 800 ms past the baseline give |6 - 0|
                    // = 6, which is above the gap of 4 allowed right after a heartbeat.
                    if ((Math.Abs((float)(this.m_ClientTimeStamp - this.m_StartclientTimeStamp - ((this.m_ServerTimestamp - this.m_StartServerTimeStamp) / TicksPerSecond))) > checkGap))
                    {
                        this.HandleCheat();
                    }
                }
            }
        }

        private void CheckIsReceiveServerTimeToFast()
        {
            // An abnormal reading needs a nonzero previous value and a difference under 7 ms; any
            // other reading resets the count.
            if (((this.m_LastServerTimeStamp != 0L) && ((this.m_ServerTimestamp - this.m_LastServerTimeStamp) < 7L)))
            {
                this.m_CalServerReceiveIntervalAbnormalTime++;
            }
            else
            {
                this.m_CalServerReceiveIntervalAbnormalTime = 0;
            }
            if (this.m_CalServerReceiveIntervalAbnormalTime > 4)
            {
                this.HandleCheat();
            }
        }

        private bool IsJustRecoverFromBackground()
        {
            return ((this.isPaused) || ((Environment.TickCount - this.lastRecoverTick) < 5000));
        }

        /// <summary>
        /// Allowed gap in seconds: 4 within 2000 ms of a heartbeat, then elapsed ms / 1000 + 5
        /// below 8000 ms (e.g. 5300 ms gives 10), otherwise 15; 15 also applies when TickCount has
        /// not passed the heartbeat tick.
        /// </summary>
        private int GetCheckGap()
        {
            if (Environment.TickCount > this.lastSendHeartMsgTick)
            {
                if ((Environment.TickCount - this.lastSendHeartMsgTick) < 2000)
                {
                    return 4;
                }
                if ((Environment.TickCount - this.lastSendHeartMsgTick) < 8000)
                {
                    return (((Environment.TickCount - this.lastSendHeartMsgTick) / 1000) + 5);
                }
            }
            return 15;
        }

        private void ResetClientTimeStamp()
        {
            this.m_ClientTimeStamp = Environment.TickCount / 1000;
            this.m_StartclientTimeStamp = this.m_ClientTimeStamp;
            this.m_StartServerTimeStamp = this.m_ServerTimestamp;
        }

        private void HandleCheat()
        {
            // The game stops one second after detection, not at once.
            vp_Timer.In(1f, new vp_Timer.Callback(this.StopGame), null);
        }

        private void StopGame()
        {
            UnityEngine.Time.timeScale = 0f;
        }

        private void UpdateServerTime()
        {
            this.m_ServerTimestamp += 1000L;
        }

        /// <summary>
        /// On code 2 it clears the client baseline and the abnormal counter, so the next check
        /// rebuilds them.
        /// </summary>
        private void UpdateNetworkInfoHandle(object sender, int code)
        {
            if (code == 2)
            {
                this.ResetClientTime();
            }
        }

        private void ResetClientTime()
        {
            this.m_ClientTimeStamp = 0;
            this.m_CalServerReceiveIntervalAbnormalTime = 0;
        }
    }
}
