using System;
using System.Data;
using MELNOZO.Common;
using MELNOZO.WebServiceMessage;

namespace MELNOZO.Message
{
    public class ClassMessage
    {
        private string ServerAddress = "";
        private string UserInfoString = "";
        private string UserID = "";
        private string EncodeUserID = "";
        private string UserStaff = "";

        public ClassMessage(string serverAddr, string userID, string userStaff)
        {
            ServerAddress = serverAddr;
            UserID = userID;
            EncodeUserID = ClassCommon.DataEncode(userID);
            UserStaff = userStaff;
        }

        public void SetUserInfoString(string UIS)
        {
            this.UserInfoString = UIS;
        }

        public void SetServerAddress(string SA)
        {
            this.ServerAddress = SA;
        }

        //检查用户是否有新的留言
        public bool ExistUnReadMessage(ref string ErrorMessage)
        {
            bool RTN = false;
            try
            {
                WebServiceKF WSKF = new WebServiceKF();
                string tempurl = WSKF.Url;
                ClassData.SetUrl(ref tempurl, this.ServerAddress); WSKF.Url = tempurl;
                RTN = WSKF.UserExistUnReadMessage(this.EncodeUserID, this.UserStaff, ref ErrorMessage);
                if (ErrorMessage != "")
                {
                    ErrorMessage += "错误代码：0612252340。检查是否有新的留言失败。\n";
                }
            }
            catch (System.Exception ex1)
            {
                ErrorMessage += ex1.Message;
                ErrorMessage += "错误代码：0612252341。检查是否有新的留言失败。\n";
            }
            return RTN;
        }

        //员工给客服发留言
        public bool SendMessageToKF(string MessageID, string ToKFName, string MSG, ref string ErrorMessage)
        {
            bool RTN = false;
            try
            {
                WebServiceKF WSKF = new WebServiceKF();
                string tempurl = WSKF.Url;
                ClassData.SetUrl(ref tempurl, this.ServerAddress); WSKF.Url = tempurl;
                RTN = WSKF.UserSendMessageToKF(this.EncodeUserID, this.UserStaff, MessageID, ToKFName, MSG, ref ErrorMessage);
            }
            catch (System.Exception ex1)
            {
                ErrorMessage += ex1.Message;
            }
            return RTN;
        }

        //客服给员工发留言
        public bool SendMessageToStaff(string MessageID, string ToUserStaff, string MSG, ref string ErrorMessage)
        {
            bool RTN = false;
            try
            {
                WebServiceKF WSKF = new WebServiceKF();
                string tempurl = WSKF.Url;
                ClassData.SetUrl(ref tempurl, this.ServerAddress); WSKF.Url = tempurl;
                RTN = WSKF.UserSendMessageToStaff(this.EncodeUserID, this.UserStaff, MessageID, ToUserStaff, MSG, ref ErrorMessage);
            }
            catch (System.Exception ex1)
            {
                ErrorMessage += ex1.Message;
            }
            return RTN;
        }

        public string generateMessageID()
        {
            return DateTime.Now.ToString("yyyyMMddHHmmssfff");
        }

        //获取与指定客服自起始日期以来的聊天信息
        public bool GetAllMessageWithKF(string KFName, DateTime StartDate, ref DataSet UnReadMessageDS, ref string ErrorMessage)
        {
            bool RTN = false;
            try
            {
                WebServiceKF WSKF = new WebServiceKF();
                string tempurl = WSKF.Url;
                ClassData.SetUrl(ref tempurl, this.ServerAddress); WSKF.Url = tempurl;
                UnReadMessageDS.Clear();
                UnReadMessageDS.Merge(WSKF.UserGetAllMessageWithKF(this.EncodeUserID, this.UserStaff, StartDate, KFName, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    RTN = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0810121150。接收客服留言信息失败。\n";
                }
            }
            catch (System.Exception ex1)
            {
                ErrorMessage += ex1.Message;
                ErrorMessage += "错误代码：0810121151。连接服务器失败。\n";
            }
            return RTN;
        }

        //获取与指定员工自起始日期以来的聊天信息
        public bool GetAllMessageWithStaff(string StaffName, DateTime StartDate, ref DataSet UnReadMessageDS, ref string ErrorMessage)
        {
            bool RTN = false;
            try
            {
                WebServiceKF WSKF = new WebServiceKF();
                string tempurl = WSKF.Url;
                ClassData.SetUrl(ref tempurl, this.ServerAddress); WSKF.Url = tempurl;
                UnReadMessageDS.Clear();
                UnReadMessageDS.Merge(WSKF.UserGetAllMessageWithStaff(this.EncodeUserID, this.UserStaff, StartDate, StaffName, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    RTN = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0810121152。接收员工留言信息失败。\n";
                }
            }
            catch (System.Exception ex1)
            {
                ErrorMessage += ex1.Message;
                ErrorMessage += "错误代码：0810121153。连接服务器失败。\n";
            }
            return RTN;
        }

        public bool GetUnreadMessageType(ref string messageType, ref DataSet PJKFMessageDS, ref int newInterval, ref string ErrorMessage)
        {
            bool RTN = false;
            try
            {
                WebServiceKF WSKF = new WebServiceKF();
                string tempurl = WSKF.Url;
                ClassData.SetUrl(ref tempurl, this.ServerAddress); WSKF.Url = tempurl;
                if (WSKF.UserGetUnreadMessageType(this.EncodeUserID, this.UserStaff,  ref messageType, ref newInterval, ref ErrorMessage) == true)
                {
                    RTN = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0803040849。检查是否有新的留言失败。\n";
                }
            }
            catch (System.Exception ex1)
            {
                ErrorMessage += ex1.Message;
                ErrorMessage += "错误代码：0803040850。检查是否有新的留言失败。\n";
            }
            return RTN;
        }

        //刷新客服、员工状态
        public bool RefreshKFAndStaffState(ref DataSet KFDS, ref DataSet StaffDS, ref int newInterval, ref string ErrorMessage)
        {
            bool RTN = false;
            try
            {
                WebServiceKF WSKF = new WebServiceKF();
                string tempurl = WSKF.Url;
                ClassData.SetUrl(ref tempurl, this.ServerAddress); WSKF.Url = tempurl;
                if (WSKF.RefreshKFAndStaffState(this.EncodeUserID, this.UserStaff, ref KFDS, ref StaffDS, ref newInterval, ref ErrorMessage) == true)
                {
                    RTN = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0810111544。刷新客服、员工状态失败。\n";
                }
            }
            catch (System.Exception ex1)
            {
                ErrorMessage += ex1.Message;
                ErrorMessage += "错误代码：0810111545。连接服务器失败。\n";
            }
            return RTN;
        }

        //获取指定客服的未读留言
        public bool GetUnReadKFMessage(string KFName, ref DataSet UnReadKFMessageDS, ref string ErrorMessage)
        {
            bool RTN = false;
            try
            {
                WebServiceKF WSKF = new WebServiceKF();
                string tempurl = WSKF.Url;
                ClassData.SetUrl(ref tempurl, this.ServerAddress); WSKF.Url = tempurl;
                UnReadKFMessageDS.Merge(WSKF.UserGetUnReadKFMessage(this.EncodeUserID, this.UserStaff, KFName, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    RTN = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0810121015。接收客服留言信息失败。\n";
                }
            }
            catch (System.Exception ex1)
            {
                ErrorMessage += ex1.Message;
                ErrorMessage += "错误代码：0810121016。连接服务器失败。\n";
            }
            return RTN;
        }

        //获取指定员工的未读留言
        public bool GetUnReadStaffMessage(string StaffName, ref DataSet UnReadStaffMessageDS, ref string ErrorMessage)
        {
            bool RTN = false;
            try
            {
                WebServiceKF WSKF = new WebServiceKF();
                string tempurl = WSKF.Url;
                ClassData.SetUrl(ref tempurl, this.ServerAddress); WSKF.Url = tempurl;
                UnReadStaffMessageDS.Merge(WSKF.UserGetUnReadStaffMessage(this.EncodeUserID, this.UserStaff, StaffName, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    RTN = true;
                }
                else
                {
                    ErrorMessage += "错误代码：0810121017。接收员工留言信息失败。\n";
                }
            }
            catch (System.Exception ex1)
            {
                ErrorMessage += ex1.Message;
                ErrorMessage += "错误代码：0810121018。连接服务器失败。\n";
            }
            return RTN;
        }

    }
}
