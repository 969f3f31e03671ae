/*
 * Reads a command typed into the attached input and hides the input. It rejects empty text,
 * adjusts certain commands, then sends the text to the server as a GM request and clears the
 * input.
 */
using UnityEngine;
using sanguoprotocol;
public class UICmd : MonoBehaviour {
	
	public GameObject m_kConfirm;
	void Start () {
		UIEventListener.Get(m_kConfirm).onClick += OnConfirm;
	}
	
	void OnConfirm(GameObject kGo)
	{
		string content = gameObject.GetComponent<UIInput>().text;
		gameObject.SetActive(false);
		if(content == string.Empty)
		{
			SYSInfoSystem.Instance().AddUIMessageNotice(ConstString.Chat_EmptyInput);
			return;
		}

        // For text containing "qq", the local player ID and a space are inserted right after the
        // first space. With ID 42, "qq 5" becomes "qq 42 5"; text with no space is sent unchanged.
        if(content.Contains("qq")){

            string tmpCmd = " ";
            int indexQQ = -1;
            indexQQ = content.IndexOf(tmpCmd);
            if(indexQQ >= 0 && indexQQ < content.Length){
                string player_id = PlayerData.Instance().GetPlayerID().ToString() + " ";
                content =  content.Insert(indexQQ + 1, player_id);
            }
        }

		SendCmdToServer ( content );
		gameObject.GetComponent<UIInput> ().text = string.Empty;
	}

	public void SendCmdToServer( string strparam)
	{
		// The request carries the command as its one string parameter and a single integer 0, with
		// zero for both server and client fields.
		GMClientUpdateRequest request = new GMClientUpdateRequest();		    	
		request.strparam = new System.Collections.Generic.List<string>();	    		
		request.intparam = new System.Collections.Generic.List<int>();		    
		request.destServer = 0;
		request.srcClient = 0;

		request.signature = string.Empty;
		request.intparam.Add(0);
		request.strparam.Add( strparam );

		Game.Instance().GetNetMsgSender().Send( request, ProtocolType.GM_CS_REQ_CMD); 		    	 
	}
}
