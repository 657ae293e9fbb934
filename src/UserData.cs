using System.Collections.Generic;
using com.braleza.proto;
using DataConfig;
using UnityEngine;

/// <summary>
/// The signed-in user's data as the server last sent it.
/// </summary>
public class UserData
{
    public static readonly UserData Instance = new UserData();

    public User user = new User();
    public Shop shopData = new Shop();
    /// <summary>The team of the user's hero in the current room.</summary>
    public int team_camp_type;

    /// <summary>A nickname made of a random family part and a random given part of the name table.</summary>
    public string GenRandomName()
    {
        List<RandomName> names = new List<RandomName>(RandomName.all.Values);
        if (names.Count == 0)
        {
            return string.Empty;
        }
        return names[Random.Range(0, names.Count)].family + names[Random.Range(0, names.Count)].given;
    }
}
