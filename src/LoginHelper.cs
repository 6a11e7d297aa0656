/*
 * Logs a player in through two servers: a short-lived realm session returns a gate address and
 * login key, then a gate session is created, installed in both the ETModel and ETHotfix
 * SessionComponent, and used to log in to the gate, after which the user is stored, a heartbeat
 * attached and the lobby opened. CommonLogin is the full path, adding device ids and a channel id
 * to the login data, a re-entry guard through IsInLogin, a timeout coroutine keyed by
 * LoginAttempt, and Android SDK calls through CallJavaFunc and CallJavaFuncStr. Failures surface
 * as tips and as a false LoginResultMsg on the LoginResultData listener.
 */
using BDFramework;
using BDFramework.DataListener;
using BDFramework.Mgr;
using BDFramework.ScreenView;
using ETModel;
using Game;
using System;
using System.Collections;
using UnityEngine;

namespace ETHotfix
{
    public static class LoginHelper
    {
        /// <summary>
        /// 是否处于登录中
        /// </summary>
        public static bool IsInLogin = false;
        /// <summary>
        /// 历史登录方式
        /// </summary>
        private static int HistoryLoginType;
        /// <summary>
        /// 历史登录数据体
        /// </summary>
        private static string HistoryDataStr;
        /// <summary>
        /// 游戏版本
        /// </summary>
        public static string Version;
        /// <summary>
        /// java中的Unity平台类名
        /// </summary>
        private const string JAVA_CLASS_NAME = "com.unity3d.player.UnityPlayer";
        
        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="account">账号</param>
        /// <param name="password">密码</param>
        public static async ETVoid Login(string account, string password)
        {
            GameConfig gameConfig = Config.Inst.Data;
            ETModel.Session session = ETModel.Game.Scene.GetComponent<NetOuterComponent>().Create(gameConfig.ServerAddress());
            // Calls go through the hotfix Session built around the ETModel session.
            Session realmSession = ComponentFactory.Create<Session, ETModel.Session>(session, true);

            // The realm session serves this single call and is disposed once the reply arrives or
            // the call fails; the gate address and key come from that reply.
            A0002_Login_R2C r2CLogin;
            try
            {
                // This path sends a fixed LoginType of 4 with only the account as DataStr, without
                // the channel and device suffixes CommonLogin adds.
                r2CLogin = (A0002_Login_R2C)await realmSession.Call(new A0002_Login_C2R() { LoginType=4, DataStr=account});
            }
            finally
            {
                realmSession.Dispose();
            }

            Debug.Log("2");

            // On a realm error nothing has been installed yet, so returning leaves the previous
            // sessions in place.
            if (r2CLogin.Error != 0)
            {
                BDebug.LogError("登录失败...>" + r2CLogin.Error);
                return;
            }

            // 创建一个gate Session,并且保存到SessionComponent中
            ETModel.Session gateSession = ETModel.Game.Scene.GetComponent<NetOuterComponent>().Create(r2CLogin.GateAddress);
            if (SessionComponent.Instance == null) {
                ETModel.Game.Scene.AddComponent<ETModel.SessionComponent>().Session = gateSession;
            }
            else {
            	ETModel.SessionComponent.Instance.Session = gateSession;
            }
                
            Debug.Log("3");

            // 创建一个ETHotfix层的Session, 用来进行消息的接收
            // Added only when missing, so a later login reuses it and swaps its Session.
            Session hotfixSession = ComponentFactory.Create<Session, ETModel.Session>(gateSession, true);
            if (Game.Scene.GetComponent<SessionComponent>() == null)
            {
                Game.Scene.AddComponent<SessionComponent>();
            }
            Game.Scene.GetComponent<SessionComponent>().Session = hotfixSession;

            // The gate login presents the key from the realm reply; on an error it returns with
            // the new sessions already installed but no user, heartbeat or navigation.
            var g2CLoginGate = (A0003_LoginGate_G2C)await SessionComponent.Instance.Session.Call(new A0003_LoginGate_C2G() { GateLoginKey = r2CLogin.GateLoginKey });
            if (g2CLoginGate.Error != 0)
            {
                return;
            }

            // The user comes from the gate reply, not the realm reply.
            UserComponent.Instance.User = g2CLoginGate.User;
            // The heartbeat is attached only after the gate accepts the key.
            SessionComponent.Instance.Session.AddComponent<HeartbeatComponent>();

            ScreenViewManager.Inst.MainLayer.BeginNavTo(global::Game.ScreenViewEnum.Lobby);
        }

        /// <summary>
        /// 是否已获取渠道号
        /// </summary>
        private static bool HasGetChannel = false;
        /// <summary>
        /// 渠道号
        /// </summary>
        private static int ChannelId = 1000;
        /// <summary>
        /// 获取渠道号
        /// </summary>
        /// <returns></returns>
        public static int GetChannelId()
        {
            // The Java side is queried only on the first call; the result, fallback included, is
            // cached and returned on every later call.
            if (!LoginHelper.HasGetChannel)
            {
                string text = "1000";
                try
                {
                    text = LoginHelper.CallJavaFuncStr("getChannelID");
                }
                catch (Exception)
                {
                    text = "1000";
                }
                // A "0", null, empty or non-numeric result falls back to channel 1000, as does a
                // thrown call.
                if (text == "0" || string.IsNullOrEmpty(text))
                {
                    text = "1000";
                }
                int result = 1000;
                // TryParse sets result to 0 when it fails, so 1000 must be reassigned.
                if (!int.TryParse(text, out result))
                {
                    result = 1000;
                }
                LoginHelper.ChannelId = result;
                LoginHelper.HasGetChannel = true;
                return result;
            }
            return LoginHelper.ChannelId;
        }

        /// <summary>
        /// IMEI
        /// </summary>
        private static string IMEI = "";

        /// <summary>
        /// OAID
        /// </summary>
        private static string OAID = "";
        /// <summary>
        /// 通用登录
        /// </summary>
        /// <param name="loginType">登录方式</param>
        /// <param name="dataStr">登录数据体</param>
        public static async ETVoid CommonLogin(int loginType, string dataStr, bool isReconnection = false, string channel="1000")
        {
            // Init runs before the IsInLogin check, so it runs even when a login is already in
            // progress and the call returns.
            PackageConfigComponent.Instance.Init(); 
            // While a login is in progress, further calls return at once; the flag is cleared
            // after the realm call completes or throws.
            if (IsInLogin) {
                return;
            }
            LoginHelper.IsInLogin = true;

            UserComponent.Instance.IsGameStart = false;
            // The timeout coroutine starts on every attempt and fires after 10 seconds whether or
            // not the login finished; a later attempt supersedes it.
            IEnumeratorTool.StartCoroutine(OnLoginTimeOut(++LoginAttempt));

            try
            {
                // IMEI and OAID keep their earlier values when the Java call fails or returns null
                // or empty.
                string imeistr = LoginHelper.CallJavaFuncStr("GetIMEI");
                if (!string.IsNullOrEmpty(imeistr))
                {
                    LoginHelper.IMEI = imeistr;
                }
            }
            catch (Exception)
            {
            }
            try
            {
                string oaidstr = LoginHelper.CallJavaFuncStr("GetOAID");
                if (!string.IsNullOrEmpty(oaidstr))
                {
                    LoginHelper.OAID = oaidstr;
                }
            }
            catch (Exception)
            {
            }

            // The raw dataStr is saved before the suffixes are appended; this unsuffixed value is
            // what a successful login stores as LoginVoucher.
            HistoryLoginType = loginType;
            HistoryDataStr = dataStr;

            // Login type 5 is the WeChat path: it adds the app id to the data and later stores the
            // WeChat token from the reply.
            if (loginType == 5)//WX登录
            {
                // Example: dataStr "abc", channel 1000 and empty IMEI and OAID give "abc@1000@@"
                // for other login types, while type 5 also appends the WeChat app id after a
                // fourth @.
                dataStr = string.Format("{0}@{1}@{2}@{3}@{4}", dataStr, GetChannelId(), IMEI, OAID, PackageConfigComponent.Instance.WechatLoginAppId);
            }
            else
            {
                dataStr = string.Format("{0}@{1}@{2}@{3}", dataStr, GetChannelId(), IMEI, OAID);
            }

            int platformType = HardwareInfos.GetPlatformType();
            GameConfig gameConfig = Config.Inst.Data;
            ETModel.Session session = ETModel.Game.Scene.GetComponent<NetOuterComponent>().Create(gameConfig.ServerAddress());
            Session realmSession = ComponentFactory.Create<Session, ETModel.Session>(session, true);
            // If this await throws, the realm session is disposed and IsInLogin cleared all the same.
            A0002_Login_R2C r2CLogin;
            try
            {
                // Unlike Login, this request also carries the platform type and the suffixed data
                // string.
                r2CLogin = (A0002_Login_R2C)await realmSession.Call(new A0002_Login_C2R() { LoginType = loginType, PlatformType = platformType, DataStr = dataStr});
            }
            finally
            {
                realmSession.Dispose();
                // Clearing here means a failed realm call frees the guard at once; the timeout
                // coroutine still fires later.
                LoginHelper.IsInLogin = false;
            }

            Debug.Log("2");
            FlyingComponent.Instance.ShowTips("连接成功！登录中……");
            LoginHelper.IsInLogin = false;
            // Error 200207 hands over to the Java wxLogin call, with no tip and no LoginResultMsg.
            if (r2CLogin.Error == 200207)
            {
                LoginHelper.CallJavaFunc("wxLogin");
                LoginHelper.IsInLogin = false;
            }
            else
            {
                if (r2CLogin.Error != 0)
                {
                    FlyingComponent.Instance.ShowTips(r2CLogin.Message);
                    LoginHelper.IsInLogin = false;
                    // AddData then SetData publishes false on LoginResultData, the same pair used
                    // on every failure path here.
                    DataListenerTools.AddData(DataListenerServer.GetService("LoginResultData"), Msg.LoginResultMsg);
                    DataListenerTools.SetData(DataListenerServer.GetService("LoginResultData"), Msg.LoginResultMsg, false, true);
                }
                else
                {
                    // Only a successful realm login saves the voucher, and for type 5 also the
                    // WeChat token.
                    PlayerPrefs.SetString("LoginVoucher", LoginHelper.HistoryDataStr);
                    if (loginType == 5)//WX登录 储存微信登录Token信息
                    {
                        PlayerPrefs.SetString("WechatLoginToken", r2CLogin.WeChatLoginToken);
                    }
                    // SDK calls run only on a first login, not on a reconnection; onUserRegister
                    // is made only for a new user.
                    if (!isReconnection)
                    {
                        try
                        {
                            LoginHelper.CallJavaFunc("reyunInit");
                        }
                        catch (Exception)
                        {
                        }
                        if (r2CLogin.IsNewer)
                        {
                            try
                            {
                                LoginHelper.CallJavaFunc("onUserRegister", r2CLogin.UserId.ToString());
                            }
                            catch (Exception)
                            {
                            }
                        }
                        // This call has no surrounding try; CallJavaFunc catches and logs errors
                        // itself.
                        LoginHelper.CallJavaFunc("onUserLogin", r2CLogin.UserId.ToString());
                    }
                    // The gate session replaces any previous one in both layers; the hotfix
                    // wrapper is created fresh each time.
                    ETModel.Session gateSession = ETModel.Game.Scene.GetComponent<NetOuterComponent>().Create(r2CLogin.GateAddress);
                    if (SessionComponent.Instance == null)
                    {
                        ETModel.Game.Scene.AddComponent<ETModel.SessionComponent>().Session = gateSession;
                    }
                    else
                    {
                        ETModel.SessionComponent.Instance.Session = gateSession;
                    }
                    Debug.Log("3");
                    if (Game.Scene.GetComponent<SessionComponent>() == null)
                    {
                        Game.Scene.AddComponent<SessionComponent>();
                    }
                    Game.Scene.GetComponent<SessionComponent>().Session = ComponentFactory.Create<Session, ETModel.Session>(gateSession, true);
                    A0003_LoginGate_G2C g2CLoginGate = (A0003_LoginGate_G2C)await SessionComponent.Instance.Session.Call(new A0003_LoginGate_C2G() { GateLoginKey = r2CLogin.GateLoginKey });
                    // Gate error 100006 shows a fixed timeout tip; any other nonzero error shows
                    // the server's Message.
                    if (g2CLoginGate.Error == 100006)
                    {
                        FlyingComponent.Instance.ShowTips("登录超时！");
                        LoginHelper.IsInLogin = false;
                        DataListenerTools.AddData(DataListenerServer.GetService("LoginResultData"), Msg.LoginResultMsg);
                        DataListenerTools.SetData(DataListenerServer.GetService("LoginResultData"), Msg.LoginResultMsg, false, true);
                    }
                   else if (g2CLoginGate.Error != 0)
                    {
                        FlyingComponent.Instance.ShowTips(g2CLoginGate.Message);
                        LoginHelper.IsInLogin = false;
                        DataListenerTools.AddData(DataListenerServer.GetService("LoginResultData"), Msg.LoginResultMsg);
                        DataListenerTools.SetData(DataListenerServer.GetService("LoginResultData"), Msg.LoginResultMsg, false, true);
                    }
                    else
                    {
                        Debug.Log("4");
                        UserComponent.Instance.User = g2CLoginGate.User;
                        // Every new gate session gets its heartbeat; a reconnection stays on its view.
                        SessionComponent.Instance.Session.AddComponent<HeartbeatComponent>();
                        if (!isReconnection)
                        {
                            ScreenViewManager.Inst.MainLayer.BeginNavTo(global::Game.ScreenViewEnum.Lobby);
                        }
                        LoginHelper.IsInLogin = false;
                    }
                }
            }
        }

        /// <summary>
        /// 当前登录尝试的序号
        /// </summary>
        private static int LoginAttempt;

        /// <summary>
        /// Runs 10 seconds after every attempt, including successful ones, and publishes
        /// LoginResultMsg unless a later attempt has started. It clears IsInLogin and shows the
        /// timeout tip only if the login view is still current; otherwise it only logs.
        /// </summary>
        private static IEnumerator OnLoginTimeOut(int attempt)
        {
            yield return new WaitForSeconds(10f);
            // Example: if attempt 1 is followed by attempt 2, attempt 1's coroutine wakes to find
            // LoginAttempt at 2 and exits, so only the latest attempt's timer acts.
            if (attempt != LoginAttempt)
            {
                yield break;
            }
            DataListenerTools.AddData(DataListenerServer.GetService("LoginResultData"), Msg.LoginResultMsg);
            DataListenerTools.SetData(DataListenerServer.GetService("LoginResultData"), Msg.LoginResultMsg, false, true);
            // Still being on the Login view after 10 seconds is taken as a failed login.
            if (ScreenViewManager.Inst.MainLayer.CheckCurrentView(ScreenViewEnum.Login))
            {
                FlyingComponent.Instance.ShowTips("登陆超时，请重新尝试");
                LoginHelper.IsInLogin = false;
            }
            else
            {
                Log.Info("登陆已成功，不需要操作");
            }
            yield break;
        }
        /// <summary>
        /// Calls a void method on Unity's current Android activity; any exception is logged and
        /// swallowed, so callers see no failure.
        /// </summary>
        public static void CallJavaFunc(string javaFuncName, params object[] args)
        {
            try
            {
                using (AndroidJavaClass androidJavaClass = new AndroidJavaClass(JAVA_CLASS_NAME))
                {
                    using (AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
                    {
                        // args are passed straight through as the Java method's arguments.
                        androidJavaObject.Call(javaFuncName, args);
                    }
                }
            }
            catch (Exception ex)
            {
                UnityEngine.Debug.Log("callSdk error:" + ex.Message);
            }
        }
        /// <summary>
        /// Same as CallJavaFunc but returns the Java method's string, or null when the call throws.
        /// </summary>
        public static string CallJavaFuncStr(string javaFuncName, params object[] args)
        {
            try
            {
                using (AndroidJavaClass androidJavaClass = new AndroidJavaClass(JAVA_CLASS_NAME))
                {
                    using (AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
                    {
                        return androidJavaObject.Call<string>(javaFuncName, args);
                    }
                }
            }
            catch (Exception ex)
            {
                UnityEngine.Debug.Log("callSdk error:" + ex.Message);
            }
            return null;
        }
    }
}
