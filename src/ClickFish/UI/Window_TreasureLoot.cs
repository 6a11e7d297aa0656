/*
 * Drives a treasure-draw window: each draw round is shown as a row in a scrolling list, and the
 * player can join a round, see their own entry numbers, and browse past results. Data comes only
 * from server replies. Open sends the round-list request, and the reply listener stores the list
 * and builds or refreshes the list view. Pressing a row's join button sends a join request, and
 * that reply shows a tip and asks for the list again. The history button works the same way: it
 * sends a request, and the reply fills the header and the history list and then shows the panel.
 */
using System;
using BDFramework;
using BDFramework.DataListener;
using BDFramework.Mgr;
using BDFramework.ResourceMgr;
using BDFramework.UFlux;
using BDFramework.UI;
using ETHotfix;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using SuperScrollView;
using Resources = UnityEngine.Resources;

namespace ClickFish.UI
{
	[UIAttribute((int)WinEnum.Win_TreasureLoot, "Windows/UFlux/TreasureLoot/Window_TreasureLoot")]
    public class Window_TreasureLoot : AWindow
    {
		[TransformPath("ScrollView")]
        LoopListView2 loopListView2;
		[TransformPath("CloseBtn")]
        Button CloseBtn;
		[TransformPath("RuleButton")]
        Button RuleButton;
		[TransformPath("HistoryButton")]
        Button HistoryButton;
		[TransformPath("MailButton")]
        Button MailButton;
		[TransformPath("LootInfoPanel")]
        Transform LootInfoPanel;
		[TransformPath("RulePanel")]
        Transform RulePanel;
		[TransformPath("HistoryPanel")]
        Transform HistoryPanel;
        
		public Window_TreasureLoot(string path) : base(path) { }
		public Window_TreasureLoot(Transform transform) : base(transform) { }

        private Google.Protobuf.Collections.RepeatedField<TreasureLootData> treasureLootData;
        private Google.Protobuf.Collections.RepeatedField<TreasureLootHistoryData> treasureLootHistoryData;
        
        public override void Init()
        {
            base.Init();

            //销毁面板的按钮
			CloseBtn.onClick.AddListener(() =>
			{
                Close();

                // After the window closes, one queued window from the first-popup queue is shown,
                // so each close moves the queue forward by exactly one window.
                if(NoviceComponent.Instance.FirstPopupQueue.Count>0){
                    WinEnum winEnum = NoviceComponent.Instance.FirstPopupQueue.Dequeue();
                    UIManager.Inst.ShowWindow(winEnum);
                }
            });

            // 协议接收
            DataListenerTools.AddListener<Actor_TreasureLootData>(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.TreasureLootData, (p) =>
            {
                // Each reply replaces the whole stored list; the rows read from this field later,
                // so it must be set before SetData runs.
                treasureLootData = p.TreasureLootDatas;
                SetData();
            });
            
            DataListenerTools.AddListener<Actor_JoinTreasureLoot>(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.JoinTreasureLoot, (p) =>
            {
                if(p.Error==0)
                    FlyingComponent.Instance.ShowTips("参与成功，您的号码为"+p.Code);
                else{
                    FlyingComponent.Instance.ShowTips(p.Message);
                }

                // The list is requested again whether the join worked or failed, so the rows
                // redraw with the server's current counts and entry numbers.
                SessionComponent.Instance.Session.Send(new Actor_TreasureLootData());
            });
            
            DataListenerTools.AddListener<Actor_TreasureLootHistoryData>(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.TreasureLootHistoryData, (p) =>
            {
                treasureLootHistoryData = p.TreasureLootHistoryDatas;
                
                // These header values come from the history reply itself, not from the rows, so
                // they are written before the list is rebuilt and the panel is shown.
                HistoryPanel.transform.Find("Head/Info/SuccessCount").GetComponent<Text>().text = p.SuccessCount.ToString() + "次";
                HistoryPanel.transform.Find("Head/Info/TotalSuccessRedDiamond").GetComponent<Text>().text = p.TotalSuccessRedDiamond.ToString();
                HistoryPanel.transform.Find("Head/Info/TotalSuccessGold").GetComponent<Text>().text = p.TotalSuccessGold.ToString();
                
                SetHistoryData();

                HistoryPanel.gameObject.SetActive(true);
            });
            
            LootInfoPanel.Find("Head/btnClose").GetComponent<Button>().onClick.AddListener(() =>
            {
                LootInfoPanel.gameObject.SetActive(false);
            });

            LootInfoPanel.Find("CloseButton").GetComponent<Button>().onClick.AddListener(() =>
            {
                LootInfoPanel.gameObject.SetActive(false);
            });
            
            RuleButton.onClick.AddListener(() =>
            {
                RulePanel.gameObject.SetActive(true);
            });

            RulePanel.Find("Head/btnClose").GetComponent<Button>().onClick.AddListener(() =>
            {
                RulePanel.gameObject.SetActive(false);
            });
            
            HistoryButton.onClick.AddListener(() =>
            {
                ShowHistoryData();
            });

            HistoryPanel.Find("Head/btnClose").GetComponent<Button>().onClick.AddListener(() =>
            {
                HistoryPanel.gameObject.SetActive(false);
            });

            MailButton.onClick.AddListener(() =>
            {
                UIManager.Inst.ShowWindow(WinEnum.Win_Email);
            });
        }

        /// <summary>
        /// Tracks whether the round list view has been set up; InitListView is meant to run once,
        /// and later replies only change the count.
        /// </summary>
        private bool IsListViewInit;
        
        // 设置协议数据
        private void SetData()
        {
            // The first reply sets up the list with its row builder. Later replies set the new row
            // count and redraw the rows already on screen, so rows that are visible show the fresh
            // data.
            if (IsListViewInit == false)
            {
                IsListViewInit = true;
                loopListView2.InitListView(treasureLootData.Count, OnGetItemByIndex);
            }
            else
            {
                loopListView2.SetListItemCount(treasureLootData.Count, true);
                loopListView2.RefreshAllShownItem();
            }
        }

        LoopListViewItem2 OnGetItemByIndex(LoopListView2 listView, int index)
        {
            // The list view can ask for indexes outside the stored list, for example after a reply
            // with fewer rounds; returning null tells it there is no row there.
            if (index < 0 || index >= treasureLootData.Count)
            {
                return null;
            }
            
            TreasureLootData Data = treasureLootData[index];
            
            // The row object can come back for a different index, so every field below is set on
            // each call, including hiding things, rather than assuming a clean prefab.
            LoopListViewItem2 item = listView.NewListViewItem("ItemPrefab");
            
            // Amounts above 100000 are shown in units of ten thousand with the 万 suffix. For
            // example, 150000 shows as "15万", while exactly 100000 still shows as "100000".
            string rewardItemCount = Data.RewardItemNum > 100000 ? (Data.RewardItemNum / 10000).ToString() + "万" : Data.RewardItemNum.ToString();

            item.transform.Find("Title").GetComponent<Text>().text = string.Format("[第{0}期]奖品：{1}{2}", Data.LootDayId, rewardItemCount, BagComponent.Instance.GetItemName(Data.RewardItemId));
            item.transform.Find("Description").GetComponent<Text>().text = string.Format("开奖时间：\n{0}", Data.OpenTime);

            string itemId = Data.RewardItemId.ToString();

            // Reward ids 1 and 2 pick an icon prefab by amount tier: up to 100000, up to 1000000,
            // up to 5000000, or above. For example, id 1 with 2000000 gives "j4". Any other reward
            // id uses its own number as the prefab name.
            if (Data.RewardItemId == 1)
            {
                if (Data.RewardItemNum <= 100000)
                {
                    itemId = "j1";
                }
                else if (Data.RewardItemNum <= 1000000)
                {
                    itemId = "j2";
                }
                else if (Data.RewardItemNum <= 5000000)
                {
                    itemId = "j4";
                }
                else
                {
                    itemId = "j5";
                }
            }
            else if (Data.RewardItemId == 2)
            {
                if (Data.RewardItemNum <= 100000)
                {
                    itemId = "z2";
                }
                else if (Data.RewardItemNum <= 1000000)
                {
                    itemId = "z3";
                }
                else if (Data.RewardItemNum <= 5000000)
                {
                    itemId = "z4";
                }
                else
                {
                    itemId = "z5";
                }
            }
            
            // The icon loads asynchronously; the sprite is taken from the loaded prefab's
            // SpriteRenderer. If nothing loads, the image keeps whatever sprite it had.
            BResources.AsyncLoad<GameObject>($"Prefabs/Items/{itemId}", (sp) =>
            {
                if (sp != null)
                {
                    item.transform.Find("Icon/ItemImage").GetComponent<Image>().sprite = sp.GetComponent<SpriteRenderer>().sprite;
                    item.transform.Find("Icon/ItemImage").GetComponent<Image>().SetNativeSize();
                }
            });
            item.transform.Find("Icon/Image/Text").GetComponent<Text>().text = Data.RewardItemNum > 100000 ? (Data.RewardItemNum / 10000).ToString() + "万" : Data.RewardItemNum.ToString();
            
            // Rounds with enroll item id 0 are free and show no people counter. Paid rounds show
            // joined/max, for example "12/50".
            if (Data.EnrollRequireItemId == 0)
                item.transform.Find("PeopleCount").GetComponent<Text>().text = "";
            else
                item.transform.Find("PeopleCount").GetComponent<Text>().text = string.Format("{0}/{1}", Data.DayJoinPeopleCount, Data.PeopleMax);
            
            // The entry-cost icon is loaded by the enroll item id, including id 0 for free rounds;
            // a null result leaves the button icon as it was.
            BResources.AsyncLoad<GameObject>($"Prefabs/Items/{Data.EnrollRequireItemId}", (sp) =>
            {
                if (sp != null)
                {
                    item.transform.Find("BtnGet/Icon").GetComponent<Image>().sprite = sp.GetComponent<SpriteRenderer>().sprite;
                }
            });

            // A full round hides the join button and shows the waiting marker in its place.
            if (Data.DayJoinPeopleCount >= Data.PeopleMax)
            {
                item.transform.Find("BtnGet").gameObject.SetActive(false);
                item.transform.Find("WaitOpen").gameObject.SetActive(true);
            }
            else
            {
                item.transform.Find("BtnGet").gameObject.SetActive(true);
                item.transform.Find("WaitOpen").gameObject.SetActive(false);
            }
            
            if (Data.EnrollRequireItemId == 0)
            {
                item.transform.Find("BtnGet/Text").GetComponent<Text>().text = "免费";

                // On a free round, once the player holds any entry number, the button is hidden as
                // well. A paid round keeps its button while there is room, so it can be joined
                // more than once.
                if (Data.SelfCodes.Count > 0)
                {
                    item.transform.Find("BtnGet").gameObject.SetActive(false);
                    item.transform.Find("WaitOpen").gameObject.SetActive(true);
                }
            }
            else
            {
                item.transform.Find("BtnGet/Text").GetComponent<Text>().text = Data.EnrollRequireItemNum > 100000 ? (Data.EnrollRequireItemNum / 10000).ToString() + "万" : Data.EnrollRequireItemNum.ToString();
            }
            
            // All three tips are hidden first, and then exactly one is shown: Tips1 for reward id
            // 1, Tips2 for id 2, and Tips0 for any other id.
            item.transform.Find("Tips0").gameObject.SetActive(false);
            item.transform.Find("Tips1").gameObject.SetActive(false);
            item.transform.Find("Tips2").gameObject.SetActive(false);

            if (Data.RewardItemId == 1)
            {
                item.transform.Find("Tips1").gameObject.SetActive(true);
            }
            else if (Data.RewardItemId == 2)
            {
                item.transform.Find("Tips2").gameObject.SetActive(true);
            }
            else
            {
                item.transform.Find("Tips0").gameObject.SetActive(true);
            }

            // The round id is copied into a local, so the click handler sends the id this row was
            // built for.
            int lootDayId = Data.LootDayId;
            // Old listeners are cleared before adding, so a reused row does not also send a join
            // for the round it showed before.
            item.transform.Find("BtnGet").GetComponent<Button>().onClick.RemoveAllListeners();
            item.transform.Find("BtnGet").GetComponent<Button>().onClick.AddListener(() =>
            {
                SessionComponent.Instance.Session.Send(new Actor_JoinTreasureLoot
                {
                   LootDayId = lootDayId
                });
            });

            item.transform.Find("HasJoinCount").gameObject.SetActive(false);
            // The joined count equals the number of entry codes the player holds. For example,
            // three codes show "已参与 3 次".
            if (Data.SelfCodes != null && Data.SelfCodes.Count > 0)
            {
                item.transform.Find("HasJoinCount").gameObject.SetActive(true);
                item.transform.Find("HasJoinCount/Text").GetComponent<Text>().text = string.Format("已参与<color=yellow> {0} </color>次", Data.SelfCodes.Count);
            }
            
            item.GetComponent<Button>().onClick.RemoveAllListeners();
            // Clicking the row opens the detail panel only when the player has joined that round;
            // otherwise the click does nothing.
            item.GetComponent<Button>().onClick.AddListener(() =>
            {
                if (Data.SelfCodes != null && Data.SelfCodes.Count > 0)
                {
                    ShowLootInfo(Data);
                }
            });

            return item;
        }

        private void ShowLootInfo(TreasureLootData Data)
        {
            // Uses the same 万 formatting and title as the list row, so the detail panel matches
            // the row that opened it.
            string rewardItemCount = Data.RewardItemNum > 100000 ? (Data.RewardItemNum / 10000).ToString() + "万" : Data.RewardItemNum.ToString();
            
            LootInfoPanel.Find("Head/title/txtTitle").GetComponent<Text>().text = string.Format("[第{0}期]奖品：{1}{2}", Data.LootDayId, rewardItemCount, BagComponent.Instance.GetItemName(Data.RewardItemId));
            LootInfoPanel.Find("Body/ItemInfo/Name").GetComponent<Text>().text = rewardItemCount + BagComponent.Instance.GetItemName(Data.RewardItemId);
            LootInfoPanel.Find("Body/ItemInfo/Time").GetComponent<Text>().text = Data.OpenTime;

            // Joins the player's codes with single spaces. For example, "101" and "102" become
            // "101 102", and no codes leave the text empty.
            string codes = "";
            foreach (string code in Data.SelfCodes)
            {
                if (codes == "")
                {
                    codes = code;
                }
                else
                {
                    codes = $"{codes} {code}";
                }
            }
            LootInfoPanel.Find("Code").GetComponent<Text>().text = codes;

            // Here only reward id 1 takes the j tiers; every other id, not just id 2, takes the z
            // tiers by the same amount limits.
            string itemId = Data.RewardItemId.ToString();

            if (Data.RewardItemId == 1)
            {
                if (Data.RewardItemNum <= 100000)
                {
                    itemId = "j1";
                }
                else if (Data.RewardItemNum <= 1000000)
                {
                    itemId = "j2";
                }
                else if (Data.RewardItemNum <= 5000000)
                {
                    itemId = "j4";
                }
                else
                {
                    itemId = "j5";
                }
            }
            else
            {
                if (Data.RewardItemNum <= 100000)
                {
                    itemId = "z2";
                }
                else if (Data.RewardItemNum <= 1000000)
                {
                    itemId = "z3";
                }
                else if (Data.RewardItemNum <= 5000000)
                {
                    itemId = "z4";
                }
                else
                {
                    itemId = "z5";
                }
            }

            BResources.AsyncLoad<GameObject>($"Prefabs/Items/{itemId}", (sp) =>
            {
                if (sp != null)
                {
                    LootInfoPanel.transform.Find("Body/ItemInfo/itemIcon").GetComponent<Image>().sprite = sp.GetComponent<SpriteRenderer>().sprite;
                    LootInfoPanel.transform.Find("Body/ItemInfo/itemIcon").GetComponent<Image>().SetNativeSize();
                }
            });
            
            LootInfoPanel.gameObject.SetActive(true);
        }

        private void ShowHistoryData()
        {
            // Only sends the request; the panel is filled and shown later, by the history reply
            // listener set up in Init.
            SessionComponent.Instance.Session.Send(new Actor_TreasureLootHistoryData());
        }

        /// <summary>
        /// Has the same role as IsListViewInit, but for the history panel's list view, which is
        /// looked up by path on each call.
        /// </summary>
        private bool IsHistoryListViewInit;
        private void SetHistoryData()
        {
            if (IsHistoryListViewInit == false)
            {
                IsHistoryListViewInit = true;
                HistoryPanel.Find("ScrollView").GetComponent<LoopListView2>().InitListView(treasureLootHistoryData.Count, OnHistoryGetItemByIndex);
            }
            else
            {
                HistoryPanel.Find("ScrollView").GetComponent<LoopListView2>().SetListItemCount(treasureLootHistoryData.Count, true);
                HistoryPanel.Find("ScrollView").GetComponent<LoopListView2>().RefreshAllShownItem();
            }
        }

        LoopListViewItem2 OnHistoryGetItemByIndex(LoopListView2 listView, int index)
        {
            // Same guard as the round list: indexes past the stored history return null.
            if (index < 0 || index >= treasureLootHistoryData.Count)
            {
                return null;
            }
            
            TreasureLootHistoryData Data = treasureLootHistoryData[index];
            LoopListViewItem2 item = listView.NewListViewItem("ItemPrefab");
            string rewardItemCount = Data.RewardItemNum > 100000 ? (Data.RewardItemNum / 10000).ToString() + "万" : Data.RewardItemNum.ToString();
            
            item.transform.Find("Title").GetComponent<Text>().text = string.Format("[第{0}期]奖品：{1}{2}", Data.LootDayId, rewardItemCount, BagComponent.Instance.GetItemName(Data.RewardItemId));
            item.transform.Find("People").GetComponent<Text>().text = string.Format("参与人次：{0} / {1}", Data.JoinPeopleCount, Data.MaxPeopleCount);
            // A LootResult of 1 means the draw happened, and the winning number and winner name
            // are shown. Any other value puts the "not enough people, round void" text in the
            // state, number and name fields.
            item.transform.Find("State").GetComponent<Text>().text = Data.LootResult == 1 ? "夺宝状态：<color=red>开奖成功</color>" : "夺宝状态：<color=red>人数不足，已流局</color>";
            item.transform.Find("Code").GetComponent<Text>().text = Data.LootResult == 1 ? "幸运号码：<color=red>"+ Data.WinningNumber + "</color>" : "幸运号码：<color=red>人数不足，已流局</color>";
            item.transform.Find("Name").GetComponent<Text>().text = Data.LootResult == 1 ? "幸运机长：<color=red>"+ Data.WinnerName + "</color>" : "幸运机长：<color=red>人数不足，已流局</color>";
            item.transform.Find("Time").GetComponent<Text>().text = "开奖时间：" + Data.OpenRewardTime;

            string codes = "";
            foreach (string code in Data.SelfCodes)
            {
                if (codes == "")
                {
                    codes = code;
                }
                else
                {
                    codes = $"{codes} {code}";
                }
            }

            // Codes are wrapped in purple; with no codes, the text reads 未参与 (did not join)
            // instead of an empty value.
            if (codes != "")
            {
                codes = "<color=purple>" + codes + "</color>";
            }
            else
            {
                codes = "<color=purple>未参与</color>";
            }

            item.transform.Find("MyCode").GetComponent<Text>().text = "我的号码：" + codes;
            item.transform.Find("Tips").gameObject.SetActive(false);

            // The tip is reset to hidden above and shown only for rounds the player won, so a
            // reused row never keeps an old win marker.
            if (Data.IsSelfWin)
            {
                item.transform.Find("Tips").gameObject.SetActive(true);
            }

            // Uses the same icon tiering as ShowLootInfo, where any reward id other than 1 uses
            // the z prefabs.
            string itemId = Data.RewardItemId.ToString();

            if (Data.RewardItemId == 1)
            {
                if (Data.RewardItemNum <= 100000)
                {
                    itemId = "j1";
                }
                else if (Data.RewardItemNum <= 1000000)
                {
                    itemId = "j2";
                }
                else if (Data.RewardItemNum <= 5000000)
                {
                    itemId = "j4";
                }
                else
                {
                    itemId = "j5";
                }
            }
            else
            {
                if (Data.RewardItemNum <= 100000)
                {
                    itemId = "z2";
                }
                else if (Data.RewardItemNum <= 1000000)
                {
                    itemId = "z3";
                }
                else if (Data.RewardItemNum <= 5000000)
                {
                    itemId = "z4";
                }
                else
                {
                    itemId = "z5";
                }
            }
            
            BResources.AsyncLoad<GameObject>($"Prefabs/Items/{itemId}", (sp) =>
            {
                if (sp != null)
                {
                    item.transform.Find("Icon/ItemImage").GetComponent<Image>().sprite = sp.GetComponent<SpriteRenderer>().sprite;
                    item.transform.Find("Icon/ItemImage").GetComponent<Image>().SetNativeSize();
                }
            });

            return item;
        }
        
        /// <summary>
        /// Every open asks for a fresh round list and hides the three side panels, so the window
        /// always starts on the list view. The panels reopen only through their buttons or the
        /// history reply.
        /// </summary>
        public override void Open()
        {
            base.Open();

            // 获取协议数据
            SessionComponent.Instance.Session.Send(new Actor_TreasureLootData());

            LootInfoPanel.gameObject.SetActive(false);
            RulePanel.gameObject.SetActive(false);
            HistoryPanel.gameObject.SetActive(false);
        }
    }
}
