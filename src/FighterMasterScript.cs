using UnityEngine;

/// <summary>
/// Gives every PlayerScript in the scene its entry in Global.Fighters.
/// </summary>
public class FighterMasterScript : MonoBehaviour
{
    void Awake()
    {
        PlayerScript[] players = FindObjectsOfType<PlayerScript>();
        Global.Fighters = new Fighter[players.Length];
        for (int i = 0; i < players.Length; i++) {
            Global.Fighters[i] = new Fighter();
            players[i].me = i;
        }
    }
}
