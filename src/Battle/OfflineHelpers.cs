using System.Collections.Generic;
using DataConfig;
using UnityEngine;

namespace GameData
{
    /// <summary>
    /// What the server does for a room, done on the device in offline mode.
    /// </summary>
    public static class OfflineHelpers
    {
        /// <summary>Number of skills offered at a level up.</summary>
        public const int SkillChoices = 3;

        /// <summary>Up to three different skill ids from the Skill table, other than the hero's talent.</summary>
        public static List<int> RandomSkill(int heroId)
        {
            Hero hero = Hero.getData(heroId);
            List<int> pool = new List<int>();
            foreach (int id in Skill.all.Keys)
            {
                if (hero == null || id != hero.skill)
                {
                    pool.Add(id);
                }
            }
            List<int> chosen = new List<int>();
            while (chosen.Count < SkillChoices && pool.Count > 0)
            {
                int i = Random.Range(0, pool.Count);
                chosen.Add(pool[i]);
                pool.RemoveAt(i);
            }
            return chosen;
        }

        /// <summary>Raises the player by addLevel levels: the next cost from Level, a random skill for each.</summary>
        public static void handleOfflineLevelUp(Player player, int addLevel)
        {
            for (int i = 0; i < addLevel; i++)
            {
                player.heroVo.level++;
                List<int> skills = RandomSkill(player.heroVo.heroId);
                if (skills.Count > 0)
                {
                    player.getCompSkill().addSkillById(skills[0]);
                }
            }
            Level level = Level.getData(player.heroVo.level);
            if (level != null)
            {
                player.heroVo.costExp = level.exp;
            }
            player.updateBySkillData();
        }
    }
}
