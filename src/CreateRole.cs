/*
 * Role creation page: its button sends the typed name, and on success it stores the role, starts
 * page loading and chat, then removes itself.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 创建角色: 输入名字, 建角成功后和登入一样加载所有页面并连接聊天服
/// </summary>
public class CreateRole : MonoBehaviour
{
    void Start()
    {
        var nameInput = Utils.Find<InputField>(transform, "name");
        transform.Find("btn").Btn(() =>
        {
            LogicService.GetInstance().CreateRole(req =>
            {
                req.Name = nameInput.text;
            }, res =>
            {
                if (!res.Succeed)
                {
                    // On failure the page stays up, so the player can change the name and press
                    // again.
                    return;
                }
                ServerData.SetRoleData(res.Info, true);
                UIManager.GetInstance().StartLoadingPage();
                ChatService.GetInstance().StartServer();
                Destroy(gameObject);
            });
        });
    }
}
