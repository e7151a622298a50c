/*
 * Runs a timed start sequence on a door and a light, with each step scheduling the next through
 * Invoke. The light starts red with the door active, turns yellow after 2 seconds, and turns green
 * 2 seconds later when the door is deactivated. After 5 more seconds the door returns and the
 * lights switch off. playerLight is used only when isPlayer is true.
 */
using UnityEngine;

public class QuarterWallScript : MonoBehaviour
{
    public GameObject Door;
    public GameObject startLight;
    public GameObject playerLight;
    private Light realLight;
    private bool player;

    public void StartSequence(bool isPlayer) {
        Door.SetActive(true);
        realLight = startLight.GetComponent<Light>();
        realLight.color = Color.red;
        startLight.SetActive(true);
        player = isPlayer;
        if(player) {
            playerLight.SetActive(true);
        }
        Invoke("Yellow", 2);
    }

    private void Yellow() {
        realLight.color = Color.yellow;
        Invoke("Green", 2);
    }

    private void Green() {
        Door.SetActive(false);
        realLight.color = Color.green;
        Invoke("Last", 5);
    }

    private void Last() {
        Door.SetActive(true);
        startLight.SetActive(false);
        if(player) {
            playerLight.SetActive(false);
        }
    }
}
