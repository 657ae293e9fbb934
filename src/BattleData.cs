/*
 * Holds the current battle's state in a lazily created singleton: room settings, counters and
 * timers. It also runs two pipelines that turn server data into scene objects. RoomPlayer and Item
 * messages are queued with AddPlayer and AddCacheItem. CheckCreatePlayer and CheckCreateItem then
 * build the objects and register them in playerCreated by uid and in itemCreated by a
 * position-and-id string. Lookups, the nearest-enemy search and removal all go through these
 * dictionaries, and Clear destroys everything registered. In offline mode, heroes other than the
 * user's get an AIController, and the user's player joins the AI target list.
 */
using com.braleza.proto;
using DataConfig;
using GameData;
using GameEvent;
using HelperFunction;
using System.Collections.Generic;
using UnityEngine;

public class BattleData {
    
    static BattleData _instance = null;
    
    public class PlayerRank {

        public PlayerRank() {

        }


        public string Name { get; set; }
        public int Score { get; set; }
    }


    bool isOfflineMode = false;
    public bool IsOfflineMode {
        get {
            return isOfflineMode;
        }
        set {
            isOfflineMode = value;
        }
    }
    /// <summary>
    /// Inverse view of isOfflineMode; setting either property sets the other.
    /// </summary>
    public bool IsOnLineMode {
        get {
            return !isOfflineMode;
        }
        set {
            isOfflineMode = !value;
        }
    }
    public long RoomId {
        get;
        set;
    }

    public int MapId {
        get;
        set;
    }
    public int PlayerLimit {
        get;
        set;
    }

    public int killCount {
        get;
        set;
    }

    public long RoomTimeStamp {
        get;
        set;
    }
    public RoomType RoomLevelType {
        get;
        set;
    }

    public int SurvivalLifePlayerNumber {
        get;
        set;
    }
    public int SurvivalLifePlayerMaxNumber {
        get;
        set;
    }
    public int gasIndex {
        get;
        set;
    }
    public int WaveCount {
        get;
        set;
    }

    public string playPerferData {
        get;
        set;
    }
    public int playConglingold {
        get;
        set;
    }
    public RankList RankListMsgCache {
        get;
        set;
    }

    public bool CancleBattle = false;

    public float RoomTime;
    public float RoomCountDownTime;
    public float RoomCountSuvivalDownTime;
    public bool RoomUpdate;

    private List<Item> itemCacheList = new List<Item>();
    private List<RoomPlayer> playerCacheList = new List<RoomPlayer>();

    public RoomInfo TempRoomInfo = null;

    /// <summary>
    /// itemCreated keys are built as posX + "," + posZ + "id" + id, so item 12 at (3, 7) gives
    /// "3,7id12". hasItem, CheckCreateItem and RemoveItem all build this same format to find one
    /// entry.
    /// </summary>
    Dictionary<long, Player> playerCreated = new Dictionary<long, Player>();
    Dictionary<string, GameObject> itemCreated = new Dictionary<string, GameObject>();
    private BattleData() {

        RoomLevelType = RoomType.Melee;
    } 

    /// <summary>
    /// Created on first access and never replaced; the private constructor sets the room type to
    /// Melee.
    /// </summary>
    public static BattleData Instance
    {
        get
        {
            if (_instance == null)
            { Debug.Log(" new  BattleData !!");
                _instance = new BattleData();
            }
            return _instance;
        }
    }

    public bool hasItem(int id, int X, int Y) {
        string posId = X + "," + Y + "id" + id;
        return  itemCreated.ContainsKey(posId);
    }

    public void AddCacheItem(Item item) {
        itemCacheList.Add(item);
    }

    /// <summary>
    /// Only records the index. CheckCreateGas later creates the gas and resets the index to 0, so
    /// an index of 0 or less creates nothing.
    /// </summary>
    public void AddGas(int gasIndex_) {
        this.gasIndex = gasIndex_;
    }
    public void AddPlayer(RoomPlayer roomPlayer) {
        playerCacheList.Add(roomPlayer);
    }

    public bool IsFightAngin = false;

	public bool IsReconntion = false;

    public void CheckCreateGas() {
        if (gasIndex > 0) {
            ResourceContainner.Instance.CreateGas(gasIndex);
            gasIndex = 0;
        }
    }
    /// <summary>
    /// Builds each queued player whose uid isn't registered yet, at (posX, 0.1, posZ). Buff and
    /// skill boxes get only an id and a role, while heroes go through InitAddHero. Registration
    /// happens inside the creation callbacks, so a uid counts as created only once its callback has
    /// run. The queue is emptied afterwards, including entries skipped as already created.
    /// </summary>
    public void CheckCreatePlayer() {
        int playerCacheNum = playerCacheList.Count;
        if (playerCacheNum > 0) {
            for (int i = 0; i < playerCacheNum; i++) {
                RoomPlayer roomPlayer = playerCacheList[i];
                if (!playerCreated.ContainsKey(roomPlayer.uid)) {
                    Vector3 pos = Vector3.zero;
                    pos.x = roomPlayer.posX;
                    pos.z = roomPlayer.posZ;
                    pos.y = 0.1f;
                    // 创建对象
                    if (roomPlayer.roleType == RoleType.BuffBox || roomPlayer.roleType == RoleType.SKillBox) {
                        ResourceContainner.Instance.CreateBox(pos, obj => {
                            Player p = obj.GetComponent<Player>();
                            p.setPlayerId(roomPlayer.uid);
                            p.roleType = roomPlayer.roleType;
                            playerCreated.Add(roomPlayer.uid, p);
                        });
                    } else {
                        ResourceContainner.Instance.CreateHero(roomPlayer.heroId, roomPlayer.roleType, pos, obj => {
                            obj.tag = "OtherPlayer";
                            InitAddHero(obj.transform, roomPlayer);
                        });
                    }
                }
            }
            playerCacheList.Clear();
        }
    }

    /// <summary>
    /// Unregisters the id first, so PlayerDestroy listeners and later lookups no longer find it. It
    /// then clears followers and halo, detaches the object from its parent and destroys it after
    /// delay seconds.
    /// </summary>
    public void RemoveHero(long id, float delay = 0) {
        Player player;
        if (playerCreated.TryGetValue(id, out player)) {
            playerCreated.Remove(id);
            
            // send event
            GameEvent.GameEventObserver.Dispatch(GameEvent.GameEventObserver.PlayerDestroy, new GameEvent.PlayerArgs() { ThePlayer = player });

            // clean follower
            player.cleanFollower();

            player.cleanHolo();

            player.gameObject.transform.SetParent(null);
            DestoryHelper.Destory(player.gameObject,delay, false);
        }
    }

    /// <summary>
    /// Completes a freshly spawned hero. It registers the hero, copies level, hp and exp from the
    /// message, names the object after the nickname and sets halo, footprint and team. Skills come
    /// from local random rolls offline and from the message online. PlayerCreated is dispatched
    /// last, so listeners receive a fully set up player.
    /// </summary>
    void InitAddHero(Transform trans, RoomPlayer roomPlayer) {
      
        if (trans == null) {
            Debug.LogError(" add hero failed! ");
            return;
        }
        Player player = trans.GetComponent<Player>();

        playerCreated.Add(roomPlayer.uid, player);

        player.roleType = roomPlayer.roleType;

        player.setPlayerId(roomPlayer.uid);

        player.heroVo.heroId = roomPlayer.heroId;
        player.heroVo.prefab = roomPlayer.heroId.ToString();
        player.heroVo.level = roomPlayer.lv;
        player.heroVo.totalHp = roomPlayer.hp;
        player.heroVo.hp = roomPlayer.leftHp;
        player.heroVo.exp = roomPlayer.exp;
        player.gameObject.name = roomPlayer.nickname;
        player.createHalo(roomPlayer.halo);

        player.setFootprint(roomPlayer.footprint);

        player.TeamId = roomPlayer.camp;

        if (roomPlayer.skillIds != null) {
            player.skillIds = roomPlayer.skillIds;
        }
        if (roomPlayer.lvs != null) {
            player.lvs = roomPlayer.lvs;
        }

        if (IsOfflineMode) {
            Level level = Level.getData(roomPlayer.lv);
            if (level != null) {
                player.heroVo.costExp = level.exp;
            }
            player.setStartSkill(player.heroVo.heroId);//初始化天赋技能
            // The callback runs only if the user's own player is registered, which includes this
            // hero when it is that player, since it was added above. For each level above 1 of the
            // user's player (level 3 gives two), it adds one random skill, rolled for the user's
            // hero id, to this hero. It then sets power values from the hero table.
            getPlayer(UserData.Instance.user.uid, userPlayer => {

                if (userPlayer.heroVo.level > 1) {
                    for (int i = 1; i < userPlayer.heroVo.level; i++) {
                        List<int> skillList = OfflineHelpers.RandomSkill(userPlayer.heroVo.heroId);
                        int rSkill = OfflineHelpers.RandomSkill(userPlayer.heroVo.heroId)[0];
                        player.getCompSkill().addSkillById(rSkill);
                    }

                    // 处理开局灵魂火焰值
                    Hero hero = Hero.getData(player.heroVo.heroId);
                    if (hero != null) {
                        player.getCompSkill().powerMax = hero.power;
                        player.getCompSkill().skillPower = hero.skillcost;
                    }
                }
            });

            player.updateBySkillData();
        } else {
            player.setSkillDataFromMsg(roomPlayer.compSkill);
        }

        // A hero whose message carries no hp left is created already dead.
        if (player.heroVo.hp <= 0) {
            player.setDead();
        } else {
            player.relife();
        }

        if (player.IsPlayerSelf) {
            Debug.Log("this is player self ! " + player.gameObject.name);
            player.gameObject.tag = "Player";
            // Offline, the user's player has no AIController to list it, so it joins
            // AIController.PlayerList here to become a target. Other heroes get an AIController,
            // which lists its own player in Start.
            if (IsOfflineMode) {

                // do level up
                OfflineHelpers.handleOfflineLevelUp(player, 1);

                AIController.PlayerList.Add(player);


            }
        } else {
            player.gameObject.tag = "OtherPlayer";
            if (IsOfflineMode) {
                player.gameObject.AddComponent<AIController>();
            }
        }

        if (player.IsPlayerSelf) {
            player.gameObject.AddComponent<AudioListener>();
            UserData.Instance.team_camp_type = player.TeamId;
        }

        PlayerArgs playerArgs = new PlayerArgs();
        playerArgs.ThePlayer = player;
        // send event
        GameEvent.GameEventObserver.Dispatch(GameEvent.GameEventObserver.PlayerCreated, playerArgs);
    }


    /// <summary>
    /// Builds each queued item under parent at (posX, 0.2, posZ). An object already registered
    /// under the same key is destroyed and replaced, so a repeated message refreshes the item
    /// rather than duplicating it. Buffer items load sprite buff_&lt;id&gt;, and skill items load
    /// the Skill table's icon at 0.4 scale. An unknown skill id only logs. The queue is emptied
    /// afterwards.
    /// </summary>
    public void CheckCreateItem(GameObject parent) { 
        int itemCacheNum = itemCacheList.Count;
        if (itemCacheNum > 0) {
            for (int i = 0; i < itemCacheNum; i++) {
                Item item = itemCacheList[i];
                string posId = item.posX + "," + item.posZ + "id" + item.id;
                if (itemCreated.ContainsKey(posId)) {
                    GameObject.Destroy(itemCreated[posId]);
                    itemCreated.Remove(posId);
                }
            
                GameObject obj = ResourceContainner.Instance.CreateItem(item.itemType);
                if (obj != null) {
                    obj.transform.SetParent(parent.transform);
                     itemCreated.Add(posId, obj);
                    ItemCube iCube = obj.GetComponent<ItemCube>();
                    if (iCube != null) {
                        iCube.item = item;
                        if (item.itemType == ItemType.Buffer) {
                            iCube.BufImage.sprite = Resources.Load<Sprite>("WestWorld/UI/HeroIcon/buff_" + item.id);
                        } else if (item.itemType == ItemType.Skill) {
                            Skill sSkill = Skill.getData(item.id);
                            if (sSkill != null) {
                                string icon = "WestWorld/UI/SkillIcon/" + sSkill.icon;
                                iCube.BufImage.transform.localScale = new Vector3(0.4f, 0.4f, 1f);
                                iCube.BufImage.sprite = Resources.Load<Sprite>(icon);
                            } else {
                                Debug.Log("error skill :" + item.id);
                            }
                        }
                    }
                    obj.transform.position = new Vector3(item.posX, 0.2f, item.posZ);
                }
            }
            itemCacheList.Clear();

        } 
    }

    public bool RemoveItem(int id, int X, int Z) {
        string posId = X + "," + Z + "id" + id;
        GameObject obj;
        if (itemCreated.TryGetValue(posId, out obj)) {
            if (obj != null) {
                ItemCube cube = obj.GetComponent<ItemCube>();
                if (cube != null) {
                    // ItemCube objects handle their own removal and report true. Objects without
                    // one are destroyed directly and forgotten, and the method reports false.
                    cube.bDoDestroy = true;
                    return true;
                } else {
                    DestoryHelper.Destory(obj, 0, true);
                    itemCreated.Remove(posId);
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Calls func and returns true only when the id maps to a non-null player; otherwise func is
    /// not called.
    /// </summary>
    public bool getPlayer(long Id, PlayerGetFunc func) {
        Player p;
        if (playerCreated.TryGetValue(Id, out p)) {
            if (p != null) {
                func(p);
                return true;
            }
        }
        return false;
    }

    public Dictionary<long, Player>.Enumerator getPlayerEnumerator() {
        return playerCreated.GetEnumerator();
    }

    public Player getPlayer(long Id) {
        Player p;
        if (playerCreated.TryGetValue(Id, out p)) {
            return p;
        }
        return null;
    }

    public delegate void PlayerCreateFuncCall(Player p);
    public delegate void PlayerGetFunc(Player p);

    public void cleanItem() {
        itemCacheList.Clear();
        foreach (KeyValuePair<string, GameObject> item in itemCreated) {
            if (item.Value != null) {
                DestoryHelper.Destory(item.Value, 0, true);
            }
        }
        itemCreated.Clear();
    }

    public void cleanPlayer() {
        foreach (KeyValuePair<long, Player> p in playerCreated) {
            if (p.Value != null) {
                p.Value.cleanFollower();
                p.Value.cleanHolo();
                DestoryHelper.Destory(p.Value.gameObject, 0, true);
            }
        }
        playerCacheList.Clear();
        playerCreated.Clear();
    }

    /// <summary>
    /// Resets the kill count and destroys all items and players, emptying both queues and both
    /// registries. Room settings and timers are left as they are.
    /// </summary>
    public void Clear() {
        killCount = 0;
        cleanItem();
        cleanPlayer();
    }

   /// <summary>
   /// Finds the closest other player that is alive, not in grass and not a box, and counts as an
   /// enemy of at. Enemies are players on a different team, or on team 0 alongside at, so team 0 is
   /// everyone against everyone. Only distances strictly below minDis qualify, and ties keep the
   /// earlier entry. Returns true and calls func only when a player was found and func isn't null.
   /// </summary>
   public  bool getNearEnemy(float minDis, Player at, PlayerGetFunc func) {
        Player p = null;
        float curMinDis = minDis;
        foreach (KeyValuePair<long, Player> item in playerCreated) {
            if (item.Value == null || item.Value.IsDead) {
                continue;
            }
            if (item.Value.IsInGrass) {
                continue;
            }
            if (item.Value.roleType == RoleType.SKillBox || item.Value.roleType == RoleType.BuffBox) {
                continue;
            }
            if (at.getPlayerId() == item.Value.getPlayerId()) {
                continue;
            }
            
            if ((at.TeamId == item.Value.TeamId && at.TeamId == 0) || at.TeamId != item.Value.TeamId) {              
                float dis = Vector3.Distance(item.Value.gameObject.transform.position, at.gameObject.transform.position);
                if (dis < curMinDis) {
                    curMinDis = dis;
                    p = item.Value;
                }
            }
        }
        if (func != null && p != null) {
            func(p);
            return true;
        }
        return false;
    }
}
