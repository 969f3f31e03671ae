/*
 * Turns an NGUI panel into a recycled scroll list. Start waits for a template item, then sets up
 * clipping, a draggable panel and a drag collider over the whole area, and clones just enough
 * items to fill the view plus invalidLines spare lines at each end. SetData hands over the list to
 * show and the next Update lays the items out again. Each frame the scroll offset becomes a line
 * count, so lines leaving one end are moved to the other and given new data. m_lLineItems and
 * m_lLineIndex stay parallel, with m_lLineIndex always a run of consecutive data line numbers,
 * while clicks and queued SetSelected calls keep selectedIndex, a list of data indices, and report
 * changes to m_kController as OnDragItemSelect.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UT_UIDragPanel : MonoBehaviour
{
    //控制器
    public GameObject m_kController;
    //对齐方向
    public enum Align
    {
        Up,
        Down,
        Left,
        Right,
    }
    /// <summary>
    /// Decides both the scroll axis (Up and Down scroll vertically, Left and Right horizontally)
    /// and which end the first line sits at.
    /// </summary>
    public Align m_kAlign;
    /// <summary>
    /// Set in Start from m_kAlign: Up and Right give 1, Down and Left give -1; it mirrors the
    /// layout offsets and the direction Move shifts lines in.
    /// </summary>
    private int m_nAlignFlag; //对齐标记--上下左右= -1 1 -1 1
    //格子间隔
    public float gap;
    // 总共拥有的子项数量
    private int childCount;
    // 当前panel
    private UIPanel m_kPanel;
    // 当前panel下拉列表
    private UIDraggablePanel m_kDraggablePanel;
    // 包含无效行
    public int invalidLines = 3;
    // 滑动区域边界
    public Vector4 clipRange = Vector4.zero;
    //边界裁剪类型
    private UIDrawCall.Clipping clipping = UIDrawCall.Clipping.SoftClip;
    //边界柔和度
    private Vector2 softness = new Vector2(4.0f, 4.0f);
    //滑动效果
    private UIDraggablePanel.DragEffect dragEffect = UIDraggablePanel.DragEffect.MomentumAndSpring;
    //是否可以用衡量拖出边界
    private bool restrictWithinPanel = true;
    //可显示范围小于尺寸大小时，禁止拖拽
    private bool disableDragIfFits = true;
    //列对应宽度
    public float cellWidth = 100.0f;
    //行对应高度
    public float cellHeight = 100.0f;
    //一行有多少对应的个数
    public int maxPerLine = 1;
	//最大行数
	private int maxLine;
    //选择
    public enum SelectType
    {
        None = 0,
        Single = 1,
        Multi = 2,
    }
    /// <summary>
    /// None makes clicks do nothing; Single keeps at most one index in selectedIndex; Multi toggles
    /// indices up to maxSelect, with 0 meaning no limit.
    /// </summary>
    public SelectType selectType;
    //单选时，再次点击是否可以取消，如果设置为true，则行为为toggle
    public bool singleCanCancel;
    //最大可选个数, 0为不限
    public int maxSelect;
    //选择框子项
    private List<int> selectedIndex = new List<int>();
    //克隆的item
    public UIDragBaseItem m_kCloneItem;
    // 是否是横向滚动, 纵向滚动为false
    private bool m_bHorizontal = true;
    // 从起始位置开始，记录每行的行数值
    private List<int> m_lLineIndex = new List<int>();  
    // 克隆出来的子项,记录每行
    private List<List<UIDragBaseItem>> m_lLineItems = new List<List<UIDragBaseItem>>();
    // 显示的数据
    private List<System.Object> m_lData = new List<System.Object>();
    //子项对齐的偏移量
    private Vector3 m_kAlignPos = Vector3.zero;
    //是否已经设置数据
    private bool m_bDirty = false;
    //是否选择
    private bool m_bSelect = false;
    //选择的下标
    private int m_nSelectIndex = -1;
    //要选择的对用数据下标
    private Dictionary<int, bool> m_kSelectSet = new Dictionary<int, bool>();
    //当前拖动的位置，百分比
    private float m_fScrollPosition = 0;

	// Use this for initialization
	IEnumerator Start () 
    {
        // Setup cannot begin until the template item is assigned, so the coroutine polls once per
        // frame; Update does nothing until the line lists below exist.
        while (m_kCloneItem == null)
        {
            yield return null;
        }
        //根据方向设置偏移
        Vector4 tmpClipRange = clipRange;
        // Only the cross-axis size of the clip range is zeroed: vertical alignments clear the
        // width (z), horizontal ones clear the height (w).
        switch (m_kAlign)
        {
            case Align.Up:
                m_nAlignFlag = 1;
                tmpClipRange.z = 0;
                break;
            case Align.Down:
                m_nAlignFlag = -1;
                tmpClipRange.z = 0;
                break;
            case Align.Left:
                m_nAlignFlag = -1;
                tmpClipRange.w = 0;
                break;
            case Align.Right:
                m_nAlignFlag = 1;
                tmpClipRange.w = 0;
                break;
        }

        //添加裁剪区域
        m_kPanel = this.gameObject.GetComponent<UIPanel>();
        // Existing UIPanel and UIDraggablePanel components are reused and only configured; they
        // are added only when missing.
        if (m_kPanel == null)
        {
            m_kPanel = this.gameObject.AddComponent<UIPanel>();
        }
        m_kPanel.clipping = clipping;
        m_kPanel.clipRange = tmpClipRange;
        m_kPanel.clipSoftness = softness;

        //拖动方向
        Vector3 scale = (m_kAlign == Align.Up || m_kAlign == Align.Down) ? Vector3.up : Vector3.right;

        //添加下拉列表
        m_kDraggablePanel = this.gameObject.GetComponent<UIDraggablePanel>();
        if (m_kDraggablePanel == null)
        {
            m_kDraggablePanel = this.gameObject.AddComponent<UIDraggablePanel>();
        }
        m_kDraggablePanel.dragEffect = dragEffect;
        m_kDraggablePanel.scale = scale;
        m_kDraggablePanel.restrictWithinPanel = restrictWithinPanel;
        m_kDraggablePanel.disableDragIfFits = disableDragIfFits;
        // Left and Right drag along x, so m_bHorizontal is true for them and false for Up and
        // Down.
        m_bHorizontal = Mathf.Approximately(scale.y, 0);

        //创建专用轮廓
        GameObject outline = NGUITools.AddChild(this.transform.parent.gameObject);
        outline.name = "Outine-" + this.transform.name;
        BoxCollider box = outline.AddComponent<BoxCollider>();
        box.transform.localPosition = this.transform.localPosition;
        box.size = new Vector2(clipRange.z, clipRange.w);

        UIDragPanelContents dragContents = outline.AddComponent<UIDragPanelContents>();
        dragContents.draggablePanel = m_kDraggablePanel;

        //克隆子项
        int x = 0;
        int y = 0;
        // These guards keep the later divisions by maxPerLine and by cell size from dividing by
        // zero.
        if (maxPerLine == 0)
        {
            maxPerLine = 1;
        }
        cellWidth = !Mathf.Approximately(cellWidth, 0) ? cellWidth : 1.0f;
        cellHeight = !Mathf.Approximately(cellHeight, 0) ? cellHeight : 1.0f;

        // m_kAlignPos is the first item's spot: half a view minus half a cell from the center
        // along the scroll axis, plus gap, and centered across it; e.g. clipRange.z 500, cellWidth
        // 100, gap 0, maxPerLine 2, cellHeight 100 gives (200, -50), flipped to (-200, 50) for
        // Left.
        if (m_bHorizontal)
        {
            float aligny = ((float)(maxPerLine - 1)) / 2.0f * cellHeight;
            m_kAlignPos = new Vector3((clipRange.z - cellWidth) / 2.0f, -aligny, 0) + new Vector3(gap, 0, 0);
            // Visible lines plus invalidLines spare lines at each end: 500 / 100 = 5 plus 3 * 2
            // gives 11 lines, times maxPerLine 2 gives 22 clones.
            childCount = Mathf.FloorToInt(clipRange.z / cellWidth) + invalidLines * 2;
        }
        else
        {
            float alignx = ((float)(maxPerLine - 1)) / 2.0f * cellWidth;
            m_kAlignPos = new Vector3(-alignx, ((clipRange.w - cellHeight) / 2.0f), 0) + new Vector3(0, gap, 0);
            childCount = Mathf.FloorToInt(clipRange.w / cellHeight) + invalidLines * 2;
        }
        m_kAlignPos *= m_nAlignFlag;
        childCount *= maxPerLine;
        
        // The template is hidden so it never appears as a list entry; only its clones are used.
        m_kCloneItem.gameObject.SetActive(false);
        List<UIDragBaseItem> tmpItems = new List<UIDragBaseItem>();
        
        for (int i = 0; i < childCount; ++i)
        {
            Transform t = NGUITools.AddChild(this.gameObject, m_kCloneItem.gameObject).transform;

            // x counts lines along the scroll axis and y the slot within a line (swapped for
            // vertical lists); the negated slot together with m_nAlignFlag sets which way a line
            // fills.
            if (m_bHorizontal)
            {
                if (maxPerLine > 1)
                {
                    x = i / maxPerLine;
                    y = -(i % maxPerLine);
                }
                else
                {
                    x = i;
                    y = 0;
                }
            }
            else
            {
                if (maxPerLine > 1)
                {
                    y = i / maxPerLine;
                    x = -(i % maxPerLine);
                }
                else
                {
                    y = i;
                    x = 0;
                }
            }
                      
            // Worked for Left with align (-200, 50), cells of 100 and 2 per line: item 0 lands at
            // (-200, 50), item 1 at (-200, -50), and item 2 starts the next line at (-100, 50).
            t.localPosition = m_kAlignPos - new Vector3(cellWidth * x, cellHeight * y, 0) * m_nAlignFlag;

            UIDragBaseItem dragItem = t.GetComponent<UIDragBaseItem>();
            // An item with its own collider would catch the drag, so it also gets a
            // UIDragPanelContents forwarding to the panel.
            if (dragItem.gameObject.GetComponent<Collider>() != null)
            {
                UIDragPanelContents dragcontent = dragItem.gameObject.AddComponent<UIDragPanelContents>();
                dragcontent.draggablePanel = m_kDraggablePanel;
            }

            // Every clone reports clicks to OnSelect, which later finds it again by comparing
            // objects.
            UIEventListener.Get(dragItem.gameObject).onClick += OnSelect;

            tmpItems.Add(dragItem);
        }

        // Groups the clones into lines of maxPerLine; m_lLineIndex starts as 0, 1, 2 and so on, so
        // visual line i first shows data line i.
        for (int i = 0; i < tmpItems.Count; ++i )
        {
            if (m_lLineItems.Count < (i / maxPerLine + 1))
            {
                m_lLineItems.Add(new List<UIDragBaseItem>());
                m_lLineIndex.Add(i / maxPerLine);
            }
            
            m_lLineItems[i / maxPerLine].Add(tmpItems[i]);
        }
	}

    /// <summary>
    /// Finds the clicked clone by scanning the lines, turns its place into a data index through
    /// m_lLineIndex, decides Select, Cancel or nothing, applies that to the item and selectedIndex,
    /// then notifies the controller.
    /// </summary>
    private void OnSelect(GameObject go)
    {
        if (selectType == SelectType.None)
        {
            return;
        }
        for (int i = 0; i < m_lLineItems.Count; ++i)
        {
            List<UIDragBaseItem> line = m_lLineItems[i];
            for (int j = 0; j < line.Count; ++j)
            {
                UIDragBaseItem item = line[j];
                if (item.gameObject == go)
                {
                    // 最终真正的选择
                    SelectAction selectActionResult = SelectAction.None;
                    //选择的idx
                    int curSelectIdx = m_lLineIndex[i] * maxPerLine + j;

                    #region 选择逻辑
                    switch (selectType)
                    {
                        #region 多选
                        case SelectType.Multi:
                            if (selectedIndex.Contains(curSelectIdx))
                            {
                                selectActionResult = SelectAction.Cancel;
                            }
                            else
                            {
                                // At the maxSelect limit a new click leaves the result None, so
                                // nothing changes, yet the controller is still notified with None.
                                if (maxSelect == 0 || selectedIndex.Count < maxSelect)
                                {
                                    selectActionResult = SelectAction.Select;
                                }
                            }
                            break;
                        #endregion
                        #region 单选
                        case SelectType.Single:
                            if (selectedIndex.Count > 0)
                            {
                                if (!selectedIndex.Contains(curSelectIdx))
                                {
                                    //选择在当前界面 取消选择
                                    int selLine = selectedIndex[0] / maxPerLine - m_lLineIndex[0];
                                    int idx = selectedIndex[0] % maxPerLine;
                                    // The old selection is unselected on screen only if its line
                                    // is shown, located relative to the first shown line
                                    // m_lLineIndex[0]; when it is off screen it is just dropped
                                    // from selectedIndex.
                                    if (selLine >= 0 && selLine < m_lLineItems.Count)
                                    {
                                        UIDragBaseItem it = m_lLineItems[selLine][idx];
                                        it.Select(false);
                                    }
                                    //清空所有选择
                                    selectedIndex.Clear();
                                    selectActionResult = SelectAction.Select;
                                }
                                else
                                {
                                    // Clicking the selected item again cancels it only when
                                    // singleCanCancel is set; otherwise the result stays None.
                                    if (singleCanCancel)
                                    {
                                        selectActionResult = SelectAction.Cancel;
                                    }
                                }
                            }
                            else
                            {
                                selectActionResult = SelectAction.Select;
                            }
                            break;
                        #endregion
                    }
                    #endregion

                    #region 根据选择结果进行操作
                    //选择
                    if (selectActionResult == SelectAction.Select)
                    {
                        item.Select(true);
                        selectedIndex.Add(curSelectIdx);
                    }
                    //取消
                    else if (selectActionResult == SelectAction.Cancel)
                    {
                        item.Select(false);
                        selectedIndex.Remove(curSelectIdx);
                    }
                    #endregion

                    #region 发送选择事件
                    // The controller hears OnDragItemSelect twice, through Unity's SendMessage and
                    // through ScriptMgr, each time with the item's data and the action; without a
                    // controller nothing is sent.
                    if (m_kController != null)
                    {
                        object[] pm = new object[2] { item.Data, selectActionResult };
                        m_kController.SendMessage("OnDragItemSelect", pm, SendMessageOptions.DontRequireReceiver);
                        Singleton<ScriptMgr>.Instance().CallScript(m_kController, "OnDragItemSelect", new object[2] { item.Data, selectActionResult });
                    }
                    #endregion

                    break;
                }
            }
        }
    }

	// Update is called once per frame
	void Update () 
    {
        // Nothing exists to lay out until Start has built the lines, so pending data waits until
        // then.
        if (m_lLineIndex.Count == 0)
        {
            return;
        }
        // Data from SetData is laid out here, once, before this frame's scroll check.
        if (m_bDirty)
        {
            m_bDirty = false;
            RefreshData();
        }

        //检测滚动方向
        int offset = CheckMove();
        int abs = Mathf.Abs(offset);
        // Each step recycles one line: a positive offset moves the front line to the back, a
        // negative one moves the back line to the front.
        for (int i = 0; i < abs; ++i )
        {
            Move(offset > 0);
        }

        // Queued SetSelected requests run after recycling, so they see the lines as now shown.
        UpdateSelect();
	}

    private int CheckMove()
    {
        int head = 0;
        if (m_bHorizontal)
        {
            head = GetIndex(this.transform.localPosition.x, cellWidth);
        }
        else
        {
            head = GetIndex(this.transform.localPosition.y, cellHeight);
        }

        if (CheckBoundary(head))
        {
            return 0;
        }

        return head - m_lLineIndex[invalidLines];
    }

    /// <summary>
    /// Returns the scrolled distance in whole cells, rounded half up, and as a side effect updates
    /// m_fScrollPosition.
    /// </summary>
    private int GetIndex(float pos, float scale)
    {
        float soft = 0.0f;
        float bounds = 0.0f;
        float realPos = Mathf.Abs(pos); 

        if (m_bHorizontal)
        {
            // bounds is the scrollable length, content minus view: 20 lines of 100 in a 500 view
            // give 1500.
            bounds = maxLine * scale - clipRange.z;
            soft = softness.x;
        }
        else
        {
            bounds = maxLine * scale - clipRange.w;
            soft = softness.y;
        }

        // Example: |pos| 754 gives 0.5027, at or past the middle, so softness 4 adds 4 / 1500 to
        // give 0.5053; below the middle it would be subtracted, pulling each end toward 0 or 1.
        m_fScrollPosition = realPos / bounds;
        if (Mathf.Abs(m_fScrollPosition) < 0.5f)
        {
            m_fScrollPosition -= soft / bounds;
        }
        else
        {
            m_fScrollPosition += soft / bounds;
        }

        // When the panel sits on the start side of its rest spot (pos above soft for Left and
        // Down, below soft for Right and Up) the position is 0; otherwise it is clamped to 0 to 1.
        if (((m_kAlign == Align.Left || m_kAlign == Align.Down) && pos > soft) ||
            ((m_kAlign == Align.Right || m_kAlign == Align.Up) && pos < soft))
        {
            m_fScrollPosition = 0;
        }
        else if (m_fScrollPosition < 0.0f)
        {
            m_fScrollPosition = 0.0f;
        }
        else if (m_fScrollPosition > 1.0f)
        {
            m_fScrollPosition = 1.0f;
        }


        // Whole cells plus rounding: 754 / 100 gives 7, and the remainder 54 is over half a cell,
        // so 8.
        int count = (int)Mathf.Abs(realPos / scale);
        realPos = realPos - count * scale;
        count += (realPos > scale * 0.5f) ? 1 : 0;

        return count;
    }

    /// <summary>
    /// Returns true, blocking the shift, only when head lies within the shown lines and shifting
    /// would push the window out of the data; e.g. maxLine 20, 11 shown lines and invalidLines 3
    /// allow heads 3 to 12. A head outside the shown lines returns false, leaving the range check
    /// to Move.
    /// </summary>
    private bool CheckBoundary(int head)
    {
        if (m_lLineIndex[0] > head || m_lLineIndex[m_lLineIndex.Count - 1] < head)
        {
            return false;
        }
        //超过拖动范围
        return (head - invalidLines < 0) || (head - invalidLines > (maxLine - m_lLineIndex.Count));
    }

    private void Move(bool front)
    {
        if (m_lLineItems.Count <= 1)
        {
            return;
        }

        int destIdx = front ? 0 : m_lLineItems.Count - 1;
        int headIdx = front ? m_lLineItems.Count - 1 : 0;
        int realIdx = m_lLineIndex[destIdx] + (front ? 1 : -1) * m_lLineIndex.Count;

        // A realIdx equal to maxLine passes this check; its items find no data below and are
        // hidden.
        if (realIdx < 0 || realIdx > maxLine)
        {
            Debug.LogError("Invalid line:" + realIdx);
            return;
        }

        // m_lLineIndex rotates the same way m_lLineItems does at the end, keeping the two parallel
        // and consecutive.
        m_lLineIndex.RemoveAt(destIdx);
        m_lLineIndex.Insert(headIdx, realIdx);

        List<UIDragBaseItem> dest = m_lLineItems[destIdx];

        // The line jumps a whole window length, lineCount cells (11 * 100 = 1100), in the
        // direction the layout grows for this alignment.
        if (m_bHorizontal)
        {
            foreach (UIDragBaseItem it in dest)
            {
                it.transform.localPosition += new Vector3(m_lLineItems.Count * cellWidth, 0, 0) * -m_nAlignFlag * (front ? 1 : -1);
            }
        }
        else
        {
            foreach (UIDragBaseItem it in dest)
            {
                it.transform.localPosition += new Vector3(0, m_lLineItems.Count * cellHeight, 0) * -m_nAlignFlag * (front ? 1 : -1);
            }
        }
        
        for (int i = 0; i < dest.Count; ++i )
        {
            // Items past the data end are hidden; the rest take their data and the selection state
            // recorded in selectedIndex, because a reused item may still show another index's
            // state.
            if (realIdx * maxPerLine + i < m_lData.Count)
            {
                dest[i].Data = m_lData[realIdx * maxPerLine + i];
                dest[i].gameObject.SetActive(true);

                //设置索引是否被选择
                if (selectedIndex.Contains(realIdx * maxPerLine + i))
                {
                    dest[i].Select(true);
                }
                else
                {
                    dest[i].Select(false);
                }
            }
            else
            {
                dest[i].gameObject.SetActive(false);
            }
        }

        //更换容器
        m_lLineItems.RemoveAt(destIdx);
        m_lLineItems.Insert(headIdx, dest);
    }

    /// <summary>
    /// Keeps a reference to the caller's list, not a copy, so later edits to it are read whenever
    /// items are refilled; null empties the current list in place. The selection is dropped without
    /// telling the controller, and the layout is rebuilt on the next Update.
    /// </summary>
    public void SetData(List<System.Object> data)
    {
        if (data == null)
        {
            m_lData.Clear();
        }
        else
        {
            m_lData = data;
        }
        m_bDirty = true;
        if (selectedIndex != null)
        {
            selectedIndex.Clear();
        }
    }

    public List<System.Object> GetData()
    {
        return m_lData;
    }

    /// <summary>
    /// Returns selected data in the order it was chosen, skipping indices that no longer fall
    /// inside the data.
    /// </summary>
    public List<System.Object> GetSelected()
    {
        List<System.Object> result = new List<object>();
        foreach (int i in selectedIndex)
        {
            if (i >= 0 && i < m_lData.Count)
            {
                result.Add(m_lData[i]);
            }
        }
        return result;
    }

    /// <summary>
    /// Only queues the request; UpdateSelect applies it on the next Update, and a later call for
    /// the same index replaces the earlier one.
    /// </summary>
    public void SetSelected(int index, bool select)
    {
        if (m_kSelectSet.ContainsKey(index))
        {
            m_kSelectSet[index] = select;
        }
        else
        {
            m_kSelectSet.Add(index, select);
        }
    }

    /// <summary>
    /// Unlike SetData, this sends Cancel to the controller for each selected index and unselects
    /// those on screen.
    /// </summary>
    public void ClearSelected()
    {
        foreach (int i in selectedIndex)
        {
            int line = i / maxPerLine - m_lLineIndex[0];
            int idx = i % maxPerLine;
            if (line >= 0 && line < m_lLineItems.Count)
            {
                UIDragBaseItem it = m_lLineItems[line][idx];
                it.Select(false);
            }

            if (m_kController != null)
            {
                object[] pm = new object[2] { m_lData[i], SelectAction.Cancel };
                m_kController.SendMessage("OnDragItemSelect", pm, SendMessageOptions.DontRequireReceiver);
                Singleton<ScriptMgr>.Instance().CallScript(m_kController, "OnDragItemSelect", new object[2] { m_lData[i], SelectAction.Cancel });
            }
        }
        selectedIndex.Clear();
    }

    /// <summary>
    /// Shifts every clone so the first lands on m_kAlignPos, moving only along the scroll axis,
    /// restarts m_lLineIndex at 0, and refills the items from the start of the data.
    /// </summary>
    private void RefreshData()
    {
        //计算偏移量
        Vector3 offset = m_kAlignPos - m_lLineItems[0][0].transform.localPosition;
        Vector3 localpos = m_kDraggablePanel.transform.localPosition;
        Vector4 clipRange = m_kPanel.clipRange;
        if (m_bHorizontal)
        {
            offset.y = 0;
        }
        else
        {
            offset.x = 0;
        }        
        //重置位置
        m_kDraggablePanel.transform.localPosition = localpos;
        m_kPanel.clipRange = clipRange;
        
        m_lLineIndex.Clear();
        for (int i = 0; i < m_lLineItems.Count; ++i)
        {
            int count = m_lLineItems[i].Count;
            m_lLineIndex.Add(i);

            for (int j = 0; j < count; ++j)
            {
                m_lLineItems[i][j].transform.localPosition += offset;
                // Items beyond the data keep their old data here; the loop at the end hides them.
                if (i * maxPerLine + j >= m_lData.Count)
                {
                    continue;
                }
                m_lLineItems[i][j].Data = m_lData[i * maxPerLine + j];
                m_lLineItems[i][j].Select(false);
                m_lLineItems[i][j].gameObject.SetActive(true);
            }
        }
		
		// maxLine is the data's line count rounded up, e.g. 7 entries at 2 per line give 3 + 1 =
		// 4.
		maxLine = m_lData.Count / maxPerLine + ( m_lData.Count % maxPerLine == 0 ? 0 : 1);

        // Counts items in line order and hides each one past the data length.
        int itemCount = 0;
        foreach (List<UIDragBaseItem> lst in m_lLineItems)
        {
            foreach (UIDragBaseItem it in lst)
            {
				itemCount++;
				if (itemCount > m_lData.Count)
				{
                	it.gameObject.SetActive(false);
				}
            }
        }
    }

    private void UpdateSelect()
    {
        if (m_kSelectSet.Count == 0)
        {
            return;
        }
        foreach (KeyValuePair<int, bool> data in m_kSelectSet)
        {
            int setIndex = data.Key;
            bool select = data.Value;
            if (setIndex == -1 || selectedIndex.Contains(setIndex) == select)
            {
                continue;
            }
            if (select == true)
            {
                selectedIndex.Add(setIndex);
            }
            else
            {
                selectedIndex.Remove(setIndex);
            }

            if (setIndex >= m_lLineIndex[0] * maxPerLine &&
                setIndex <= (m_lLineIndex[0] + m_lLineIndex.Count) * maxPerLine - 1)
            {
                int lineIndex = setIndex / maxPerLine - m_lLineIndex[0];
                int index = setIndex % maxPerLine;
                m_lLineItems[lineIndex][index].Select(select);

                if (m_kController != null)
                {
                    object[] pm = new object[2] { m_lData[setIndex], select ? SelectAction.Select : SelectAction.Cancel };
                    m_kController.SendMessage("OnDragItemSelect", pm, SendMessageOptions.DontRequireReceiver);
                    Singleton<ScriptMgr>.Instance().CallScript(m_kController, "OnDragItemSelect", new object[2] { m_lData[setIndex], select ? SelectAction.Select : SelectAction.Cancel });
                }
            }
        }
        // The queue is emptied whether or not each entry took effect.
        m_kSelectSet.Clear();
    }

    /// <summary>
    /// The 0 to 1 fraction last computed in GetIndex, refreshed every Update once the lines exist.
    /// </summary>
    public float GetPosition()
    {
        return m_fScrollPosition;
    }
}
