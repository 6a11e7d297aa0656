/*
 * Registered through the ObjectSystem attribute, this hook forwards each PlaneComponent's awake
 * event to the component's own Awake method.
 */
using ETModel;
using UnityEngine;
using BestHTTP.SignalRCore;
using UnityEngine.EventSystems;
using System.Timers;
using UnityEngine.UIElements;
using DG.Tweening;
using ETModel.TNet;
using util.sprite_loader_lib;
using util;
using TMPro;

namespace ETHotfix
{
    [ObjectSystem]
    public class PlaneComponentSystem : AwakeSystem<PlaneComponent>
    {
        public override void Awake(PlaneComponent self)
        {
            self.Awake();
        }
    }
}
