// PvP side of the game-server stand-in: pairs two waiting clients into a room on the PvP map of the
// requested type (cs_10310 type: 1 = 1v1 on map 2001, 3 = 3v3 on map 2002, where clients take
// locations 1 and 2 and AI players fill 3-6, each hosted by the client of its team). It sends the
// map, roster and states, relays player and ball states, rules contested balls (first request
// wins) and scores, runs the match and possession clocks and hands a dropped client's players to the other client,
// and back when it logs in again.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using ProtoBuf;
using Protocol;

namespace Server
{
    public class PvpRoom
    {
        private const int MatchTime = 180000;
        private const int HoldTime = 18000;
        private const int StartDelay = 3000;
        private const int RulingTime = 500;
        private const int Ready = 1, Jump = 2, Game = 3, Over = 5;
        private const int Attach = 2, Physics = 3, Shoot = 4;
        // PlayerActionType.Dunk: a dunk sends no Shoot state, its ball goes straight to Physics.
        private const int Dunk = 6;

        private readonly Dictionary<Session, int> m_Locations = new Dictionary<Session, int>();
        private readonly List<UnitInfo> m_Units = new List<UnitInfo>();
        private readonly HashSet<Session> m_Loaded = new HashSet<Session>();
        private readonly Dictionary<int, long> m_Rulings = new Dictionary<int, long>();
        private readonly object m_Lock = new object();
        private int m_Act = Ready;
        private int m_Blue, m_Red;
        private long m_EndTime;
        private int m_ShotLocation;
        private bool m_ShotThree;
        private Timer m_Clock;
        private Timer m_HoldClock;
        private int m_Holder;
        private readonly int[] m_SwapIndex = new int[2];
        private readonly int m_MapId;
        private uint m_Seed;
        private readonly Dictionary<string, int> m_Dropped = new Dictionary<string, int>();
        private static readonly List<PvpRoom> s_Rooms = new List<PvpRoom>();

        public PvpRoom(int type, List<Session> sessions)
        {
            int mapId = m_MapId = type == 1 ? 2001 : 2002;
            lock (s_Rooms)
                s_Rooms.Add(this);
            for (int i = 0; i < sessions.Count; i++)
            {
                m_Locations[sessions[i]] = i + 1;
                m_Units.Add(new UnitInfo { player_id = sessions[i].roleId, location = i + 1, conf_id = 101 + i, nick_name = sessions[i].roleName });
                sessions[i].room = this;
            }
            for (int loc = sessions.Count + 1; type == 3 && loc <= 6; loc++)
                m_Units.Add(new UnitInfo { player_id = -loc, location = loc, conf_id = 101 + loc - 1, is_ai = (uint)(2 - loc % 2) });
            foreach (Session s in sessions)
            {
                s.Log("room map " + mapId + " location " + m_Locations[s]);
                SendRoom(s);
            }
        }

        private void SendRoom(Session s)
        {
            s.Send(10310, new sc_10310 { map_id = m_MapId });
            sc_10321 list = new sc_10321();
            list.unit_list.AddRange(m_Units);
            s.Send(10321, list);
            s.Send(10328, State(Ready));
        }

        /// <summary>A dropped client logged in again: it gets its player back (sc_10355 to the others).</summary>
        public static void Return(Session s)
        {
            List<PvpRoom> rooms;
            lock (s_Rooms)
                rooms = new List<PvpRoom>(s_Rooms);
            foreach (PvpRoom room in rooms)
            {
                lock (room.m_Lock)
                {
                    int loc;
                    if (room.m_Act == Over || !room.m_Dropped.TryGetValue(s.roleName, out loc))
                        continue;
                    room.m_Dropped.Remove(s.roleName);
                    UnitInfo unit = room.m_Units.First(u => u.location == loc);
                    unit.player_id = s.roleId;
                    unit.is_ai = 0;
                    room.ToAll(10355, new sc_10355 { location = loc });
                    room.m_Locations[s] = loc;
                    s.room = room;
                    s.Log("returns to location " + loc);
                    room.SendRoom(s);
                    return;
                }
            }
        }

        private sc_10328 State(int act)
        {
            return new sc_10328 { match_state = new MatchState { match_act = act, score_blue = m_Blue, score_red = m_Red } };
        }

        private static long Now()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }

        private sc_10333 Hold(int location, int type, long now)
        {
            return new sc_10333 { location = location, type = type, all_time = Math.Max(0, m_EndTime - now), end_time = now + HoldTime, curr_time = now };
        }

        /// <summary>
        /// Tells every client who holds the ball and restarts the possession clock: HoldTime, after the
        /// StartDelay of a new round.
        /// </summary>
        private void SendHold(int location, int type)
        {
            m_Holder = location;
            ToAll(10333, Hold(location, type, Now()));
            int due = HoldTime + (type == 1 || type == 4 ? StartDelay : 0);
            if (m_HoldClock == null)
                m_HoldClock = new Timer(_ => HoldTimeOut(), null, due, Timeout.Infinite);
            else
                m_HoldClock.Change(due, Timeout.Infinite);
        }

        private void ToAll(int cmd, object msg)
        {
            foreach (Session s in m_Locations.Keys)
                s.Send(cmd, msg);
        }

        private void ToOthers(Session from, int cmd, byte[] body)
        {
            foreach (Session s in m_Locations.Keys)
            {
                if (s != from)
                    s.SendRaw(cmd, body);
            }
        }

        /// <summary>The first request of a kind within the ruling time wins.</summary>
        private bool Rule(int kind)
        {
            long now = Now();
            long last;
            if (m_Rulings.TryGetValue(kind, out last) && now - last < RulingTime)
                return false;
            m_Rulings[kind] = now;
            return true;
        }

        public void Handle(Session s, int cmd, byte[] body)
        {
            lock (m_Lock)
            {
                switch (cmd)
                {
                    case 10323:
                        m_Loaded.Add(s);
                        if (m_Act != Ready)
                        {
                            s.Send(10322, new sc_10322 { seed = m_Seed });
                            s.Send(10328, State(m_Act));
                        }
                        else if (m_Loaded.Count == m_Locations.Count)
                        {
                            m_Act = Jump;
                            m_Seed = (uint)new Random().Next();
                            ToAll(10322, new sc_10322 { seed = m_Seed });
                            ToAll(10328, State(Jump));
                        }
                        break;
                    case 10324:
                        cs_10324 ps = Serializer.Deserialize<cs_10324>(new MemoryStream(body));
                        sc_10324 relay = new sc_10324();
                        relay.unit_state_list.Add(ps.unit_state);
                        MemoryStream ms = new MemoryStream();
                        Serializer.Serialize(ms, relay);
                        ToOthers(s, 10324, ms.ToArray());
                        break;
                    case 10325:
                        BallState ball = Serializer.Deserialize<cs_10325>(new MemoryStream(body)).ball_state;
                        if (ball != null && (ball.ball_act == Shoot || ball.ball_act == Physics && ball.p_act_type == Dunk))
                        {
                            m_ShotLocation = ball.p_location;
                            m_ShotThree = ball.is_three_point;
                        }
                        ToOthers(s, 10325, body);
                        if (ball != null && ball.ball_act == Attach)
                        {
                            // A catch by the other team switches possession; a pass within the team keeps the clock.
                            if (m_Act == Game && ball.p_location % 2 != m_Holder % 2)
                                SendHold(ball.p_location, 3);
                            m_Holder = ball.p_location;
                            // A jump ball tipped to a teammate is caught, not picked up.
                            StartGame(ball.p_location);
                        }
                        break;
                    case 10326:
                        int picker = Serializer.Deserialize<cs_10326>(new MemoryStream(body)).location;
                        bool granted = Rule(10326);
                        s.Log("pickup " + picker + (granted ? " granted" : " refused"));
                        if (!granted)
                        {
                            s.Send(10326, new sc_10326 { location = picker, rs = 0 });
                            break;
                        }
                        ToAll(10326, new sc_10326 { location = picker, rs = 1 });
                        StartGame(picker);
                        break;
                    case 10330:
                    case 10335:
                        int loc = Serializer.Deserialize<cs_10330>(new MemoryStream(body)).location;
                        if (Rule(cmd))
                            ToAll(cmd, cmd == 10330 ? (object)new sc_10330 { location = loc } : new sc_10335 { location = loc });
                        break;
                    // Every client sees the ball go in or hit the rim; only the shooter's host is heard.
                    case 10331:
                        if (Serializer.Deserialize<cs_10331>(new MemoryStream(body)).type != 0 && m_Act == Game && IsHost(s, m_ShotLocation))
                            Score();
                        break;
                    case 10336:
                        if (IsHost(s, m_ShotLocation))
                            SendHold(m_ShotLocation, 2);
                        break;
                    case 10351:
                        Leave(s);
                        break;
                }
            }
        }

        /// <summary>True when the client drives the player at location: its own or an AI it hosts.</summary>
        private bool IsHost(Session s, int location)
        {
            UnitInfo unit = m_Units.FirstOrDefault(u => u.location == location);
            return unit != null && (unit.is_ai != 0 ? (int)unit.is_ai : unit.location) == m_Locations[s];
        }

        /// <summary>The first possession after the jump ball starts the game and its clock.</summary>
        private void StartGame(int holder)
        {
            if (m_Act != Jump)
                return;
            m_Act = Game;
            m_EndTime = Now() + MatchTime;
            ToAll(10328, State(Game));
            SendHold(holder, 3);
            m_Clock = new Timer(_ => TimeOut(), null, MatchTime, Timeout.Infinite);
        }

        private void Score()
        {
            int points = m_ShotThree ? 3 : 2;
            bool blue = m_ShotLocation % 2 == 0;
            if (blue)
                m_Blue += points;
            else
                m_Red += points;
            Console.WriteLine("[Server] score " + (blue ? "blue" : "red") + " +" + points + " " + m_Blue + ":" + m_Red);
            ToAll(10328, State(Game));
            // The other team starts the next round with the ball.
            int next = NextHolder(m_ShotLocation);
            m_ShotLocation = 0;
            NextRound(next, 4);
        }

        /// <summary>
        /// The holding team has kept the ball past its time (type 1): the other team starts the next round.
        /// </summary>
        private void HoldTimeOut()
        {
            lock (m_Lock)
            {
                if (m_Act == Game)
                    NextRound(NextHolder(m_Holder), 1);
            }
        }

        /// <summary>The next player, in turn, of the team other than holder's (as the client's PvE rounds pick).</summary>
        private int NextHolder(int holder)
        {
            int team = 1 - holder % 2;
            List<UnitInfo> members = m_Units.Where(u => u.location % 2 == team).ToList();
            m_SwapIndex[team] = (m_SwapIndex[team] + 1) % members.Count;
            return members[m_SwapIndex[team]].location;
        }

        /// <summary>The next round's holder (type 4 after a score, 1 after a timeout); its start ball follows after StartDelay.</summary>
        private void NextRound(int next, int type)
        {
            SendHold(next, type);
            new Timer(_ =>
            {
                lock (m_Lock)
                {
                    if (m_Act == Game)
                        ToAll(10329, new sc_10329 { end_time = Math.Max(0, m_EndTime - Now()) / 1000 });
                }
            }, null, StartDelay, Timeout.Infinite);
        }

        private void TimeOut()
        {
            lock (m_Lock)
            {
                if (m_Act != Game)
                    return;
                m_Act = Over;
                Console.WriteLine("[Server] match over " + m_Blue + ":" + m_Red);
                // The client enters Over on the result itself; an Over state before it would start Over twice.
                ToAll(10334, new sc_10334());
            }
        }

        /// <summary>A client left or dropped: the other client takes over its players.</summary>
        public void Leave(Session s)
        {
            lock (m_Lock)
            {
                int loc;
                if (!m_Locations.TryGetValue(s, out loc))
                    return;
                m_Locations.Remove(s);
                m_Loaded.Remove(s);
                s.room = null;
                m_Dropped[s.roleName] = loc;
                Session host = m_Locations.Keys.FirstOrDefault();
                if (host == null)
                {
                    if (m_Clock != null)
                        m_Clock.Dispose();
                    if (m_HoldClock != null)
                        m_HoldClock.Dispose();
                    lock (s_Rooms)
                        s_Rooms.Remove(this);
                    return;
                }
                int hostLoc = m_Locations[host];
                foreach (UnitInfo u in m_Units)
                {
                    if (u.location == loc || u.is_ai == loc)
                        u.is_ai = (uint)hostLoc;
                }
                host.Log("takes over location " + loc);
                ToAll(10353, new sc_10353 { location = loc });
                sc_10354 change = new sc_10354();
                change.location.AddRange(m_Units.Where(u => u.is_ai == hostLoc).Select(u => u.location));
                host.Send(10354, change);
            }
        }
    }
}
