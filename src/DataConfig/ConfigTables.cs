using System.Collections.Generic;
using UnityEngine;

namespace DataConfig
{
    /// <summary>
    /// A row of a config table. The table T is the text asset Config/{T}: one row a line, columns
    /// split by tabs, the id first; the first line names the columns. It is read on first use.
    /// </summary>
    public abstract class ConfigRow<T> where T : ConfigRow<T>, new()
    {
        private static Dictionary<int, T> rows;

        public static Dictionary<int, T> all
        {
            get { return rows ?? (rows = Load()); }
        }

        /// <summary>The row with this id, null for an unknown id.</summary>
        public static T getData(int id)
        {
            T row;
            return all.TryGetValue(id, out row) ? row : null;
        }

        /// <summary>Takes the row's values from its columns.</summary>
        protected abstract void read(string[] cols);

        private static Dictionary<int, T> Load()
        {
            Dictionary<int, T> table = new Dictionary<int, T>();
            TextAsset asset = Resources.Load<TextAsset>("Config/" + typeof(T).Name);
            if (asset == null)
            {
                Debug.LogError("Config table missing: " + typeof(T).Name);
                return table;
            }
            string[] lines = asset.text.Replace("\r", "").Split('\n');
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Length > 0)
                {
                    string[] cols = lines[i].Split('\t');
                    T row = new T();
                    row.read(cols);
                    table[int.Parse(cols[0])] = row;
                }
            }
            return table;
        }
    }

    /// <summary>A level: the experience it costs to reach the next.</summary>
    public class Level : ConfigRow<Level>
    {
        public int exp;

        protected override void read(string[] cols)
        {
            exp = int.Parse(cols[1]);
        }
    }

    /// <summary>A hero: its power, the power a skill costs, its talent skill and its icon.</summary>
    public class Hero : ConfigRow<Hero>
    {
        public int power;
        public int skillcost;
        public int skill;
        public string icon;

        protected override void read(string[] cols)
        {
            power = int.Parse(cols[1]);
            skillcost = int.Parse(cols[2]);
            skill = int.Parse(cols[3]);
            icon = cols[4];
        }
    }

    /// <summary>A skill: its icon under WestWorld/UI/SkillIcon.</summary>
    public class Skill : ConfigRow<Skill>
    {
        public string icon;

        protected override void read(string[] cols)
        {
            icon = cols[1];
        }
    }

    /// <summary>A skill effect's values, as "fieldId_value" entries joined by ';' (RoleSkill.SkillFeildName).</summary>
    public class SpecialSkill : ConfigRow<SpecialSkill>
    {
        public string field;

        protected override void read(string[] cols)
        {
            field = cols[1];
        }
    }

    /// <summary>The words of the interface, by id.</summary>
    public class Language : ConfigRow<Language>
    {
        public string text;

        protected override void read(string[] cols)
        {
            text = cols[1];
        }
    }

    /// <summary>The parts of random nicknames: a family part and a given part a row.</summary>
    public class RandomName : ConfigRow<RandomName>
    {
        public string family;
        public string given;

        protected override void read(string[] cols)
        {
            family = cols[1];
            given = cols[2];
        }
    }
}
