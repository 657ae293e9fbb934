using System;
using System.Collections.Generic;
using UnityEngine;

namespace DataConfig
{
    /// <summary>
    /// Reads a config table: the text asset Config/{name}, one row a line, columns split by tabs,
    /// the id first; the first line names the columns.
    /// </summary>
    static class ConfigTable
    {
        internal static Dictionary<int, T> Load<T>(string name, Func<string[], T> makeRow)
        {
            Dictionary<int, T> rows = new Dictionary<int, T>();
            TextAsset asset = Resources.Load<TextAsset>("Config/" + name);
            if (asset == null)
            {
                Debug.LogError("Config table missing: " + name);
                return rows;
            }
            string[] lines = asset.text.Replace("\r", "").Split('\n');
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Length > 0)
                {
                    string[] cols = lines[i].Split('\t');
                    rows[int.Parse(cols[0])] = makeRow(cols);
                }
            }
            return rows;
        }
    }

    /// <summary>A level: the experience it costs to reach the next.</summary>
    public class Level
    {
        public int exp;

        private static Dictionary<int, Level> rows;

        public static Dictionary<int, Level> all
        {
            get { return rows ?? (rows = ConfigTable.Load("Level", c => new Level { exp = int.Parse(c[1]) })); }
        }

        public static Level getData(int id)
        {
            Level row;
            return all.TryGetValue(id, out row) ? row : null;
        }
    }

    /// <summary>A hero: its power, the power a skill costs, its talent skill and its icon.</summary>
    public class Hero
    {
        public int power;
        public int skillcost;
        public int skill;
        public string icon;

        private static Dictionary<int, Hero> rows;

        public static Dictionary<int, Hero> all
        {
            get
            {
                return rows ?? (rows = ConfigTable.Load("Hero", c => new Hero
                {
                    power = int.Parse(c[1]),
                    skillcost = int.Parse(c[2]),
                    skill = int.Parse(c[3]),
                    icon = c[4]
                }));
            }
        }

        public static Hero getData(int id)
        {
            Hero row;
            return all.TryGetValue(id, out row) ? row : null;
        }
    }

    /// <summary>A skill: its icon under WestWorld/UI/SkillIcon.</summary>
    public class Skill
    {
        public string icon;

        private static Dictionary<int, Skill> rows;

        public static Dictionary<int, Skill> all
        {
            get { return rows ?? (rows = ConfigTable.Load("Skill", c => new Skill { icon = c[1] })); }
        }

        public static Skill getData(int id)
        {
            Skill row;
            return all.TryGetValue(id, out row) ? row : null;
        }
    }

    /// <summary>A skill effect's values, as "fieldId_value" entries joined by ';' (RoleSkill.SkillFeildName).</summary>
    public class SpecialSkill
    {
        public string field;

        private static Dictionary<int, SpecialSkill> rows;

        public static Dictionary<int, SpecialSkill> all
        {
            get { return rows ?? (rows = ConfigTable.Load("SpecialSkill", c => new SpecialSkill { field = c[1] })); }
        }

        public static SpecialSkill getData(int id)
        {
            SpecialSkill row;
            return all.TryGetValue(id, out row) ? row : null;
        }
    }

    /// <summary>The words of the interface, by id.</summary>
    public class Language
    {
        public string text;

        private static Dictionary<int, Language> rows;

        public static Dictionary<int, Language> all
        {
            get { return rows ?? (rows = ConfigTable.Load("Language", c => new Language { text = c[1] })); }
        }
    }

    /// <summary>The parts of random nicknames: a family part and a given part a row.</summary>
    public class RandomName
    {
        public string family;
        public string given;

        private static Dictionary<int, RandomName> rows;

        public static Dictionary<int, RandomName> all
        {
            get { return rows ?? (rows = ConfigTable.Load("RandomName", c => new RandomName { family = c[1], given = c[2] })); }
        }
    }
}
