/*
 * Holds the login and payment identifiers for the running package as one lazily created shared
 * instance. GameId and ChannelId are read fresh from ChargeComponent and LoginHelper on every
 * access. Init replaces the identifier fields with a set chosen by channel, then passes the three
 * Alipay values to the Java side through LoginHelper.CallJavaFunc. For any game id other than
 * "1006", Init changes nothing and makes no Java call.
 */
using ETModel;
using UnityEngine;


namespace ETHotfix
{
    public class PackageConfigComponent
    {
        private static PackageConfigComponent _Instance;
        /// <summary>
        /// Created on first read; every later read returns that same object.
        /// </summary>
        public static PackageConfigComponent Instance
        {
            get
            {
                if (_Instance == null)
                    _Instance = new PackageConfigComponent();
                return _Instance;
            }
        }

        /// <summary>
        /// Not cached, so a GameId that changes in ChargeComponent shows up on the next read.
        /// </summary>
        public string GameId
        {
            get
            {
                return ChargeComponent.Instance.GameId;
            }
        }
        public int ChannelId
        {
            get
            {
                return LoginHelper.GetChannelId();
            }
        }

        public string WechatLoginAppId = "WECHAT_LOGIN_APP_ID";
        public string WechatPayId = "WECHAT_PAY_ID";

        public string AliPayAppId = "ALIPAY_APP_ID";
        public string AliPayPid = "ALIPAY_PID";

        public string AliPayPkey = "ALIPAY_PRIVATE_KEY";

        public void Init()
        {
            Debug.Log("开始初始化");
            Debug.Log("当前GameId：" + this.GameId);
            // Ordinal string comparison, so a game id like "01006" falls through and keeps the
            // field initializer values.
            if (this.GameId == "1006")
            {
                Debug.Log(string.Format("当前GameId：{0}, 当前ChannelId：{1}, 准备执行初始化参数", this.GameId, this.ChannelId));

                // Channel 1030 gets its own Wechat login, Alipay app and Alipay key values; every
                // other channel gets the defaults.
                if (this.ChannelId == 1030)
                {
                    this.WechatLoginAppId = "WECHAT_LOGIN_APP_ID_CHANNEL_1030";
                    this.WechatPayId = "WECHAT_PAY_ID";

                    this.AliPayAppId = "ALIPAY_APP_ID_CHANNEL_1030";
                    this.AliPayPid = "ALIPAY_PID";
                    this.AliPayPkey = "ALIPAY_PRIVATE_KEY_CHANNEL_1030";
                    // The fields are assigned first so the Java side receives this channel's
                    // values.
                    LoginHelper.CallJavaFunc("SetAliPayData", this.AliPayAppId, this.AliPayPid, this.AliPayPkey);
                }
                else
                {
                    this.WechatLoginAppId = "WECHAT_LOGIN_APP_ID";
                    this.WechatPayId = "WECHAT_PAY_ID";

                    this.AliPayAppId = "ALIPAY_APP_ID";
                    this.AliPayPid = "ALIPAY_PID";
                    this.AliPayPkey = "ALIPAY_PRIVATE_KEY";
                    LoginHelper.CallJavaFunc("SetAliPayData", this.AliPayAppId, this.AliPayPid, this.AliPayPkey);
                }

            }
        }
    }
}
