/*
 * Runs a seven-day check-in reward. Start loads the claimed-day flags, the next day index and the
 * last claim time from DataManager's gameData. FirstConnect then asks an NTP server for the
 * current time and decides whether a new calendar day has begun. SetUI_CheckIn uses that result to
 * show the claim, locked or offline button. GetReward records a claim, writes it back into
 * gameData and tells Shop_Script which day was claimed. The order matters: FirstConnect reads the
 * loaded claim time, SetUI_CheckIn reads the flags FirstConnect sets, and GetReward stores the
 * time FirstConnect fetched.
 */
using UnityEngine;
using System;
using System.Net;
using System.Net.Sockets;

public class Check_7 : MonoBehaviour
{
    /// <summary>
    /// Set in Awake. The static GetNetworkTime reads NtpServer through it, so it must be set before
    /// that method runs.
    /// </summary>
    public static Check_7 instance;

    /// <summary>
    /// True only when GetNetworkTime returned a year of 2000 or later.
    /// </summary>
    public bool Connected_Internet;

    /// <summary>
    /// Becomes true once a network time has been read and evaluated, and from then on FirstConnect
    /// skips the query. An offline result leaves it false, so a later call can retry.
    /// </summary>
    [HideInInspector]
    public bool firstConnect;

    /// <summary>
    /// Hours, minutes and seconds left until the next local midnight. FirstConnect sets it only
    /// when a saved claim exists.
    /// </summary>
    public string Time_Left;
    public string Saved_Time;
    /// <summary>
    /// Tick count of the latest network time read by FirstConnect; GetReward copies it into
    /// GetString_Time_Long.
    /// </summary>
    public long Nowed_Time_Long;
    /// <summary>
    /// Tick count of the last claim, or 0 when none is saved; FirstConnect treats 0 as first use.
    /// </summary>
    public long GetString_Time_Long;

    /// <summary>
    /// Index, 0 to 6, of the next day to claim.
    /// </summary>
    public int Day_7;
    /// <summary>
    /// One flag per day; the index matches Day_7.
    /// </summary>
    public bool[] GetReward_7 = new bool[7];
    public bool Ready_Get_Reward;

    public GameObject BTN_GET; // 1
    public GameObject BTN_LOCK; // 2
    public GameObject BTN_NOTCONNECT; // 3

    /// <summary>
    /// UI_REWARD_END[i] is shown exactly when GetReward_7[i] is true.
    /// </summary>
    public GameObject[] UI_REWARD_END = new GameObject[7];

    public UILabel Label_LastTime;

    public GameObject RedIcon_Event;

    // The NTP server GetNetworkTime asks.
    public string NtpServer = "pool.ntp.org";

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        LoadData();
        FirstConnect();
        SetUI_CheckIn();
    }

    public void LoadData()
    {
        for (int i = 0; i < 7; i++)
        {
            GetReward_7[i] = Singleton<DataManager>.Instance.gameData.Get_Reward_7_Day[i];
        }

        Day_7 = Singleton<DataManager>.Instance.gameData.Now_Day;

        GetString_Time_Long = Singleton<DataManager>.Instance.gameData.Saved_7_Day_Time_long;
    }

    public void SaveData()
    {
        for (int i = 0; i < 7; i++)
        {
            Singleton<DataManager>.Instance.gameData.Get_Reward_7_Day[i] = GetReward_7[i];
        }

        Singleton<DataManager>.Instance.gameData.Now_Day = Day_7;

        Singleton<DataManager>.Instance.gameData.Saved_7_Day_Time_long = GetString_Time_Long;
    }

    public void GetReward()
    {
        // NowDay keeps the claimed index because Day_7 is advanced before Shop_Script is told.
        int NowDay = Day_7;
        GetReward_7[NowDay] = true;
        Day_7++;

        // Claiming index 6 makes Day_7 reach 7, so it wraps to 0 and every flag is cleared,
        // restarting the cycle.
        if (Day_7 >= 7)
        {
            Day_7 = 0;

            for (int i = 0; i < 7; i++)
            {
                GetReward_7[i] = false;
            }
        }

        // Stores the network time fetched by FirstConnect as the claim time; later day counts
        // start from it.
        GetString_Time_Long = Nowed_Time_Long;

        SaveData();

        // Marks the reward as taken, so SetUI_CheckIn shows the lock button instead of the claim
        // button while connected.
        Ready_Get_Reward = false;

        Shop_Script.instance.Get_Day_7(NowDay);
    }

    public void SetUI_CheckIn()
    {
        // The red icon starts off and is turned on only when connected and a reward is ready.
        RedIcon_Event.SetActive(false);

        for (int i = 0; i < 7; i++)
        {
            if (GetReward_7[i])
            {
                UI_REWARD_END[i].SetActive(true);
            }
            else
            {
                UI_REWARD_END[i].SetActive(false);
            }
        }

        if (Connected_Internet)
        {
            if (Ready_Get_Reward)
            {
                BTN_GET.SetActive(true);
                BTN_LOCK.SetActive(false);
                BTN_NOTCONNECT.SetActive(false);
                RedIcon_Event.SetActive(true);
            }
            else
            {
                BTN_GET.SetActive(false);
                BTN_LOCK.SetActive(true);
                BTN_NOTCONNECT.SetActive(false);
                RedIcon_Event.SetActive(false);
            }
        }
        else
        {
            BTN_GET.SetActive(false);
            BTN_LOCK.SetActive(false);
            BTN_NOTCONNECT.SetActive(true);
        }
        Label_LastTime.text = "" + Time_Left;
    }

    public void FirstConnect()
    {
        if (!firstConnect)
        {
            System.DateTime Nowed_7 = GetNetworkTime();

            Connected_Internet = true;

            // GetNetworkTime falls back to a year of 1900 on any failure, so a year before 2000
            // means no usable network time.
            if (Nowed_7.Year < 2000)
            {
                Connected_Internet = false;
            }
            else // 연결상태라면
            {
                // 데이타가 없는 상태라면
                if (GetString_Time_Long == 0)
                {
                    // No saved claim: both times become now, and the first day can be claimed at
                    // once. Time_Left is not set in this branch.
                    Nowed_Time_Long = Nowed_7.Ticks;
                    GetString_Time_Long = Nowed_7.Ticks;

                    Day_7 = 0;
                    Ready_Get_Reward = true;
                    firstConnect = true;
                }
                else
                {
                    // Only calendar dates are compared. For example, a claim at 23:50 and a check
                    // at 00:10 the next day give Days_Since_Claim = 1, so the reward is ready
                    // after ten minutes.
                    System.DateTime Savede_7 = DateTime.FromBinary(GetString_Time_Long);
                    System.DateTime dtNow = new DateTime(Nowed_7.Year, Nowed_7.Month, Nowed_7.Day);
                    System.DateTime dtThen = new DateTime(Savede_7.Year, Savede_7.Month, Savede_7.Day);

                    System.TimeSpan DAY_L = dtNow - dtThen;

                    int Days_Since_Claim = DAY_L.Days;

                    // Next local midnight minus the current time.
                    TimeSpan t2 = dtNow.AddDays(1) - Nowed_7;

                    // Built from the time remaining until the next local midnight. For example,
                    // a check at 01:19:30 gives "22:40:30".
                    Time_Left = ((int)t2.TotalHours) + ":"
                        + t2.Minutes.ToString("00") + ":"
                        + t2.Seconds.ToString("00");

                    Saved_Time = Savede_7.ToString();
                    Nowed_Time_Long = Nowed_7.Ticks;

                    if (Days_Since_Claim >= 1)
                    {
                        Ready_Get_Reward = true;
                    }
                    else
                    {
                        Ready_Get_Reward = false;
                    }

                    firstConnect = true;
                }
            }
        }
    }

    /// <summary>
    /// Sends one NTP client request and reads the server's transmit timestamp, returning it as
    /// local time.
    /// </summary>
    public static System.DateTime GetNetworkTime()
    {
        System.DateTime DatTime;
        try
        {
            string ntpServer = instance.NtpServer;

            // NTP message size
            var ntpData = new byte[48];

            //Setting the Leap Indicator, Version Number and Mode values
            ntpData[0] = 0x1B; //LI = 0 (no warning), VN = 3 (IPv4 only), Mode = 3 (Client Mode)

            // Uses the first address DNS returns for the IPv4 socket below.
            var addresses = Dns.GetHostEntry(ntpServer).AddressList;

            //The UDP port number assigned to NTP is 123
            var ipEndPoint = new IPEndPoint(addresses[0], 123);
            var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

            // A reply not received within 3000 ms throws, and the catch turns that into the
            // offline result.
            socket.ReceiveTimeout = 3000;

            socket.Connect(ipEndPoint);

            socket.Send(ntpData);
            socket.Receive(ntpData);
            socket.Close();

            //Offset to get to the "Transmit Timestamp" field (time at which the reply 
            //departed the server for the client, in 64-bit timestamp format."
            const byte serverReplyTime = 40;

            //Get the seconds part (big-endian)
            ulong intPart = (ulong)ntpData[serverReplyTime] << 24
                | (ulong)ntpData[serverReplyTime + 1] << 16
                | (ulong)ntpData[serverReplyTime + 2] << 8
                | ntpData[serverReplyTime + 3];

            //Get the seconds fraction (big-endian)
            ulong fractPart = (ulong)ntpData[serverReplyTime + 4] << 24
                | (ulong)ntpData[serverReplyTime + 5] << 16
                | (ulong)ntpData[serverReplyTime + 6] << 8
                | ntpData[serverReplyTime + 7];

            // Adds whole seconds since 1900, in milliseconds, to the 32-bit fraction scaled to
            // milliseconds; for example, a fraction of 0x80000000 adds 500 ms.
            var milliseconds = (intPart * 1000) + ((fractPart * 1000) / 0x100000000L);

            //**UTC** time
            var networkDateTime = (new System.DateTime(1900, 1, 1, 0, 0, 0, System.DateTimeKind.Utc)).AddMilliseconds((long)milliseconds);

            // Local time makes FirstConnect's calendar-day comparison and Time_Left use local
            // midnight.
            DatTime = networkDateTime.ToLocalTime();
        }
        catch
        {
            Debug.Log("Error?");

            // Any failure in DNS, the socket or the timeout ends here.
            DatTime = new DateTime(1900, 1, 1);
        }

        return DatTime;
    }

    /// <summary>
    /// Returns a fixed value without any network access.
    /// </summary>
    public static System.DateTime GetNetworkTime_Test()
    {
        return new DateTime(2018, 12, 28);
    }
}
