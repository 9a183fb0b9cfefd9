/*
 * Runs a background loop that, every cycle, first uploads local data to the server on the loop
 * thread and then starts three background threads: one downloads server data, one checks forced
 * logout and network status, and one corrects the local clock from the server. Each task has its
 * own static busy flag that is checked and set around its work, so a task still running from an
 * earlier cycle makes the new thread return at once. The status check writes
 * ClassLocalSetting.Authorize_NetworkLoginned and the time task reads it, so a failed check also
 * stops clock correction. Start launches the loop and Stop ends it.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace MELNOZO.DateSynchronization
{
    public class ClassWaitThread
    {
        //检查远程服务器的时间间隔，单位为秒
        static int checkTimeIntervalSeconds = 60;
        //循环线程是否继续运行,默认值为true
        static bool isCanRun = true;
        // 登录的帐户和机器ID
        static string loginedStaffIncode = MELNOZO.StaticData.ClassLocalSetting.LoginnedStaffID;
        /// <summary>
        /// Both values are read once when the class is first initialized, so later changes in
        /// ClassLocalSetting are not reflected here; the worker methods read ClassDSParameters
        /// instead.
        /// </summary>
        static string clientCode = MELNOZO.StaticData.ClassLocalSetting.LocalMachineID;

        //是否正在执行“本地数据库向服务器端数据库上传”任务
        static bool isThreadUploadRunning = false;
        //是否正在执行“远程数据库服务器向本地数据库下载”任务
        static bool isThreadDownloadRunning = false;
        //是否正在执行“检查当前登录的用户是否是强制登出和检查网络是否畅通”任务
        static bool isThreadCheckRunning = false;
        //是否正在执行“从服务器校正本地计算机时间”任务
        static bool isThreadDSTimeRunning = false;
        //开启线程
        public static void Start()
        {
            Thread newThread = null;

            // 启动循环线程
            newThread = new Thread(new ThreadStart(WaitThreadStart));
            //启动循环线程
            newThread.IsBackground = true; //线程作为后台线程  
            // As a background thread the loop does not keep the process alive when the forms
            // close.
            newThread.Start(); // 启动线程            
        }
        //终止线程
        public static void Stop()
        {
             // Only clears the flag: the loop exits at its next check, which can be up to a full
             // sleep plus an upload later, and threads already started keep running.
             isCanRun = false;
        }
        //循环线程入口
        private static void WaitThreadStart()
        {
            //界面开启时为True，可一直循环下去
            while (isCanRun )
            {
                //从本地数据上传数据到服务器端数据库
                DealWithLocalUpload();
                //如果网络正常，则开启线程检查当前登录的用户是否是强制登出、检查网络是否正常和从服务器端数据下载数据、以及校正当前机器的时间
                DealWithServerDownloadAndCheckOnlineStatusValid();

                //休眠
                Thread.Sleep(checkTimeIntervalSeconds * 1000);
            }
        }
#region 从本地数据上传数据到服务器端数据库
        //从本地数据上传数据到服务器端数据库
        private static void DealWithLocalUpload()
        {
            //从本地数据上传数据到服务器端数据库           
            if ( !isThreadUploadRunning)
            {
                isThreadUploadRunning = true;
                //上传数据
                ClassDataSynchronization.DataSynchronizationUpload(ClassDSParameters.GetUploadTableNameList());
                isThreadUploadRunning = false;
            }
        }
#endregion
#region 开启线程从服务器端向本地数据下载数据、检查当前登录的用户是否是强制登出、检查网络是否正常、以及校正当前机器的时间
        //开启线程检查当前登录的用户是否是强制登出、检查网络是否正常和从服务器端数据下载数据、以及校正当前机器的时间
        private static void DealWithServerDownloadAndCheckOnlineStatusValid()
        {
            {
                #region 从服务器端向本地开启下载数据线程
                // None of the three threads is joined, so a new cycle can start before they
                // finish. For example, if a download takes 90 seconds, the next cycle's download
                // thread sees isThreadDownloadRunning still true and exits without work.
                Thread newThreadDownload = null;
                newThreadDownload = new Thread(new ThreadStart(DealWithServerDownload));
                newThreadDownload.IsBackground = true; //线程作为后台线程  
                //启动线程 
                newThreadDownload.Start();
                #endregion

                #region  开启线程检查当前登录的用户是否是强制登出，检查网络是否正常
                Thread newThreadCheck = null;
                newThreadCheck = new Thread(new ThreadStart(CheckOnlineStatusValid));
                newThreadCheck.IsBackground = true; //线程作为后台线程  
                //启动线程 
                newThreadCheck.Start();
                #endregion

                #region 开启线程，当前网络畅通情况下，从服务器校正本地计算机时间
                Thread newThreadDSTime = null;
                newThreadDSTime = new Thread(new ThreadStart(SetLocalSystemTime));
                newThreadDSTime.IsBackground = true; //线程作为后台线程  
                //启动线程 
                newThreadDSTime.Start();
                #endregion

            }
        }
        //从服务器端向本地缓存数据库下载数据
        private static void DealWithServerDownload()
        {
            //从服务器端数据库下载数据到本地数据库           
            if (!isThreadDownloadRunning)
            {
                isThreadDownloadRunning = true;
                //下载数据
                ClassDataSynchronization.DataSynchronizationDownload(ClassDSParameters.GetDownloadTableNameList());
                isThreadDownloadRunning = false;
            }
        }
        //检查当前登录的用户不是强制登出、检查网络是否正常
        private static void CheckOnlineStatusValid()
        {
            if (!isThreadCheckRunning)
            {
                isThreadCheckRunning = true;                
                //加密后的用户账号
                string encodeUserID = GetEncodeUserID();
                //客户端机器代码
                string clientCode = ClassDSParameters.clientCode;
                //当前登录的账户代码
                string passCode = ClassDSParameters.loginedStaffIncode;
                //当前登录的账户名称
                string passName = ClassDSParameters.loginedStaffName;
                //异常信息
                string returnInfo = "";
                //不是强制登出
                bool isSameUser = false;
                //网络连通正常
                bool isConnected = false;

                // A new proxy is built for each call and its Url is rewritten through
                // ClassDSParameters.SetUrl before any request.
                MELNOZO.WebServiceDataSynchronization.WebServiceDataSynchronization dsWS = new MELNOZO.WebServiceDataSynchronization.WebServiceDataSynchronization();
                string tmpurl = dsWS.Url;
                ClassDSParameters.SetUrl(ref tmpurl);
                dsWS.Url = tmpurl; 

                try 
	            {	        
                    // The web method answers through its ref parameters; on success isSameUser
                    // becomes Authorize_ForceLogout and isConnected becomes
                    // Authorize_NetworkLoginned.
                    if (dsWS.CheckValid_StaffOnlineStatus(encodeUserID,passCode,passName,clientCode,ref isSameUser, ref isConnected,ref returnInfo) )
                    {
                        //如果是强制登出，程序必然是退出了
                        InfromIsSameStaffLogined(isSameUser);
                        //通知网络状态是否可用
                        InformConnectionValid(isConnected);
                    }
                    else
                    {
                        // MessageBox.Show blocks this background thread until dismissed, and
                        // isThreadCheckRunning stays true meanwhile, so later checks are skipped
                        // until the box is closed.
                        MessageBox.Show(returnInfo, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
	            }
	            catch (Exception ex)
	            {
		            // Any exception also marks the network unavailable, which makes the clock loop
		            // stop at its next check.
		            returnInfo = returnInfo + "错误代码：201007211207。错误信息：" + ex.Message;
                    MessageBox.Show(returnInfo, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    //通知网络状态是否不可用
                    InformConnectionValid(false);
                }
                isThreadCheckRunning = false;
            }
        }
        //从服务器校正本地计算机时间
        private static void SetLocalSystemTime()
        {
            if (!isThreadDSTimeRunning)
            {
                isThreadDSTimeRunning = true; 

                // Clock correction starts only when the last status check reported the network as
                // reachable.
                if (NetWorkStatusValid())
                {
                    // Retries once a second until a measured round trip is fast enough or the
                    // network flag turns false.
                    while (true)
                    {
                        if (NetWorkStatusValid() == false)
                            break;
                        //本地时间(调用查询网络时间前)   
                        DateTime prevDateTime = DateTime.Now;
                        //网络的时间   
                        DateTime NetDateTimeReturn = prevDateTime;
                        if (GetServerTime(ref NetDateTimeReturn))
                        {
                            TimeSpan duetime = DateTime.Now.Subtract(prevDateTime);
                            // Whole-day parts of the span are ignored. For example, 1 minute 2.5
                            // seconds gives ((0*60+1)*60+2)*1000+500 = 62500 ms.
                            double duetimeByMSeconds = ((duetime.Hours * 60 + duetime.Minutes) * 60 + duetime.Seconds) * 1000 + duetime.Milliseconds;
                            // Rejects slow round trips, and negative ones that occur if the local
                            // clock moved back during the call.
                            if (duetimeByMSeconds < ClassDSParameters.acceptNetworkDelayMilliseconds && duetimeByMSeconds >= 0)
                            {
                                //修改系统时间，失败（如没有修改时间的权限）时重试也无用，同样结束
                                SetLocalSystemDateTime(NetDateTimeReturn.AddMilliseconds(duetimeByMSeconds / 2));
                                // The server time is advanced by half the round trip, so 200 ms
                                // adds 100 ms; the loop ends after one set attempt whatever its
                                // result.
                                break;
                            }
                        }
                        Thread.Sleep(1000);
                    }
                }
                isThreadDSTimeRunning = false; 
            }
        }
        //平台返回的时间(，服务器端为东八区时间，比世界基准时间GMT快8小时)
        //修改机器时间
        private static bool SetLocalSystemDateTime(DateTime ServerDateTime)
        {
            // Stays false if any conversion or the native call throws, since the catch is empty.
            bool isSuccessful = false ;
            try
            {
                //换算为世界基准时间
                DateTime utcDateTime = ServerDateTime.AddHours(-8);
                // Kernel32 SetSystemTime takes UTC, so the fields come from the server value minus
                // 8 hours; 16:00 from the server becomes 08:00.
                SystemTime time = new SystemTime();
                time.wYear = Convert.ToUInt16(utcDateTime.Year);
                time.wMonth = Convert.ToUInt16(utcDateTime.Month);
                time.wDay = Convert.ToUInt16(utcDateTime.Day);
                // DayOfWeek counts Sunday as 0, the same numbering SYSTEMTIME uses.
                time.wDayOfWeek = Convert.ToUInt16(utcDateTime.DayOfWeek);
                time.wHour = Convert.ToUInt16(utcDateTime.Hour);
                time.wMinute = Convert.ToUInt16(utcDateTime.Minute);
                time.wSecond = Convert.ToUInt16(utcDateTime.Second);
                time.wMilliseconds = Convert.ToUInt16(utcDateTime.Millisecond);

                // Returns false when the process lacks the right to change the system time.
                isSuccessful = Win32.SetSystemTime(ref time); //调用win32函数设置系统时间  
             }
	         catch 
	         {}
            return isSuccessful;
        }
        //检查当前的网络状态是否可达
        private static bool NetWorkStatusValid()
        {
            // Reads the shared flag written by InformConnectionValid from the status check thread.
            return MELNOZO.StaticData.ClassLocalSetting.Authorize_NetworkLoginned;
        }
        //从服务器获取当前时间
        private static bool GetServerTime(ref DateTime DT)
        {
            // Returns true only when the web call completes; on failure DT keeps the value the
            // caller passed in, which SetLocalSystemTime then ignores.
            bool isOK = false;
            string returnInfo = "";
            MELNOZO.WebServiceDataSynchronization.WebServiceDataSynchronization dsWS = new MELNOZO.WebServiceDataSynchronization.WebServiceDataSynchronization();
            string tmpurl = dsWS.Url;
            ClassDSParameters.SetUrl(ref tmpurl);
            dsWS.Url = tmpurl; 
            try
            {
                DT = dsWS.GetServerCurrentDateTime();
                isOK = true;
            }
            catch (Exception ex)
            {
		         returnInfo = returnInfo + "错误代码：201007232201。错误信息：" +ex.Message ;
            }
            return isOK;
        }
        //获取用户名的加密串
        private static string GetEncodeUserID()
        {
            // The encoded ID is sent instead of the raw ClassDSParameters.userID.
            return MELNOZO.Common.ClassCommon.DataEncode(ClassDSParameters.userID);
        }
#endregion
#region  通知网络连通情况和是否强制登出
        //通知网络连通情况
        private static void InformConnectionValid(bool isValid)
        {
            // Global flag read by NetWorkStatusValid and by any other code that reads
            // ClassLocalSetting.
            MELNOZO.StaticData.ClassLocalSetting.Authorize_NetworkLoginned = isValid;
        }
        //通知是否强制登出
        private static void InfromIsSameStaffLogined(bool isSameLogined)
        {
            // Receives isSameUser unchanged from the server reply.
            MELNOZO.StaticData.ClassLocalSetting.Authorize_ForceLogout = isSameLogined;
        }
#endregion
#region 调用WIN32 API，修改本地计算机的时间
        //Win32接口类
        public class Win32
        {
            /// <summary>
            /// P/Invoke bindings into Kernel32; SystemTime is passed by reference to match the
            /// native pointer argument.
            /// </summary>
            [DllImport("Kernel32.dll", EntryPoint = "SetSystemTime")]
            public static extern bool SetSystemTime(ref SystemTime sysTime);
            [DllImport("Kernel32.dll", EntryPoint = "GetSystemTime")]
            public static extern void GetSystemTime(ref SystemTime sysTime);
        }

        //SYSTEMTIME的结构声明   
        public struct SystemTime
        {
            /// <summary>
            /// Field order must match SYSTEMTIME exactly: eight 16-bit fields, with wDayOfWeek
            /// before wDay, laid out in declaration order.
            /// </summary>
            public ushort wYear;
            public ushort wMonth;
            public ushort wDayOfWeek;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public ushort wMilliseconds;
        }
#endregion

    }
}
