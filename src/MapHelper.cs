/*
 * Holds the player's cannon-multiple and battery lists and the current map id in static fields,
 * answers lookups over those lists, and drives the lobby map query and match start over the gate
 * session. StartMatch records the map id only after the server accepts the match, then sends a
 * ready message and, after a timer wait, a batch of data requests.
 */
using BDFramework.DataListener;
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
    public static class MapHelper
    {
        public static RepeatedField<CannonMultipleInfo> CannonMultipleInfos = new RepeatedField<CannonMultipleInfo>();
        public static RepeatedField<BatteryInfo> BatteryInfos = new RepeatedField<BatteryInfo>();
        public static int CurrentMapId = 0;
        public static int GetInBattleCount()
        {
            int count = 0;
            // Counts batteries flagged IsInBattle; 0 for an empty list.
            foreach(BatteryInfo bat in BatteryInfos)
            {
                if (bat.IsInBattle)
                    count++;
            }
            return count;
        }

        public static CannonMultipleInfo GetEquippedCannonMultipleInfo()
        {
            // Returns the first equipped entry in list order, or null if none is equipped.
            foreach(CannonMultipleInfo info in CannonMultipleInfos)
            {
                if (info.IsEquip)
                    return info;
            }
            return null;
        }

        public static CannonMultipleInfo CannonMultipleMaxUnlockInfo()
        {
            if (CannonMultipleInfos == null || CannonMultipleInfos.Count == 0)
                return null;
            // The scan starts from the first entry whether or not it is unlocked, so if no
            // unlocked entry has a higher level the first entry is returned; example: levels 1
            // (locked), 3 and 2 (unlocked) give the level 3 entry.
            CannonMultipleInfo info = CannonMultipleInfos[0];
            foreach(CannonMultipleInfo info1 in CannonMultipleInfos)
            {
                if(info1.IsUnLock&&info1.Level> info.Level)
                {
                    info = info1;
                }
            }
            return info;
        }

        public static CannonMultipleInfo GetCannonMultipleInfoByWeapon(string weapon)
        {
            foreach (CannonMultipleInfo info in CannonMultipleInfos)
            {
                // Matches by exact PrefabPath; the first match wins, null if none.
                if (info.PrefabPath == weapon)
                    return info;
            }
            return null;
        }

        public static async ETVoid GetLobbyMapInfo()
        {
            C2G_GetLobbyMapInfo req = new C2G_GetLobbyMapInfo();
            G2C_GetLobbyMapInfo rsp = (G2C_GetLobbyMapInfo)await SessionComponent.Instance.Session.Call(req);
            // Publishes the reply's LobbyMapInfos to the LobbyMaps listener, registering the key
            // with AddData first.
            DataListenerTools.AddData(DataListenerServer.GetService("LobbyMaps"), Msg.LobbyMaps);
            DataListenerTools.SetData(DataListenerServer.GetService("LobbyMaps"), Msg.LobbyMaps,rsp.LobbyMapInfos,true);
        }

        public static async ETTask StartMatch(int mapId)
        {
            BDebug.LogError("StartMatch");
            C2G_StartMatch_Req req = new C2G_StartMatch_Req();
            // The match request itself carries no map id; mapId goes out only in the ready message
            // below.
            G2C_StartMatch_Back rsp = (G2C_StartMatch_Back)await SessionComponent.Instance.Session.Call(req);
            if (rsp.Error != 0)
            {
                Log.Error("进入房间失败！请重试！");
                return;
            }
            CurrentMapId = mapId;
            SessionComponent.Instance.Session.Send(new Actor_GamerReady_ClickFish { MapId = mapId });

            // The data requests below are sent only after this wait of 1000 on the ETModel
            // TimerComponent.
            await ETModel.Game.Scene.GetComponent<ETModel.TimerComponent>().WaitAsync(1000);

       
            SessionComponent.Instance.Session.Send(new Actor_GetServerConfig());
            SessionComponent.Instance.Session.Send(new Actor_GetBatteryInfo());
            SessionComponent.Instance.Session.Send(new Actor_GetCannonMultipleInfo());
            BagComponent.Instance.GetBagInfos();
            SessionComponent.Instance.Session.Send(new Actor_GetRedPocketProgress());
            ChargeComponent.Instance.GetUserChargeDetails();
            SessionComponent.Instance.Session.Send(new Actor_ExchangeInfo());
            SessionComponent.Instance.Session.Send(new Actor_OnlineRewardData());
            SessionComponent.Instance.Session.Send(new Actor_GetUserTask());
            SessionComponent.Instance.Session.Send(new Actor_GetUserMail());
            SessionComponent.Instance.Session.Send(new Actor_GetRank());
            SessionComponent.Instance.Session.Send(new Actor_GetUserFirstCharge());
        }
    }
}
