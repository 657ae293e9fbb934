using System.Collections.Generic;
using com.braleza.proto;
using GameEvent;
using HelperFunction;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

/// <summary>
/// A MonoBehaviour with a short way to reach its object's components.
/// </summary>
public class MonoBehaviourWithHelper : MonoBehaviour
{
    public T Get<T>()
    {
        return GetComponent<T>();
    }
}

/// <summary>
/// Makes the battle's objects. Their prefabs are art, missing here: each is a blank placeholder
/// carrying the components the game looks up.
/// </summary>
public class ResourceContainner
{
    public static readonly ResourceContainner Instance = new ResourceContainner();

    public void CreateHero(int heroId, RoleType roleType, Vector3 pos, OneParamObjFunc func)
    {
        GameObject hero = Placeholder("hero_" + heroId, pos);
        hero.AddComponent<Player>();
        hero.AddComponent<NavMeshAgent>();
        // The body's sphere reaches above the AI's ray, cast half a unit up.
        hero.AddComponent<Collider>().radius = 1;
        func(hero);
    }

    public void CreateBox(Vector3 pos, OneParamObjFunc func)
    {
        GameObject box = Placeholder("box", pos);
        box.AddComponent<Player>();
        box.AddComponent<Collider>();
        func(box);
    }

    public GameObject CreateItem(ItemType itemType)
    {
        GameObject item = Placeholder("item_" + itemType, Vector3.zero);
        GameObject image = new GameObject("BufImage");
        image.transform.SetParent(item.transform);
        ItemCube cube = item.AddComponent<ItemCube>();
        cube.BufImage = image.AddComponent<Image>();
        return item;
    }

    public GameObject CreateGas(int gasIndex)
    {
        return Placeholder("gas_" + gasIndex, Vector3.zero);
    }

    private static GameObject Placeholder(string name, Vector3 pos)
    {
        GameObject go = new GameObject(name);
        go.transform.position = pos;
        return go;
    }
}

/// <summary>
/// An item lying on the map. Once bDoDestroy is set, it removes itself.
/// </summary>
public class ItemCube : MonoBehaviour
{
    public Item item;
    public Image BufImage;
    public bool bDoDestroy;

    void Update()
    {
        if (bDoDestroy)
        {
            DestoryHelper.Destory(gameObject, 0, true);
        }
    }
}

/// <summary>
/// The head bars over the heroes: one is made for each hero created.
/// </summary>
public class HeroUIController : MonoBehaviour
{
    public static HeroUIController instance;

    private readonly Dictionary<Player, GameObject> headBars = new Dictionary<Player, GameObject>();

    public static void ForInst(OneParamFunc<HeroUIController> func)
    {
        if (instance != null && func != null)
        {
            func(instance);
        }
    }

    void Awake()
    {
        instance = this;
        GameEventObserver.PlayerCreated += OnPlayerCreated;
    }

    void OnDestroy()
    {
        GameEventObserver.PlayerCreated -= OnPlayerCreated;
    }

    void OnPlayerCreated(GameEventArgs args)
    {
        Player player = ((PlayerArgs)args).ThePlayer;
        GameObject bar = new GameObject("HeadBar");
        bar.transform.SetParent(player.transform);
        bar.transform.localPosition = new Vector3(0, 2, 0);
        bar.AddComponent<Text>().text = player.gameObject.name;
        RemoveHeroHeadBar(player);
        headBars[player] = bar;
    }

    public void RemoveHeroHeadBar(Player player)
    {
        GameObject bar;
        if (headBars.TryGetValue(player, out bar))
        {
            headBars.Remove(player);
            Destroy(bar);
        }
    }
}

/// <summary>
/// The hitting part of a weapon or skill: another player entering its trigger is hit, and with
/// HitByTime hit again every HitTimeTick seconds while it stays inside.
/// </summary>
public class WeaponHit : MonoBehaviour
{
    public Player player;
    public TwoParamFunc<Player, Vector3> onHitPlayer;
    public bool HitByTime;
    public float HitTimeTick;

    private readonly Dictionary<Player, float> inside = new Dictionary<Player, float>();

    void OnTriggerEnter(Collider other)
    {
        Player target = other.GetComponent<Player>();
        if (target == null || target == player)
        {
            return;
        }
        inside[target] = 0;
        Hit(target);
    }

    void OnTriggerExit(Collider other)
    {
        Player target = other.GetComponent<Player>();
        if (target != null)
        {
            inside.Remove(target);
        }
    }

    void Update()
    {
        if (!HitByTime || HitTimeTick <= 0)
        {
            return;
        }
        foreach (Player target in new List<Player>(inside.Keys))
        {
            if (target == null)
            {
                inside.Remove(target);
                continue;
            }
            inside[target] += Time.deltaTime;
            if (inside[target] >= HitTimeTick)
            {
                inside[target] = 0;
                Hit(target);
            }
        }
    }

    void Hit(Player target)
    {
        if (onHitPlayer != null)
        {
            Vector3 dir = target.transform.position - transform.position;
            dir.y = 0;
            onHitPlayer(target, dir.normalized);
        }
    }
}
