using System.Collections.Generic;
using com.braleza.proto;
using UnityEngine;

/// <summary>
/// The hero's values: which hero, its level, hp and experience.
/// </summary>
public class HeroVo
{
    public int heroId;
    public string prefab;
    public int level;
    public float totalHp;
    public float hp;
    public int exp;
    /// <summary>Experience the next level costs.</summary>
    public int costExp;
}

/// <summary>
/// The skills a player holds, by id with their level, and the values of its combined skill.
/// </summary>
public class PlayerSkillData
{
    public bool pierceWall;
    public int powerMax;
    public int skillPower;
    public readonly Dictionary<int, int> skills = new Dictionary<int, int>();

    /// <summary>A new skill starts at level 1; one already held goes up a level.</summary>
    public void addSkillById(int skillId)
    {
        int lv;
        skills.TryGetValue(skillId, out lv);
        skills[skillId] = lv + 1;
    }
}

/// <summary>
/// Drives the hero's animation: its move speed, and the attack. The animator is art, missing here,
/// so the attacks played are counted.
/// </summary>
public class MilitaryManager
{
    public float speed;
    public int attackAnimCount;

    public void DoAttackAnim()
    {
        attackAnimCount++;
    }
}

/// <summary>
/// The hero's gun: IsFire while a shot is under way.
/// </summary>
public class Shooter
{
    public bool IsFire;

    public void DoPreFire()
    {
        IsFire = true;
    }
}

/// <summary>
/// A hero or a box in the battle room.
/// </summary>
public class Player : MonoBehaviour
{
    private long playerId;
    private readonly PlayerSkillData compSkill = new PlayerSkillData();
    private readonly MilitaryManager militaryManager = new MilitaryManager();
    private readonly Shooter shooter = new Shooter();
    private GameObject halo;
    private readonly List<GameObject> followers = new List<GameObject>();

    public HeroVo heroVo = new HeroVo();
    public RoleType roleType = RoleType.Player;
    public int TeamId;
    public List<int> skillIds = new List<int>();
    public List<int> lvs = new List<int>();
    public bool IsInGrass;
    public Player CurrentTarget;

    public bool IsDead { get; private set; }

    public bool IsPlayerSelf
    {
        get { return playerId == UserData.Instance.user.uid; }
    }

    public long getPlayerId()
    {
        return playerId;
    }

    public void setPlayerId(long id)
    {
        playerId = id;
    }

    public void setDead()
    {
        IsDead = true;
    }

    public void relife()
    {
        IsDead = false;
    }

    public PlayerSkillData getCompSkill()
    {
        return compSkill;
    }

    public void setSkillDataFromMsg(CompSkill msg)
    {
        if (msg == null)
        {
            return;
        }
        compSkill.pierceWall = msg.pierceWall;
        compSkill.powerMax = msg.power;
        compSkill.skillPower = msg.skillCost;
    }

    /// <summary>Gives the hero its talent skill from the Hero table.</summary>
    public void setStartSkill(int heroId)
    {
        DataConfig.Hero hero = DataConfig.Hero.getData(heroId);
        if (hero != null && hero.skill > 0)
        {
            compSkill.addSkillById(hero.skill);
        }
    }

    /// <summary>Shows the skills held as the player's skill list and levels.</summary>
    public void updateBySkillData()
    {
        skillIds = new List<int>(compSkill.skills.Keys);
        lvs = new List<int>(compSkill.skills.Values);
    }

    public MilitaryManager getMilitaryManager(HelperFunction.OneParamFunc<MilitaryManager> func)
    {
        if (func != null)
        {
            func(militaryManager);
        }
        return militaryManager;
    }

    public Shooter theShoorter()
    {
        return shooter;
    }

    public Shooter getShoorter(HelperFunction.OneParamFunc<Shooter> func)
    {
        if (func != null)
        {
            func(shooter);
        }
        return shooter;
    }

    /// <summary>Puts the halo with this id under the player; 0 means none.</summary>
    public void createHalo(int haloId)
    {
        cleanHolo();
        if (haloId > 0)
        {
            halo = Effect("halo_" + haloId);
        }
    }

    public void cleanHolo()
    {
        if (halo != null)
        {
            Destroy(halo);
            halo = null;
        }
    }

    /// <summary>Puts the footprint trail with this id behind the player; 0 means none.</summary>
    public void setFootprint(int footprintId)
    {
        if (footprintId > 0)
        {
            followers.Add(Effect("footprint_" + footprintId));
        }
    }

    public void cleanFollower()
    {
        foreach (GameObject follower in followers)
        {
            Destroy(follower);
        }
        followers.Clear();
    }

    private GameObject Effect(string effectName)
    {
        GameObject effect = new GameObject(effectName);
        effect.transform.SetParent(transform);
        effect.transform.localPosition = Vector3.zero;
        return effect;
    }
}
