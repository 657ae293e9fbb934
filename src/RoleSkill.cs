/*
 * Runs a special skill effect that can follow its owner and sizes its trigger and hit timing from
 * a skill config entry. It destroys itself once its lifetime runs out, or when a StopSpSkill event
 * names its owner. Awake finds the child WeaponHit and wires a knock-back callback; setOwner then
 * passes the owner to that WeaponHit.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GameEvent;

public class RoleSkill : MonoBehaviour
{
    /// <summary>
    /// Values are the numeric ids used as keys in the skill config field string.
    /// </summary>
    public enum SkillFeildName
    {
        LIFE_TIME = 9002,//存活时间
        RADIUS=9003,//半径
        DAMAGE=9004,//伤害
        DAMAGE_CD_TIME=9005,//伤害间隔时间
        BUFF=9006,//一个大于0的值表示对应表ID会表达的BUFF，-1表示没有
        RATIO=9007,//一个0~1的浮点数
        MOVE_DISTANCE=9008,//冲锋的距离
        FIRE_DISTANCE=9009,//烈焰的长度
        BEAT_BACK_DISTANCE=9010,//击退的距离
        WIDTH=9011//宽度
    }
    public GameObject TrigerObject;
    public Player Owner;
    //会在awake时在自己的层次中查找
    public WeaponHit weaponHit;
    public bool BounceOffOnHit = false;
    public float lifeTimeDt = 0f;
    public bool MoveWithOwner=true;
    /// <summary>
    /// Filled by UpdateByConfig and read by the knock-back callback.
    /// </summary>
    public Dictionary<SkillFeildName, float> skillValueMap = new Dictionary<SkillFeildName, float>();
    //由管理在update时会判读，超过持续时间则销毁
    public float lifeTime = 1.0f;
    private Vector3 up = new Vector3(0,0.5f,0);
    
    public void setOwner(Player p)
    {
        Owner = p;
        if (weaponHit != null)
        {
            weaponHit.player = p;
        }
    }

    void Awake()
    {
        weaponHit = this.GetComponentInChildren<WeaponHit>();
        if (weaponHit != null)
        {
            // Knock-back is sent only from the local player's own skill. The destination is the
            // target's position plus hitDir times the distance, e.g. (0,0,0) + (1,0,0) × 3 =
            // (3,0,0).
            weaponHit.onHitPlayer = (Player Target, Vector3 hitDir) => 
            {
                if (BounceOffOnHit && this.Owner.IsPlayerSelf &&
                     this.skillValueMap.ContainsKey(SkillFeildName.BEAT_BACK_DISTANCE))
                {
                    BattleMessagesSender.Instance.SendPosMoveTo(
                    Target.getPlayerId(),
                    Target.gameObject.transform.position,
                     Target.gameObject.transform.position + (hitDir * this.skillValueMap[SkillFeildName.BEAT_BACK_DISTANCE]),
                    0.5f);
                }

            };
            
        }
        // Paired with the unsubscribe in OnDestroy so the handler does not outlive this object.
        GameEvent.GameEventObserver.StopSpSkill += OnStopSpSkill;
    }

    void OnDestroy()
    {
        GameEvent.GameEventObserver.StopSpSkill -= OnStopSpSkill;
    }

    void OnStopSpSkill(GameEventArgs args)
    {
        // Unity's overloaded null check is true once the object is destroyed, so the handler only
        // detaches itself.
        if (this.gameObject==null)
        {
            GameEvent.GameEventObserver.StopSpSkill -= OnStopSpSkill;
            return;
        }
        args.ToMessageArgs<com.braleza.proto.SkillEnd>(
            (com.braleza.proto.SkillEnd skillend) =>
            {
                // The event is broadcast, so only the skill whose owner matches the event's player
                // is destroyed.
                if (this.Owner.getPlayerId() == skillend.playerId)
                {
                    Debug.Log("Stop skill sp ");
                    GameObject.Destroy(this.gameObject);
                }
            });
    }

    //根据技能表ID获得它相关的技能数值特征
    public void UpdateByConfig(int skillId)
    {
        try
        {
            // Clearing first keeps repeated calls from throwing on duplicate keys in Add.
            this.skillValueMap.Clear();
            DataConfig.SpecialSkill item = DataConfig.SpecialSkill.getData(skillId);
            //拆组字符串
            char[] entrySeparator = { ';' };
            // The field reads as "id_value;id_value", e.g. "9002_3;9003_1.5" gives LIFE_TIME 3 and
            // RADIUS 1.5. Entries that do not split into exactly two parts, such as an empty one
            // after a trailing ';', are skipped.
            string[] skillFieldList = item.field.Split(entrySeparator);
            char[] pairSeparator = { '_' };

            for(int i=0;i<skillFieldList.Length;++i)
            {
                string[] pair = skillFieldList[i].Split(pairSeparator);
                if (pair.Length != 2)continue;
                SkillFeildName sfn = (SkillFeildName)int.Parse(pair[0]);
                float value = float.Parse(pair[1]);
                this.skillValueMap.Add(sfn, value);
            }


            // A bad number or a repeated id throws before this loop, so the map keeps the entries
            // parsed so far and no values are applied.
            foreach (KeyValuePair<SkillFeildName, float> pair in this.skillValueMap)
            {
                //存活时间
                if (pair.Key == SkillFeildName.LIFE_TIME)
                {
                    this.lifeTime = pair.Value;
                }
                else if (pair.Key == SkillFeildName.RADIUS)
                {//半径
                    // RADIUS replaces all three axes, while FIRE_DISTANCE and WIDTH each change
                    // one axis of the current scale. Radius 2 applied before width 0.5 gives
                    // (0.5,2,2).
                    this.TrigerObject.transform.localScale = Vector3.one * pair.Value;
                }
                else if (pair.Key == SkillFeildName.DAMAGE)
                {
                }
                else if (pair.Key == SkillFeildName.DAMAGE_CD_TIME)
                {//伤害间隔时间
                    // Switches WeaponHit to repeated hits spaced by this interval.
                    weaponHit.HitByTime = true;
                    weaponHit.HitTimeTick = pair.Value;
                }
                else if (pair.Key == SkillFeildName.BUFF)
                {
                }
                else if (pair.Key == SkillFeildName.RATIO)
                {
                }
                else if (pair.Key == SkillFeildName.MOVE_DISTANCE)
                {
                }
                else if (pair.Key == SkillFeildName.FIRE_DISTANCE)
                {//烈焰的长度
                    Vector3 scale = TrigerObject.transform.localScale;
                    scale.z = pair.Value;
                    TrigerObject.transform.localScale = scale;

                }
                else if (pair.Key == SkillFeildName.BEAT_BACK_DISTANCE)
                {//击退的距离
                 
                }
                else if(pair.Key == SkillFeildName.WIDTH)
                {//宽度
                    Vector3 scale = TrigerObject.transform.localScale;
                    scale.x = pair.Value;
                    TrigerObject.transform.localScale = scale;
                }
            }

        }
        catch(Exception ex)
        {
            Debug.Log(ex.Message);
            return;
        }
    }


    public void Update()
    {

        if (MoveWithOwner&& Owner!=null)
        {
            // Copies the owner's position and rotation every frame.
            this.transform.position = Owner.gameObject.transform.position;
            this.transform.eulerAngles = Owner.gameObject.transform.eulerAngles;
        }
        // The check comes before the increment, so the object lives at least one frame even when
        // lifeTime is zero.
        if (lifeTimeDt >= lifeTime)
        {
            GameObject.Destroy(this.gameObject);
            
        }
        lifeTimeDt += Time.deltaTime;
    }
}
