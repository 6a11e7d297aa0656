// The host program: does Unity's part and no more beside one login. It runs the stand-in engine's
// frame loop, starts the hot-fix code, logs in with the account given on the command line (as the
// login screen would), runs until the Lobby view is current or 15 seconds pass, prints the screen and
// exits 0 on Lobby, else 1.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using BDFramework.ScreenView;
using ETHotfix;
using UnityEngine;

namespace Example
{
    public static class Program
    {
        private static Dictionary<Transform, string> texts;

        public static int Main(string[] args)
        {
            string account = args.Length > 0 ? args[0] : "guest";
            Init.Start();
            LoginHelper.Login(account, "").Coroutine();

            Stopwatch clock = Stopwatch.StartNew();
            TimeSpan last = clock.Elapsed;
            bool inLobby = false;
            while (!inLobby && clock.Elapsed < TimeSpan.FromSeconds(15))
            {
                Thread.Sleep(16);
                TimeSpan now = clock.Elapsed;
                EngineLoop.Tick((float)(now - last).TotalSeconds);
                last = now;
                Init.Update();
                inLobby = ScreenViewManager.Inst.MainLayer.CheckCurrentView(global::Game.ScreenViewEnum.Lobby);
            }

            Console.WriteLine($"== screen (view {ScreenViewManager.Inst.MainLayer.CurrentView}) ==");
            texts = UnityEngine.Object.FindObjectsOfType<UnityEngine.UI.Text>().Select(t => (t.transform, t.text))
                .Concat(UnityEngine.Object.FindObjectsOfType<TMPro.TMP_Text>().Select(t => (t.transform, t.text)))
                .ToDictionary(p => p.transform, p => p.text);
            foreach (Transform root in UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.parent == null))
            {
                Print(root, 0);
            }
            if (inLobby)
            {
                User user = UserComponent.Instance.User;
                Console.WriteLine($"logged in as {user.NickName} (gold {user.Gold}, red diamonds {user.RedDiamond})");
            }
            return inLobby ? 0 : 1;
        }

        private static void Print(Transform transform, int depth)
        {
            if (!transform.gameObject.activeSelf)
            {
                return;
            }
            texts.TryGetValue(transform, out string text);
            Console.WriteLine($"{new string(' ', depth * 2)}{transform.gameObject.name}{(string.IsNullOrEmpty(text) ? "" : $": {text}")}");
            for (int i = 0; i < transform.childCount; i++)
            {
                Print(transform.GetChild(i), depth + 1);
            }
        }
    }
}
