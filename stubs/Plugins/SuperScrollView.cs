// Stand-in for the SuperScrollView plug-in's list view: it shows every row of its count at once,
// each made through the callback, and makes them anew on each refresh.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SuperScrollView
{
    public class LoopListViewItem2 : Component
    {
    }

    public class LoopListView2 : Component
    {
        private readonly List<LoopListViewItem2> shown = new List<LoopListViewItem2>();
        private Func<LoopListView2, int, LoopListViewItem2> onGetItemByIndex;
        private int count;

        public void InitListView(int itemTotalCount, Func<LoopListView2, int, LoopListViewItem2> onGetItemByIndex)
        {
            this.onGetItemByIndex = onGetItemByIndex;
            this.SetListItemCount(itemTotalCount);
        }

        public void SetListItemCount(int itemCount, bool resetPos = true)
        {
            this.count = itemCount;
            this.RefreshAllShownItem();
        }

        public void RefreshAllShownItem()
        {
            foreach (LoopListViewItem2 item in this.shown)
            {
                UnityEngine.Object.Destroy(item.gameObject);
            }
            this.shown.Clear();
            for (int i = 0; i < this.count; i++)
            {
                LoopListViewItem2 item = this.onGetItemByIndex(this, i);
                if (item != null)
                {
                    this.shown.Add(item);
                }
            }
        }

        /// <summary>A new row made from the item prefab of that name (a hidden child of the list).</summary>
        public LoopListViewItem2 NewListViewItem(string itemPrefabName)
        {
            GameObject prefab = this.transform.Find(itemPrefabName).gameObject;
            prefab.SetActive(false);
            GameObject row = UnityEngine.Object.Instantiate(prefab);
            row.transform.SetParent(this.transform, false);
            row.SetActive(true);
            return row.GetComponent<LoopListViewItem2>() ?? row.AddComponent<LoopListViewItem2>();
        }
    }
}
