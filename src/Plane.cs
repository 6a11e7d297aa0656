/*
 * Tracks one enemy plane: its game object, flight path, core and a level label shown briefly after
 * a hit. The constructor starts a coroutine that checks once a second. SetLevel must run after Go
 * is assigned, because it finds and fills the label. OnCollider2D shows the label and sets a hide
 * deadline, and the coroutine hides it once that deadline has passed. Dispose, or a missing label,
 * ends the loop.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using ETModel;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

namespace ETHotfix
{
    public class Plane
    {
        public string ObjectId;
        public GameObject Go; //飞机
        public Actor_NewPlane PlaneInfo; //飞机
        public string Path;
        public Transform Image;
        //敌机飞行路线编号
        public int Index;
        //敌机路线
        public List<PathData> LinePath;

        //战舰组件
        public PlaneCore PlaneCore;

        public int PlaneId;

        public bool IsShowLevel = false;

        public Transform LevelGo;

        private DateTime HideTime;

        private bool IsDispose;

        public Plane() {
            IsDispose = false;
            // Runs before Go is set, but the loop only touches LevelGo once IsShowLevel is true,
            // which requires a found label.
            IEnumeratorTool.StartCoroutine(OnShowLevel());
        }
        public void SetLevel()
        {
            this.LevelGo = this.Go.transform.Find("Image/Level");
            if (this.LevelGo != null)
            {
                this.LevelGo.transform.Find("Value").GetComponent<TextMeshPro>().text = "Lv" + PlaneInfo.Level;
                this.LevelGo.gameObject.SetActive(false);
            }
            else
            {
                // Without a label there is nothing to hide, so the polling loop is stopped.
                this.IsDispose = true;
            }
        }

        public void OnCollider2D()
        {
            if (this.LevelGo == null)
            {
                return;
            }
            this.LevelGo.gameObject.SetActive(true);
            this.IsShowLevel = true;
            // Because the check runs once a second, the label stays 1 to 2 seconds: a hit at 0.3s
            // after a check sets 1.3s, and the check at 2s hides it.
            this.HideTime = DateTime.Now.AddSeconds(1);
        }

        IEnumerator OnShowLevel()
        {
            while (!IsDispose)
            {
                if (this.IsShowLevel && DateTime.Now > this.HideTime)
                {
                    this.IsShowLevel = false;
                    this.LevelGo.gameObject.SetActive(false);
                }
                yield return new WaitForSeconds(1);
            }
        }

        public void Dispose()
        {
            // The loop exits at its next wake-up, up to a second later, and a visible label is
            // left shown.
            this.IsDispose = true;
        }
    }
}
