/*
 * Base MonoBehaviour for UI panels that gates function buttons behind hero level and dungeon
 * progress and wires help and instruction buttons to popups. Start adds the panel to a static
 * registry, applies the button gating, runs the subclass OnStart hook, then attaches click
 * messages to the help and instruction buttons. Each click message names a private handler on this
 * object by string and carries its own data, which the handler reads back from the clicked button.
 * OnDestroy takes the panel out of the registry, so the static RefreshAll and
 * RefreshAllLevelControlBtn reach only panels that are still alive.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class IPanelBase : MonoBehaviour 
{
	public HelpBtnInfo m_helpBtn;
	public  InstractBtnCTR[] m_InstractionBtns;
	public FunBtnCtr[] m_FunBtnCtr;

    private Dictionary<uint, GameObject> allNewSign = new Dictionary<uint, GameObject>();

#region common method
	/// <summary>
	/// Registry of live panels: filled in Start, emptied in OnDestroy, and walked by the static
	/// refresh methods.
	/// </summary>
	private static List<IPanelBase> panels = new List<IPanelBase>();
    public static Dictionary<uint, uint> allLastTellLv = new Dictionary<uint, uint>();

    protected void InitHelpBtn()
    {
        if (m_helpBtn == null)
            return;

        if ( m_helpBtn.m_btn == null )
            return;

        // A help type of None hides the button and attaches no click handler.
        if (  m_helpBtn.m_helpType == EHelpType.EHT_None)
        {
            if( m_helpBtn.m_btn != null)
            {
                m_helpBtn.m_btn.gameObject.SetActive( false );
            }

            return;
        } 

        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(m_helpBtn.m_btn.gameObject);
        msg.target = this.gameObject;
        // The handler is referenced only by this string, so it must match the method name below.
        msg.functionName = "OnClickGotoHelp";
        msg.data = m_helpBtn.m_helpType;
    }

    void OnClickGotoHelp(GameObject go)
    {
        if( (int)(m_helpBtn.m_helpType) == 0 )
            return;

        // Each click instantiates a new help panel on the UI module anchor and starts it with the
        // stored help type.
        GameObject helpGo = GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_048XiaoZhuShou_01BangZhu)) as GameObject;
        GameSceneController.Instance.ShowGO(0, (int)(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE), helpGo);

        helpGo.GetComponent<HelpPanel>().StartForHelp((uint)m_helpBtn.m_helpType);

    }

    protected void InitInstractionBtns()
    {
        if ( m_InstractionBtns == null || m_InstractionBtns.Length == 0) 
        { 
            return; 
        }

        for (int i = 0 ; i < m_InstractionBtns.Length; i ++)
        {
            InstractBtnCTR info = m_InstractionBtns[i];

            // Entries with type None are hidden; every other entry gets its own message whose data
            // holds that entry's type.
            if ( info.m_InstractionType == EInstractionType.EIT_None )
            {
                if (info.m_Btn != null)
                {
                    info.m_Btn.SetActive(false);
                }
                
            }
            else
            {
                UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(info.m_Btn);

                msg.target = this.gameObject;
                msg.functionName = "OnClickGotoInstraction";
                msg.data = info.m_InstractionType;

            }

        }
    }

    void OnClickGotoInstraction(GameObject go)
    {
        // The type is read from the clicked button's own UIButtonMessage, so one handler serves
        // every instruction button.
        EInstractionType instructionType = (EInstractionType)(int)go.GetComponent<UIButtonMessage>().data;

        GameObject instactGo = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, Consts.GamePrefabPath + Consts.GM_075Help);
        instactGo.GetComponent<InstractionPanel>().SetInitInfo(instructionType);
    }

    //将所有继承IPanelBase 的类和实例 当前的所有引用刷新一遍
	public static void RefreshAll()
	{
		for(int index = 0; index < panels.Count; index++)
		{
			// The null check skips panels that Unity has already destroyed.
			if(panels[index] != null)
				panels[index].Refresh();
		}
	}

	//调整如果等级不足时的图片变化
	public static void RefreshAllLevelControlBtn()
	{
		uint currWarriorLv =(uint) HeroData.Instance.GetHeroIntProp( data.EWarriorIntProps.WarriorIntProps_Level);
		// Destroys the fake click-catcher of every function button on every registered panel;
		// Destroy takes effect at the end of the frame, so a RefreshBtn in the same frame still
		// finds the "fakeBtn" child and skips that button.
		for(int index = 0; index < panels.Count; index++)
		{
			if(panels[index].m_FunBtnCtr != null)
			{
			    for(int i = 0; i < panels[index].m_FunBtnCtr.Length; i++)
			    {
				    if( panels[index].m_FunBtnCtr[i].mFakeBtn != null )
					    GameObject.Destroy(panels[index].m_FunBtnCtr[i].mFakeBtn);
			    }
		    }
	    }
    }

	/// <summary>
	/// auto refresh btn in  panel
	/// </summary>
   protected void RefreshBtn()
   {
       if ( m_FunBtnCtr == null || m_FunBtnCtr.Length <= 0) { return; }

       foreach ( FunBtnCtr btnCtr in m_FunBtnCtr)
       {
           // A button that already has a "fakeBtn" child was handled earlier and is skipped, so
           // repeated calls do not stack fake buttons.
           if ( btnCtr.m_Btn == null || btnCtr.m_EFunBtn == data.EFunctionLevelOpenType.EFLOT_None || btnCtr.m_Btn.transform.FindChild("fakeBtn")!= null )
           { continue;  }

           BtnLevCtrBase baseInfo = ConfigInstance.Instance().GetBtnLevCtrById(btnCtr.m_EFunBtn);

           // A function with no config entry is treated as unlocked and shown at full scale.
           if ( baseInfo == null )
           { 
               btnCtr.m_Btn.SetActive(true);
               btnCtr.m_Btn.transform.localScale = Vector3.one;
               continue;
           }

           uint currLevel = HeroData.Instance.HeroLevel;
           uint currDungeon = HeroData.Instance.CurrentDungeonId;

           //still be locked
		   if( baseInfo.m_Lev > currLevel || baseInfo.dungeonId >= currDungeon)
           {
               if( baseInfo.lowLevelShow )
               {
                   
                   // An invisible child that copies the button's BoxCollider one unit nearer in z,
                   // so it takes the click and shows why the function is locked; the button must
                   // have a BoxCollider.
                   GameObject go = new GameObject("fakeBtn");

                   btnCtr.mFakeBtn = go;
				   UIHelper.AddGO2ExistPanel(btnCtr.m_Btn.gameObject, go);

                   var oldCollider = btnCtr.m_Btn.GetComponent<BoxCollider>();

                   BoxCollider col = go.AddComponent<BoxCollider>();
                   col.center = new Vector3(oldCollider.center.x, oldCollider.center.y, oldCollider.center.z-1);
                   col.size = oldCollider.size;

                   UIButtonMessage btn = UIButtonMessage.AttachUIButtonMessageForGO( go );
                   btn.target = this.gameObject;
                   btn.functionName = "OnClickLowLevelBtn";
                   // OnClickLowLevelBtn unboxes both values as uint, so both fields must be uint.
                   btn.data = new object[]{baseInfo.m_Lev, baseInfo.dungeonId};

                   UIWidget widget = go.AddComponent<UIWidget>();
                   widget.depth = 100;

               }
               else
               {
                   // A locked button without lowLevelShow is hidden both by scale and by
                   // deactivation.
                   btnCtr.m_Btn.transform.localScale = Vector3.zero;
                   btnCtr.m_Btn.SetActive(false);
               }

           }
           else//level is enough
           {
               btnCtr.m_Btn.SetActive(true);
               btnCtr.m_Btn.transform.localScale = Vector3.one;
			   // Once unlocked, a leftover fake button is hidden so clicks reach the real button
			   // again.
			   if( btnCtr.mFakeBtn != null )
			   {
				   btnCtr.mFakeBtn.transform.localScale = Vector3.zero;
				   btnCtr.mFakeBtn.SetActive(false);
			   }
           }
       }

       
   }

    void OnClickLowLevelBtn(GameObject go)
    {
        object[] datas = (object[])go.GetComponent<UIButtonMessage>().data;
        uint lowLevel = (uint)datas[0];
        uint dungeonId = (uint)datas[1];

        // A dungeon requirement takes precedence over the level tip; if the dungeon is missing
        // from config, no tip is shown.
        if ( dungeonId > 0)
        {
            DungeonBase info = ConfigInstance.Instance().GetDungeon(dungeonId);
            if (info != null)
            {
                GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("lowDungeonTip", info.name));
            }
        }
        else
        {
            GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("lowLevelTip", lowLevel));
        }
    }


	// Use this for initialization
	void Start () 
	{
		// Registering first lets RefreshAll reach the panel even from inside its own OnStart.
		panels.Add(this);

        // Buttons are gated before the subclass hook runs, so OnStart sees their final state.
        RefreshBtn();
        OnStart();

        //init help btn
        InitHelpBtn();

        //init  instraction
        InitInstractionBtns();
	}

    void OnDestroy()
    {
        panels.Remove(this);
        OnDestroyCallBack();
    }
    
    // Update is called once per frame
	void Update () 
	{
        OnUpdate();
	}
#endregion


#region virtual method for child class
	protected virtual void OnStart()
	{
		
	}

	protected virtual void OnUpdate()
	{

	}

	protected virtual void OnDestroyCallBack()
	{

	}

    public virtual void Refresh()
    {

    }
	//*for child override *//
    public virtual void RefreshSpec()
	{

	}
#endregion
}
