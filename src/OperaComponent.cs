/*
 * Sends the map point under the cursor to the server when the right mouse button is pressed, with
 * the ObjectSystem classes forwarding Awake and Update to the component.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ETModel.ObjectSystem]
    public class OperaComponentAwakeSystem : AwakeSystem<OperaComponent>
    {
        public override void Awake(OperaComponent self)
        {
            self.Awake();
        }
    }

    [ETModel.ObjectSystem]
    public class OperaComponentUpdateSystem : UpdateSystem<OperaComponent>
    {
        public override void Update(OperaComponent self)
        {
            self.Update();
        }
    }
    /// <summary>
    /// 操作指令
    /// 继承Component
    /// 添加到对应实体
    /// </summary>
    public class OperaComponent : Component
    {
        /// <summary>
        /// 记录点击的地方
        /// </summary>
        public Vector3 ClickPoint;
        /// <summary>
        /// One Frame_ClickMap instance is reused and overwritten for every click.
        /// </summary>
        readonly ETModel.Frame_ClickMap frameClickMap = new ETModel.Frame_ClickMap();
        public int mapMask;
         public void Awake()
        {
            // Awake must run before Update, since the raycast filters on this layer mask.
            mapMask = LayerMask.GetMask("Map");
        }

        public void Update()
        {
            if (Input.GetMouseButtonDown(1))
            {
                RaycastHit raycastHit;
                // Only hits on the Map layer within 1000 units of the main camera count; a miss
                // sends nothing.
                if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out raycastHit, 1000, mapMask))
                {
                    ClickPoint = raycastHit.point;
                    
                    frameClickMap.X = ClickPoint.x;
                    frameClickMap.Y = ClickPoint.y;
                    frameClickMap.Z = ClickPoint.z;
                    SessionComponent.Instance.Session.Send(frameClickMap);
                }
            }
        }
    }
}
