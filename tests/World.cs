using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using BDFramework;
using BDFramework.DataListener;
using ETHotfix;
using GameServer;
using UnityEngine;

namespace Tests
{
    /// <summary>Starts every test on a new world and runs frames on the stand-in's clock.</summary>
    public static class World
    {
        public static void Fresh()
        {
            EngineLoop.Reset();
            DataListenerServer.Clear();
            PlayerPrefs.DeleteAll();
            AndroidJavaObject.CallLog.Clear();
            AndroidJavaObject.Answers.Clear();
            LoginHelper.IsInLogin = false;
            typeof(LoginHelper).GetField("HasGetChannel", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, false);
            ETHotfix.MapHelper.CurrentMapId = 0;
            ETModel.Game.Close();
            ETHotfix.Game.Close();
            Init.Start();
        }

        /// <summary>Runs frames of 50 ms for that many seconds.</summary>
        public static void Run(float seconds)
        {
            for (int i = 0; i < (int)Math.Round(seconds / 0.05f); i++)
            {
                EngineLoop.Tick(0.05f);
                Init.Update();
            }
        }

        /// <summary>Runs frames, giving the network real time, until the condition holds; fails after 5 s.</summary>
        public static void RunUntil(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(5))
                {
                    throw new TimeoutException("condition not reached");
                }
                Thread.Sleep(2);
                Run(0.05f);
            }
        }

        /// <summary>The stand-in server with its shipped replies, on a free port that the settings point at.</summary>
        public static ReplyServer StartServer()
        {
            ReplyServer server = ReplyServer.Load(Path.Combine(AppContext.BaseDirectory, "replies.json"));
            server.Start(0);
            server.Replies["A0002_Login_C2R"][0].Fields["GateAddress"] = server.Address;
            Config.Inst.Data.Port = server.Port;
            return server;
        }

        /// <summary>The texts of the tips on screen.</summary>
        public static string[] Tips()
        {
            Transform tips = FlyingComponent.Instance.GameObject.transform;
            string[] texts = new string[tips.childCount];
            for (int i = 0; i < texts.Length; i++)
            {
                texts[i] = tips.GetChild(i).Find("Text").GetComponent<UnityEngine.UI.Text>().text;
            }
            return texts;
        }
    }
}
