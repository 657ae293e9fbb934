using System.Collections.Generic;
using com.braleza.codegame;
using DataConfig;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Small helpers of the interface: the first-time guide flags, icon names, words, and parenting.
/// </summary>
public static class TorrirelUtilTool
{
    private const int GuidePending = 1;
    private const int GuideDone = 2;

    /// <summary>
    /// True when this user's guide is still to be shown, which is so for a new user; the guide
    /// counts as shown from then on.
    /// </summary>
    public static bool getIsGuideNum(long uid, GameConst.NewUserGuideCode code)
    {
        string key = GuideKey(uid, code);
        bool pending = PlayerPrefs.GetInt(key) != GuideDone;
        PlayerPrefs.SetInt(key, GuideDone);
        return pending;
    }

    /// <summary>Sets whether this user's guide is still to be shown.</summary>
    public static void setNewUserGuideNum(long uid, GameConst.NewUserGuideCode code, bool show)
    {
        PlayerPrefs.SetInt(GuideKey(uid, code), show ? GuidePending : GuideDone);
    }

    /// <summary>The icon name of a hero or head id (Hero table); an id with no row gives the id itself.</summary>
    public static string GetHeadIconNameID(int id)
    {
        Hero hero = Hero.getData(id);
        return hero != null ? hero.icon : id.ToString();
    }

    /// <summary>The words with this id in the language table, empty for an unknown id.</summary>
    public static string GetLanguageString(int id)
    {
        Language row = Language.getData(id);
        return row != null ? row.text : string.Empty;
    }

    /// <summary>Puts child under parent; unless worldPositionStays, at the parent's place and scale.</summary>
    public static void AttachToParent(GameObject child, GameObject parent, bool worldPositionStays)
    {
        child.transform.SetParent(parent.transform);
        if (!worldPositionStays)
        {
            child.transform.localPosition = Vector3.zero;
            child.transform.localScale = Vector3.one;
        }
    }

    public static void Destroy(GameObject go)
    {
        if (go != null)
        {
            Object.Destroy(go);
        }
    }

    private static string GuideKey(long uid, GameConst.NewUserGuideCode code)
    {
        return string.Format("NewUserGuide{0}_{1}", uid, (int)code);
    }
}

/// <summary>
/// Makes new instances of the interface's prefabs. The prefabs are art, missing here: each is a
/// blank placeholder holding the objects its script looks up.
/// </summary>
public class TorrirelResources
{
    private static TorrirelResources instance;

    public static TorrirelResources GetInstance()
    {
        if (instance == null)
        {
            instance = new TorrirelResources();
        }
        return instance;
    }

    public GameObject Load(string path)
    {
        GameObject go = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
        switch (go.name)
        {
            case "SelectHeadItemPanel":
                PlayerInfoSelectHead head = go.AddComponent<PlayerInfoSelectHead>();
                head.item_icon = Child(go, "icon").AddComponent<Image>();
                head.item_select_go = Child(go, "select");
                break;
            case "NovicPanel":
                NovicPanel novic = go.AddComponent<NovicPanel>();
                novic.newUserGuide_go = Child(go, "newUserGuide");
                novic.prompt_go = Child(go, "prompt");
                novic.animation_go = Child(go, "animation");
                novic.Melee_list_go = Pages(go, "Melee");
                novic.endLess_list_go = Pages(go, "endLess");
                novic.conglin_list_go = Pages(go, "conglin");
                novic.survival_list_go = Pages(go, "survival");
                novic.page_list_img = Pages(go, "pageImg");
                Child(go, "movePanel").AddComponent<NovicMovePanel>().main_ui = novic;
                break;
            case "PlayerInfoChangeNameAndSex":
                PlayerInfoChangeNameAndSex change = go.AddComponent<PlayerInfoChangeNameAndSex>();
                change.change_sex_female_go = Child(go, "female");
                change.change_sex_male_go = Child(go, "male");
                change.selfdom_info_text = Child(go, "nickname").AddComponent<InputField>();
                change.animation_go = Child(go, "animation");
                break;
        }
        return go;
    }

    private static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        TorrirelUtilTool.AttachToParent(child, parent, false);
        return child;
    }

    /// <summary>The three pages of a guide, each with a RectTransform.</summary>
    private static List<GameObject> Pages(GameObject parent, string name)
    {
        List<GameObject> pages = new List<GameObject>();
        for (int i = 0; i < 3; i++)
        {
            GameObject page = Child(parent, name + i);
            page.AddComponent<RectTransform>();
            pages.Add(page);
        }
        return pages;
    }
}
