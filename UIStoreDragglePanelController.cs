/*
 * Adds cloned store items under a grid object for UIStore's lists, and links each clone to the
 * UIDraggablePanel found on the grid's parent so it scrolls with that panel.
 */
using UnityEngine;

public class UIStoreDragglePanelController : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
	
	}

    public GameObject AddItemToClip(GameObject cloneItem)
    {
        // Returns null when no UIGrid is assigned, and UIStore skips such entries.
        if (m_kUIGrid == null)
        {
            return null;
        }
        GameObject added = NGUITools.AddChild(m_kGrid, cloneItem);

        Vector3 offset = cloneItem.transform.localPosition;
        offset.x = offset.x + m_kUIGrid.cellWidth + 10;
        offset.y = 0;
        cloneItem.transform.localPosition = offset;

        added.GetComponent<UIDragPanelContents>().draggablePanel = m_kGrid.transform.parent.gameObject.GetComponent<UIDraggablePanel>();

        return added;
    }


    public UIGrid m_kUIGrid;
    public GameObject m_kGrid;
}
