// Stand-in for Mopsicus InfiniteScroll (the project's EndlessScroll): rows are copies of Prefab
// under the scroll's content (Viewport/Content), filled through OnFill(index, row). No
// virtualisation: every row exists, so the list never needs pulling (OnPull is kept for the code).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Mopsicus.InfiniteScroll
{
    public delegate int HeightItem(int index);

    public enum Direction
    {
        Top = 0,
        Bottom = 1,
        Left = 2,
        Right = 3,
    }

    public class EndlessScroll : MonoBehaviour
    {
        public HeightItem OnHeight;
        public HeightItem OnWidth;
        public Action<int, GameObject> OnFill;
        public Action<Direction> OnPull;
        public GameObject Prefab;
        public int ItemSpacing;

        [NonSerialized] readonly List<GameObject> m_Rows = new List<GameObject>();
        [NonSerialized] GameObject m_RowsFrom;

        Transform Content => transform.Find("Viewport/Content") ?? transform;

        // Makes `count` rows and fills each one.
        public void InitData(int count)
        {
            Resize(count);
            for (int i = 0; i < m_Rows.Count; i++)
            {
                OnFill?.Invoke(i, m_Rows[i]);
            }
        }

        // The data now has `count` rows, `newCount` of them new at the `direction` end: rows are
        // added and all are filled again.
        public void ApplyDataTo(int count, int newCount, Direction direction)
        {
            InitData(count);
        }

        void Resize(int count)
        {
            var content = Content;
            if (Prefab == null && content.childCount > 0)
            {
                Prefab = content.GetChild(0).gameObject;
            }
            if (Prefab == null)
            {
                Debug.LogError("EndlessScroll " + name + " has no Prefab");
                return;
            }
            if (m_RowsFrom != Prefab)
            {
                foreach (var row in m_Rows)
                {
                    Destroy(row);
                }
                m_Rows.Clear();
                m_RowsFrom = Prefab;
            }
            m_Rows.RemoveAll(r => r == null);
            while (m_Rows.Count < count)
            {
                m_Rows.Add(Instantiate(Prefab, content));
            }
            while (m_Rows.Count > count)
            {
                var last = m_Rows[m_Rows.Count - 1];
                m_Rows.RemoveAt(m_Rows.Count - 1);
                last.SetActive(false);
                Destroy(last);
            }
            // The template itself is not a row.
            if (Prefab.transform.parent == content)
            {
                Prefab.SetActive(false);
            }
            foreach (var row in m_Rows)
            {
                row.SetActive(true);
            }
        }
    }
}
