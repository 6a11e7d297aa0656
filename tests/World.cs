using BDFramework.DataListener;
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
            ETModel.Game.Close();
            ETHotfix.Game.Close();
            ETHotfix.Game.EventSystem.Add(typeof(ETHotfix.Msg).Assembly);
        }

        /// <summary>Runs frames of 50 ms for that many seconds.</summary>
        public static void Run(float seconds)
        {
            for (int i = 0; i < (int)System.Math.Round(seconds / 0.05f); i++)
            {
                EngineLoop.Tick(0.05f);
                ETHotfix.Game.EventSystem.Update();
            }
        }
    }
}
