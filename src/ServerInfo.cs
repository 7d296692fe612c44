/*
 * Shows one server row's name and a status icon chosen by the numeric state (state 2 loads
 * "etc_p/serverState/2"), looking up its children once on the first Show.
 */
using UnityEngine;
using UnityEngine.UI;

public class ServerInfo : MonoBehaviour
{
    private Text serverName;
    private Image state;
    private bool load = false;
    void init()
    {
        if (load) { return; }
        load = true;
        serverName = Utils.Find<Text>(transform, "Name");
        state = Utils.Find<Image>(transform, "state");
    }
         
    public void Show(string name, int state)
    {
        init();
        serverName.text = name;
        this.state.sprite = ResourcesLoader.Load<Sprite>(string.Format("etc_p/serverState/{0}", state), null, true);
    }
}
