/*
 * Shows the daily blind-box window. Open asks the server for blind-box data, and OnGetBlindBoxData
 * redraws the luck bar, the open count, the start button and all eight boxes from the reply.
 * Clicking an unopened box sends a reward request for its position. A successful reward reply
 * shows the gained items and requests the data again, so the window redraws itself after every
 * opening. The start button checks the stored data and hands the next paid item to the pay window.
 */
using System;
using BDFramework.DataListener;
using BDFramework.ResourceMgr;
using BDFramework.UFlux;
using BDFramework.UI;
using Game;
using UnityEngine;
using UnityEngine.UI;
using BDFramework.Mgr;
using BDFramework.ScreenView;

namespace ETHotfix
{
	[UI((int)WinEnum.Win_BlindBox, "Windows/UFlux/BlindBox/Window_BlindBox")]
	public class Window_BlindBox : AWindow
	{
		[TransformPath("CloseBtn")] private Button CloseBtn;
		[TransformPath("Bar")] private Image LuckyImage;
		[TransformPath("TodayOpenCount")] private Text TodayOpenCountText;
		[TransformPath("StartBtn")] private Button StartBtn;
		[TransformPath("List")] private Transform BlindBoxList;
		[TransformPath("Box1")] private Button Box1Btn;
		[TransformPath("Box2")] private Button Box2Btn;

		/// <summary>
		/// Latest data from the server; it is null until the first reply, which the start button
		/// checks for.
		/// </summary>
		private Actor_GetBlindBoxData ActorBlindBoxData;

		public Window_BlindBox(string path) : base(path)
		{
		}

		public override void Init()
		{
			base.Init();
			//关闭窗口
			CloseBtn.onClick.AddListener(() =>
			{
				this.Close();
				
                // Queued first-time popups continue only when the lobby view is current; otherwise
                // closing just hides this window.
                if(!ManagerBase<ScreenViewManager, ScreenViewAttribute>.Inst.MainLayer.CheckCurrentView(ScreenViewEnum.Lobby))
                {
                    return;
                }
				if (NoviceComponent.Instance.FirstPopupQueue.Count > 0)
				{
					var popType = NoviceComponent.Instance.FirstPopupQueue.Dequeue();

					ManagerBase<UIManager, UIAttribute>.Inst.ShowWindow(popType);
				}
			});

			//获取盲盒数据
            DataListenerTools.AddListener<Actor_GetBlindBoxData>(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.BlindBoxData, OnGetBlindBoxData);

            DataListenerTools.AddListener<Actor_GetBlindBoxReward>(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.BlindBoxReward, (p) =>
            {
                // Error 0 means success: each reward kind above zero is shown, with 1 and 2 passed
                // as the ids for gold and red diamond, then fresh data is requested to redraw the
                // boxes. Any other code shows the server's message instead.
                if(p.Error == 0)
                {
					if (p.Gold > 0)
					{
						ItemGetComponent.Instance.ShowItemGet(1, p.Gold, false);
					}
					if (p.RedDiamond > 0)
					{
						ItemGetComponent.Instance.ShowItemGet(2, p.RedDiamond, false);
					}
					if (p.ItemId > 0)
					{
						ItemGetComponent.Instance.ShowItemGet(p.ItemId, p.ItemNum, false);
					}

					SessionComponent.Instance.Session.Send(new Actor_GetBlindBoxData());
					return;
                }

                FlyingComponent.Instance.ShowTips(p.Message);

            });

			Box1Btn.onClick.AddListener(() =>
            {
				FlyingComponent.Instance.ShowTips("幸运值达到4时通过邮件发放海量奖励");
			});
			
			Box2Btn.onClick.AddListener(() =>
             {
				 FlyingComponent.Instance.ShowTips("幸运值达到6时通过邮件发放豪华大奖");
             });

			StartBtn.onClick.AddListener(() =>
            {
				//判断是否需要付款
                if(ActorBlindBoxData == null)
                {
                    FlyingComponent.Instance.ShowTips("数据异常");
					return;
                }

                // When TotalCount equals the number of charge ids, the daily-limit tip is shown
                // and nothing is bought.
                if (ActorBlindBoxData.TotalCount == ActorBlindBoxData.ChargeIds.Count)
                {
                    FlyingComponent.Instance.ShowTips("今日购买已达上限，请明日再来");
					return;
                }

                // The charge id is picked by how many boxes are already opened; an id of 0 gets
                // the tip asking for a box to be chosen first.
                int goodId = ActorBlindBoxData.ChargeIds[ActorBlindBoxData.HasUseCount];
                if (goodId == 0)
                {
                    FlyingComponent.Instance.ShowTips("请先从上方盲盒中选择一个");
					return;
                }

				var charge = ChargeComponent.Instance.GetChargeByGoodId(goodId);
                if(charge == null)
                {
                    FlyingComponent.Instance.ShowTips("商品订单不存在");
					return;
                }

                // The pay window is opened on the top layer before the charge is sent to it as a
                // ShowPayInfo message.
                ManagerBase<UIManager, UIAttribute>.Inst.ShowWindow(WinEnum.Win_Pay, true, UILayer.Top);
                var msg = new UIMessageData(WinMsg.ShowPayInfo, charge);
                ManagerBase<UIManager, UIAttribute>.Inst.SendMessage(WinEnum.Win_Pay, msg);
            });
		}

		private void OnGetBlindBoxData(Actor_GetBlindBoxData obj)
		{
			this.ActorBlindBoxData = obj;


            // Shows the remaining openings, e.g. 3 total and 1 used gives 2.
            if (obj.TotalCount - obj.HasUseCount > 0)
            {
				FlyingComponent.Instance.ShowTips($"当前可开启{obj.TotalCount - obj.HasUseCount}次盲盒");
            }

			//今日盲盒信息
			TodayOpenCountText.text = $"今日盲盒开启次数：<color=yellow>{obj.HasUseCount}/{obj.TotalCount}(每日开启6次)</color>";

			//当前幸运值

			switch (obj.HasUseCount)
            {
                // Luck bar fill by openings used; 0, or any count above 6, falls to an empty bar.
                case 1:
					LuckyImage.fillAmount = 0.02f;
					break;
                case 2:
					LuckyImage.fillAmount = 0.22f;
					break;
                case 3:
					LuckyImage.fillAmount = 0.41f;
					break;
                case 4:
					LuckyImage.fillAmount = 0.61f;
					break;
				case 5:
					LuckyImage.fillAmount = 0.80f;
					break;
				case 6:
					LuckyImage.fillAmount = 1f;
					break;
				default:
					LuckyImage.fillAmount = 0f;
					break;
            }

			//下一个开启按钮由谁控制
            if (obj.TotalCount == obj.ChargeIds.Count)
            {
				this.StartBtn.transform.Find("Text").GetComponent<Text>().text = "今日已达上限";
            }
			else if(obj.TotalCount == 1 && obj.HasUseCount == 0)
            {
				// Only the state with one opening granted and none used is labelled free.
				this.StartBtn.transform.Find("Text").GetComponent<Text>().text = "首次开启免费";
            }
            else
            {
				//显示购买的价格
				int goodId = obj.ChargeIds[obj.TotalCount];
                // The price label is looked up by TotalCount, and a missing charge leaves the
                // previous label text.
                var charge = ChargeComponent.Instance.GetChargeByGoodId(goodId);

                if (charge != null)
                {
					this.StartBtn.transform.Find("Text").GetComponent<Text>().text = $"{charge.price}元购买";
				}

            }


			//每个盲盒开启的情况
            for (var i = 1; i <= 8; i++)
            {
				// All eight slots are first reset to unopened and rewired, so slots from an
				// earlier reply do not keep a stale state.
				this.BlindBoxList.transform.Find($"{i}/UnOpen").gameObject.SetActive(true);
				this.BlindBoxList.transform.Find($"{i}/HasOpen").gameObject.SetActive(false);
				// A per-iteration copy, since a for loop variable is shared across iterations and
				// every click would otherwise send its final value.
				var tmpPos = i;
				// Removing first keeps repeated replies from stacking several reward requests on
				// one click.
				this.BlindBoxList.transform.Find($"{i}/UnOpen/Button").GetComponent<Button>().onClick.RemoveAllListeners();
				this.BlindBoxList.transform.Find($"{i}/UnOpen/Button").GetComponent<Button>().onClick.AddListener(() =>
                {
                    SessionComponent.Instance.Session.Send(new Actor_GetBlindBoxReward() { Pos = tmpPos });
                    

                });
			}

			foreach (var blindBoxData in obj.BlindBoxDatas)
            {
				this.BlindBoxList.transform.Find($"{blindBoxData.Pos}/UnOpen/Button").GetComponent<Button>().onClick.RemoveAllListeners();
				this.BlindBoxList.transform.Find($"{blindBoxData.Pos}/UnOpen").gameObject.SetActive(false);
				this.BlindBoxList.transform.Find($"{blindBoxData.Pos}/HasOpen").gameObject.SetActive(true);

				string icon = "j2";
				string count;
                // Amounts above 10000 are shown in units of ten thousand, e.g. 50000 becomes 5万;
                // exactly 10000 is shown as is.
                if (blindBoxData.Gold > 10000)
                {
					count = $"{blindBoxData.Gold / 10000}万";
                }
                else
                {
					count = $"{blindBoxData.Gold}";
                }
				string name = $"金币{count}";

                if (blindBoxData.RedDiamond > 0)
                {
					icon = "z3";
                    if (blindBoxData.RedDiamond > 10000)
                    {
						count = $"{blindBoxData.RedDiamond / 10000}万";
                    }
                    else
                    {
						count = $"{blindBoxData.RedDiamond}";
                    }
					name = $"红钻{count}";
				}

                // Precedence is item over red diamond over gold, for both the icon and the label.
                if (blindBoxData.ItemId > 0)
                {
					icon = $"{blindBoxData.ItemId}";

					string itemName = BagComponent.Instance.GetItemName(blindBoxData.ItemId);
					count = $"{blindBoxData.ItemNum}";
					
					name = $"{itemName}{count}张";
				}

				// The async load callback below uses this copied position to find its slot.
				var pos = blindBoxData.Pos;
				#region 加载图片
				BDFramework.ResourceMgr.BResources.AsyncLoad<GameObject>("Prefabs/Items/" + icon, (sp) =>
							{
								// A failed load leaves the slot's current sprite.
								if(sp != null)
								{
									this.BlindBoxList.transform.Find($"{pos}/HasOpen/Image/ItemImage").GetComponent<Image>().sprite = sp.GetComponent<SpriteRenderer>().sprite;
									this.BlindBoxList.transform.Find($"{pos}/HasOpen/Image/ItemImage").GetComponent<Image>().SetNativeSize();
								}
								
							});
				#endregion
				this.BlindBoxList.transform.Find($"{pos}/HasOpen/Image/Text").GetComponent<Text>().text = $"{name}";

            }
		}

		public override void Open()
		{
			base.Open();
			// Each opening of the window requests fresh data; the reply handler does the drawing.
			SessionComponent.Instance.Session.Send(new Actor_GetBlindBoxData());
		}
	}
}
