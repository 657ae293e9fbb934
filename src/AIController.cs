/*
 * Drives computer-controlled fighters in offline battles. Each instance registers its Player in
 * the shared static PlayerList. Every frame it picks the nearest visible living rival within 5
 * units and chases it on the NavMesh. When a raycast reaches that rival without a wall in the way,
 * or the fighter's skill pierces walls, it faces the rival and plays the attack animation; with no
 * rival it wanders to random nearby points. Timers randomised in Start make it strafe to random
 * spots while engaged. On death it removes its player from the list, the head-bar UI and
 * BattleData, and destroys the object two seconds later.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.AI;
using GameEvent;
using DataConfig;
using HelperFunction;
using GameData;

public class AIController : MonoBehaviourWithHelper
{
    public const float preAttackDuration = 0.5f;
    public const float StateDuration = 1f;
    public const float StopDist = 1.5f;
    public bool StayAttack = false;
    
    Vector3 rayHigh = new Vector3(0, 0.5f, 0);

    /// <summary>
    /// Shared by every controller, and BattleData also adds the user's own player here in offline
    /// mode. findTaget only considers players listed here, and each controller removes its own
    /// player on death.
    /// </summary>
    public static List<Player> PlayerList = new List<Player>();
    
    public enum AIState
    {
        Idle,
        Move,
        Attack,
        MoveWithAttack
    }
    NavMeshAgent navMeshAgent;
    public AIState State;
    float StateDurationDt = 0;
    Player player;
    bool bAttackMove = false;
    float preAttackDt = 0;

    public Vector3 CurrRandomPos;
    public float aimTimeDt = 0;
    public float AimTime = 0.5f;
    public float attackTimeDt = 0;
    public float AttackTime = 0.5f;

    public float moveAttackTimeDt = 0;
    public float MoveAttackTime = 3;

    public float goToTargetTimeDt = 0;
    public float GoToTargetTime = 3;

    public bool bMovingAttack = true;
    public float movingAttackThinkDt = 0;
    public float movingAttackThinkTime = 0;
    public float movingAttackThinkTimeMax = 1500;

    bool bDestroy = false;

    bool goToTarget = false;

    /// <summary>
    /// The int overloads of Random.Range exclude the maximum, so MoveAttackTime is 1 or 2 s,
    /// AttackTime is 2.00 to 4.99 s, and bMovingAttack is true for 51..99 out of 0..99. The float
    /// overload gives movingAttackThinkTime 0 to 1.5 s.
    /// </summary>
    void Start()
    {
        player = Get<Player>();

        PlayerList.Add(player);

        navMeshAgent = GetComponent<NavMeshAgent>();
        navMeshAgent.enabled = true;
        navMeshAgent.stoppingDistance = StopDist;
        navMeshAgent.angularSpeed = 10;
        navMeshAgent.obstacleAvoidanceType = ObstacleAvoidanceType.LowQualityObstacleAvoidance;

        MoveAttackTime = Random.Range(1, 3);
        bMovingAttack = Random.Range(0, 100) > 50;
        movingAttackThinkTime = Random.Range(0, movingAttackThinkTimeMax) * 0.001f;
        AttackTime = Random.Range(200, 500) * 0.01f;
    }

    void Update() {
        // 是否死亡
        if (player.IsDead) {
            // bDestroy keeps this cleanup to a single run while the object goes on updating during
            // the two-second destroy delay.
            if (!bDestroy) {
                navMeshAgent.Stop();
                navMeshAgent.obstacleAvoidanceType = ObstacleAvoidanceType.NoObstacleAvoidance;
                // remove
                PlayerList.Remove(player);
                // remove head
                HeroUIController.ForInst(h => h.RemoveHeroHeadBar(player));
                // remove hero
                BattleData.Instance.RemoveHero(player.getPlayerId());
                // remove gameobject 2sec destroyed
                Destroy(this.gameObject, 2);

                bDestroy = true;
            }
            return;
        }
        // 是否攻击
        if (State == AIState.Attack) {
            // attack
            attackTimeDt += Time.deltaTime;
            // State stays Attack for AttackTime seconds, and DoAttack ignores calls meanwhile,
            // which spaces attacks out.
            if (attackTimeDt >= AttackTime) {
                attackTimeDt = 0;
                State = AIState.Idle;
            }
        }
        // 找目标
        Player target = findTaget();
        // Here the fighter still has a target but nobody is visible in range, for example because
        // the target moved into grass or beyond 5 units. Both branches of the random pick give
        // true, so goToTarget always ends up true in this case. A dead target is not kept.
        if (player.CurrentTarget != null && !player.CurrentTarget.IsDead && target == null) {
            if (goToTarget) { // do goto

                goToTargetTimeDt += Time.deltaTime;
                if (goToTargetTimeDt >= GoToTargetTime) {
                    goToTargetTimeDt = 0;
                    goToTarget = Random.Range(0, 100) > 50 ? true : true;
                }

            } else {
                goToTarget = Random.Range(0, 100) > 50 ? true : true;
            }
        } else {
            goToTarget = false;
        }
        // 如果是同一个,判断是否需要强制攻击
        if (player.CurrentTarget != null && target == player.CurrentTarget && !goToTarget) {
            // While the same target stays visible, the fighter alternates. It counts up to
            // MoveAttackTime, strafes once with moveToRandomPos(6, 2), waits a fresh 0 to 1.5 s,
            // then counts again. Setting StayAttack disables this.
            if (!StayAttack) {
                if (bMovingAttack) {
                    if (moveAttackTimeDt >= MoveAttackTime) {
                        bMovingAttack = false;
                        Debug.Log("moveToRandomPos with attack !");
                        moveToRandomPos(6, 2);     
                        movingAttackThinkDt = 0;
                        movingAttackThinkTime = Random.Range(0, movingAttackThinkTimeMax) * 0.001f;
                    } else {
                        moveAttackTimeDt += Time.deltaTime;
                    }
                } else if (!bMovingAttack) {
                    movingAttackThinkDt += Time.deltaTime;
                    if (movingAttackThinkDt > movingAttackThinkTime) {
                        bMovingAttack = true;
                        moveAttackTimeDt = 0;
                        MoveAttackTime = Random.Range(1, 3);
                    }
                }
            }
        } else {
            // Otherwise it adopts findTaget's result, possibly null, unless it is chasing a hidden
            // target.
            if (!goToTarget) {
                player.CurrentTarget = target;
            }
        }

        if (player.CurrentTarget != null)
        {
            
            float Dist = Vector3.Distance(player.CurrentTarget.transform.position, player.transform.position);

            if (Dist < 5) {
                // do attack
                transform.forward = (player.CurrentTarget.transform.position - transform.position).normalized;
                // The ray starts half a unit up and is as long as the distance, so the first
                // collider hit may be the target itself. Only a Wall hit without pierceWall, or no
                // hit at all, sends the fighter moving instead.
                RaycastHit rayHit;
                if (Physics.Raycast(transform.position + rayHigh, transform.forward, out rayHit, Dist)) {
                    if (rayHit.collider.tag != "Wall" || player.getCompSkill().pierceWall) {
                        DoAttack();
                    } else {
                        this.MoveTo(player.CurrentTarget.transform.position);
                    }
                } else {
                    this.MoveTo(player.CurrentTarget.transform.position);
                }
            } else {
                this.MoveTo(player.CurrentTarget.transform.position);
            }
        } else { 
            // Without a target it wanders, picking a new random point only once it is close to the
            // last one.
            if (navMeshAgent.remainingDistance <= StopDist) {
                // go to player
                if (goToTarget) {
                    this.MoveTo(player.CurrentTarget.transform.position);
                } else {
                    // random
                    moveToRandomPos(10, 0);
                }
            }
        }

        player.getMilitaryManager(m => m.speed = navMeshAgent.velocity.sqrMagnitude);
    }

    void DoAttack() {
        if (State == AIState.Attack) {
            return ;
        }
        aimTimeDt = 0;
        State = AIState.Attack;

        player.getMilitaryManager(m => {
            m.DoAttackAnim();
        });
    }

    void Attack(Player target)
    {
        if (player.theShoorter() != null && player.theShoorter().IsFire) {
            return ;
        }
        if (navMeshAgent.remainingDistance <= StopDist) {
            bAttackMove = false;
        }

        player.getShoorter(s => s.DoPreFire());

        Debug.Log("ATTACK.....");
    }

    /// <summary>
    /// The destination is replaced only when the agent is within StopDist of the current one and no
    /// path is pending, so a moving target is followed in steps.
    /// </summary>
    void MoveTo(Vector3 target)
    {
        if (!navMeshAgent.pathPending && (navMeshAgent.remainingDistance <= StopDist)) {
            navMeshAgent.destination = target;
        }
    }

    /// <summary>
    /// Random.Range(0, w) gives 0..w-1; subtracting w/2 centres it and min pushes it away from
    /// zero. For w = 6, min = 2: -3..2 becomes -5..-2 or 3..4, so the point is at least 2 units off
    /// on each axis.
    /// </summary>
    void moveToRandomPos(int w, int min = 0) {
        float x = Random.Range(0, w) - w * 0.5f;
        if (x > 0) {
            x += min;
        } else {
            x -= min;
        } 
        float z = Random.Range(0, w) - w * 0.5f;
        if (z > 0) {
            z += min;
        } else {
            z -= min;
        }
        Vector3 targetPos = new Vector3(
            transform.position.x + x,
            transform.position.y,
            transform.position.z + z);
        CurrRandomPos = targetPos;
        navMeshAgent.destination = targetPos;
    }

    /// <summary>
    /// Returns the nearest other living player outside grass and under 5 units away, or null.
    /// Because of &lt;=, a later list entry at an equal distance wins.
    /// </summary>
    Player findTaget() {

        float minDist = 99999f;

        Player target = null;
        foreach (Player p in PlayerList) {
            if (p != null && p != player  && !p.IsInGrass && !p.IsDead) {
                float dist = Vector3.Distance(p.transform.position, player.transform.position);
                if (dist < 5 && dist <= minDist) {
                    minDist = dist;
                    target = p;
                }
            }
        }
        return target;
    }
}
