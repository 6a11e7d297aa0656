using System;
using UnityEngine;
using ETModel;
using ETHotfix;

namespace  ETHotfix
{
    /// <summary>
    /// Reads text assets from the "Config" object in the config.unity3d bundle, looked up by key.
    /// </summary>
    public static class ConfigHelper
    {
        /// <summary>
        /// @brief 从资源里获取配置文件
        /// @return 返回key对应的配置文本
        /// @note 获取资源中的配置文件，失败时抛出异常
        /// @code 获取资源的文本 string text = ConfigHelper.GetText(key)
        /// @endcode
        /// </summary>

        public static string GetText(string key)
        {
            // Any failure while finding the bundle, casting it to GameObject or finding the key is
            // rethrown with the key in the message and the original as inner exception.
            try
            {
                return GameObjectHelper.Get<TextAsset>((GameObject)ETModel.Game.Scene.GetComponent<ResourcesComponent>().GetAsset("config.unity3d", "Config"), key)
                    .text;
            }
            catch (Exception e)
            {
                throw new Exception($"load config file fail, key: {key}", e);
            }
        }

        /// <summary>
        /// @brief 将json转成对象(用C#的泛型来作为返回类型)
        /// @code
        /// Test data = ConfigHelper.ToObject<Test>(text);
        /// @endcode
        /// </summary>

        public static T ToObject<T>(string str)
        {
            return JsonHelper.FromJson<T>(str);
        }
                     
    }
}
