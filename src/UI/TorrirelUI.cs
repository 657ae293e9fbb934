using System.Collections.Generic;
using com.braleza.proto;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A panel that TorrirelUIManager opens.
/// </summary>
public abstract class TorrirelUIBase : MonoBehaviour
{
    public abstract GameObject GetAnimationGo();

    /// <summary>Called by TorrirelUIManager when the panel opens.</summary>
    public abstract void Init(int _id);

    public abstract void RefreshData();
}

/// <summary>
/// Opens panels from their prefabs, keeps them in a stack and closes the top one; shows prompts.
/// </summary>
public class TorrirelUIManager : MonoBehaviour
{
    public static TorrirelUIManager instance;

    public Text prompt_text;

    private readonly List<TorrirelUIBase> openUIs = new List<TorrirelUIBase>();

    void Awake()
    {
        instance = this;
    }

    /// <summary>Makes the panel from its prefab WestWorld/UI/{uiName}, puts it on top and calls its Init(id).</summary>
    public TorrirelUIBase OpenUI(string uiName, int id)
    {
        GameObject go = TorrirelResources.GetInstance().Load("WestWorld/UI/" + uiName);
        TorrirelUtilTool.AttachToParent(go, gameObject, false);
        TorrirelUIBase ui = go.GetComponent<TorrirelUIBase>();
        openUIs.Add(ui);
        ui.Init(id);
        return ui;
    }

    /// <summary>Closes the top open panel.</summary>
    public void ExitUI()
    {
        if (openUIs.Count > 0)
        {
            TorrirelUIBase top = openUIs[openUIs.Count - 1];
            openUIs.RemoveAt(openUIs.Count - 1);
            if (top != null)
            {
                Destroy(top.gameObject);
            }
        }
    }

    public void addPrompt(string text)
    {
        prompt_text.text = text;
        prompt_text.gameObject.SetActive(true);
    }
}

/// <summary>
/// The main scene's interface: which game mode's guide comes next, and the analytics calls.
/// </summary>
public class MainSceneUI : MonoBehaviour
{
    public static MainSceneUI Instance;

    /// <summary>Game modes with a guide: 0 Melee, 1 endless, 2 conglin, 3 survival.</summary>
    public const int PromptCount = 4;

    private int prompt_id;

    void Awake()
    {
        Instance = this;
    }

    public int getNextPromptId()
    {
        return prompt_id;
    }

    /// <summary>Goes on to the next mode's guide and opens NovicPanel for it.</summary>
    public void nextPromptClick()
    {
        prompt_id = (prompt_id + 1) % PromptCount;
        TorrirelUIManager.instance.OpenUI("NovicPanel", prompt_id);
    }

    /// <summary>Analytics of the shop; the analytics SDK is not here, so the event is logged.</summary>
    public void setShopSdkBI(string currency, int amount, int count, string kind, string reason, string category, string item)
    {
        Debug.Log(string.Format("[BI] shop {0} {1} x{2} {3} {4} {5} {6}", currency, amount, count, kind, reason, category, item));
    }

    /// <summary>Analytics of the role choice; the analytics SDK is not here, so the event is logged.</summary>
    public void setSdkRoleChoiceBI(string step, int stepId)
    {
        Debug.Log(string.Format("[BI] role {0} {1}", step, stepId));
    }
}

/// <summary>
/// The player info panel: the head being chosen, and the head items that mark it.
/// </summary>
public class PlayerInfoPlane : MonoBehaviour
{
    public static PlayerInfoPlane Instance;

    public int change_head_id;
    public string change_head_url_str = string.Empty;
    public List<PlayerInfoHeadItem> head_item_list = new List<PlayerInfoHeadItem>();

    void Awake()
    {
        Instance = this;
    }

    /// <summary>Marks the chosen head on every head item.</summary>
    public void OnSelectHead()
    {
        foreach (PlayerInfoHeadItem item in head_item_list)
        {
            item.RefreshHeadId();
        }
    }
}

/// <summary>
/// The panel before a battle, holding the hero the player picked.
/// </summary>
public class PrepareForPanel : MonoBehaviour
{
    public static PrepareForPanel instance;

    public int hero_head_id;

    void Awake()
    {
        instance = this;
    }

    public static void ForInst(HelperFunction.OneParamFunc<PrepareForPanel> func)
    {
        if (instance != null && func != null)
        {
            func(instance);
        }
    }

    public void setHeroHeadID(int id)
    {
        hero_head_id = id;
    }
}

namespace com.braleza.codegame
{
    /// <summary>
    /// One good in the head choice list: its icon, a mark when it is the chosen one, and the
    /// click that picks it.
    /// </summary>
    public class PlayerInfoSelectHead : MonoBehaviour
    {
        public Image item_icon;
        public GameObject item_select_go;
        public HelperFunction.OneParamFunc<int> delegateSelectHeadId;

        private ShopGood good;

        public void setInit(ShopGood _good, int _from)
        {
            good = _good;
            item_icon.sprite = Resources.Load<Sprite>("WestWorld/UI/HeroIcon/" + TorrirelUtilTool.GetHeadIconNameID(good.itemId) + "_1");
            RefreshItem(_from);
        }

        /// <summary>Opened for a battle (from 1 or more), the good the prepare panel holds is marked.</summary>
        public void RefreshItem(int _from)
        {
            bool chosen = false;
            if (_from >= 1)
            {
                PrepareForPanel.ForInst(p => chosen = p.hero_head_id == good.id);
            }
            item_select_go.SetActive(chosen);
        }

        public void OnSelectClick()
        {
            if (delegateSelectHeadId != null)
            {
                delegateSelectHeadId(good.id);
            }
        }
    }
}
